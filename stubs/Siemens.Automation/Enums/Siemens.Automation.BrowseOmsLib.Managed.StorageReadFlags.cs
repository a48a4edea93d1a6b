// Stand-in (generated from the callers in part 011): enum Siemens.Automation.BrowseOmsLib.Managed.StorageReadFlags.
namespace Siemens.Automation.BrowseOmsLib.Managed
{
    public enum StorageReadFlags
    {
        None,
    }
}
