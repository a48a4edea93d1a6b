// Stand-in enum of the host framework (used by parts 013, 015): how the DLC manager keeps a loaded DLC.
namespace Siemens.Automation.Basics
{
    public enum DlcMode
    {
        Singleton,
        SingletonNever,
    }
}
