// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.Basics.Browsing
{
    public enum ViewDataStructure { None, Flat, Hierarchical }
}
