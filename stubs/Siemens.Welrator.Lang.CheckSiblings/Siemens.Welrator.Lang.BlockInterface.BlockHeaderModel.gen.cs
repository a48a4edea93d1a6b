// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel
{
    public partial class STLCheckXmlVersion
    {
        public STLCheckXmlVersion(object compileUnits, object logger) { }
        public bool CheckXmlVersionIsV14() { throw new System.NotImplementedException(); }
    }

}
