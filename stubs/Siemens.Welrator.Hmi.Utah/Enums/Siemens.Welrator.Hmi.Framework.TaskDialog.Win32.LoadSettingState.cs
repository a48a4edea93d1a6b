// Stand-in: enum Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.LoadSettingState.
namespace Siemens.Welrator.Hmi.Framework.TaskDialog.Win32
{
    public enum LoadSettingState
    {
        Error,
    }
}
