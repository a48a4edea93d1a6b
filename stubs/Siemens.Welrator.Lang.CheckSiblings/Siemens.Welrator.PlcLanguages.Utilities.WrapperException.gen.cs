// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.WrapperException): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Utilities.WrapperException
{
    public partial class CheckAndRepair
    {
        public bool RunLowLevel(object declaration, bool repair) { throw new System.NotImplementedException(); }
        public bool Run(object declaration, bool repair) { throw new System.NotImplementedException(); }
        public CheckAndRepair(global::Siemens.Automation.CommonServices.Library.Interfaces.Logger logger, object makeInformation) { }
    }

}
