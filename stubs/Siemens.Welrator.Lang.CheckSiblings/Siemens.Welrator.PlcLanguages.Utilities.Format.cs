// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.Format): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities.Format
{
    public partial class CheckAndRepairPartContainer
    {
        public static bool Do(global::Siemens.Automation.ObjectFrame.ICoreObject coreObj, global::Siemens.Automation.CommonServices.Library.Interfaces.Logger logger, bool repair, bool arg3) { throw new System.NotImplementedException(); }
    }

}
