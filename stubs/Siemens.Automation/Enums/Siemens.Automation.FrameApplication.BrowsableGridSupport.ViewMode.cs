// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public enum ViewMode { Relationless, Hierarchical }
}
