// Stand-in: enum Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.LoadState.
namespace Siemens.Welrator.Hmi.Framework.TaskDialog.Win32
{
    public enum LoadState
    {
        DownloadPrepared,
    }
}
