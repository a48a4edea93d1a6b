// Own types of the part (Siemens.Welrator.HwConfiguration.IPI.Core.Model): only the members the parts call.
namespace Siemens.Welrator.HwConfiguration.IPI.Core.Model
{
    public partial class ReleaseManagementUtils
    {
        /// <summary>The name of the S7 software package container of a project version for a PLC scope (Basic PLCs have their own).</summary>
        public static string CalculatePackageContainer(object powerPackVersion, global::Siemens.Welrator.PlcLanguages.BlockLogic.PlcScope plcScope)
        {
            return "Siemens.Welrator.Lang.S7" + (plcScope == global::Siemens.Welrator.PlcLanguages.BlockLogic.PlcScope.Basic ? "Basic" : "Plus") + (powerPackVersion == null ? string.Empty : "-" + powerPackVersion);
        }
    }

}
