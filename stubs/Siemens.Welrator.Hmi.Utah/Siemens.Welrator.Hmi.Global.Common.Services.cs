// Stand-in: Siemens.Welrator.Hmi.Global.Common.Services, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Global.Common.Services
{
    public partial class AppPaths
    {
        public static global::Siemens.Welrator.Hmi.Global.Common.Services.IInstance Instance { get; set; }
    }
    public partial class GetThemeResult
    {
        public virtual global::Siemens.Automation.UI.Controls.IColor Color { get; set; }
    }
    public partial interface IDeviceFolderPaths
    {
        string GetIntermediateHmiDeviceFolder(object coreObject);
    }
    public partial interface IInstance
    {
        string GetSubdirectory(string arg0);
        global::Siemens.Welrator.Hmi.Global.Common.Services.GetThemeResult GetTheme();
    }
}
