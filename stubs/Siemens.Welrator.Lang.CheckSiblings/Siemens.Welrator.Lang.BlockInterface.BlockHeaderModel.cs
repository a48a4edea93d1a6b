// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel): only the members the parts call.
namespace Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel
{
    public partial class STLCheckXmlVersion
    {
        private readonly System.Collections.IEnumerable m_CompileUnits;
        public STLCheckXmlVersion(object compileUnits, object logger) { m_CompileUnits = (System.Collections.IEnumerable)compileUnits; }
        /// <summary>Whether every compile unit is stored in the V14 XML form; the stand-in store writes no other form, so this fails only for a block without its compile units.</summary>
        public bool CheckXmlVersionIsV14() { return m_CompileUnits != null; }
    }

}
