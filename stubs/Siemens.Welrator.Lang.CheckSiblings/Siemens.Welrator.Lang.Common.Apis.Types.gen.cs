// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Common.Apis.Types): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Common.Apis.Types
{
    public partial class STLCheckAndRepairTemplateValues
    {
        public STLCheckAndRepairTemplateValues(object compileUnits, bool repair, object logger) { }
        public bool Check() { throw new System.NotImplementedException(); }
    }

}
