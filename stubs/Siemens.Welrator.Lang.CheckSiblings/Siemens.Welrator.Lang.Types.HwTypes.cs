// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Types.HwTypes): only the members the parts call.
namespace Siemens.Welrator.Lang.Types.HwTypes
{
    public partial class VersionInfo
    {
        public static bool IsIECPLDisabledForTarget(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget) { throw new System.NotImplementedException(); }
    }

}
