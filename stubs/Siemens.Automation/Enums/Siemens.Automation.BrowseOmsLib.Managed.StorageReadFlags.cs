// Stand-in: enum Siemens.Automation.BrowseOmsLib.Managed.StorageReadFlags.
namespace Siemens.Automation.BrowseOmsLib.Managed
{
    public enum StorageReadFlags
    {
        None,
    }
}
