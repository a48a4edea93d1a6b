// Missing own types (Siemens.Welrator.HwConfiguration.IPI.Core.Model): only the members the parts call. // stubgen
namespace Siemens.Welrator.HwConfiguration.IPI.Core.Model
{
    public partial class ReleaseManagementUtils
    {
        public static string CalculatePackageContainer(object powerPackVersion, global::Siemens.Welrator.PlcLanguages.BlockLogic.PlcScope plcScope) { throw new System.NotImplementedException(); }
    }

}
