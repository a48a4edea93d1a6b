// Stand-in: enum Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.Responsibility.
namespace Siemens.Welrator.Hmi.Framework.TaskDialog.Win32
{
    public enum Responsibility
    {
        Application,
    }
}
