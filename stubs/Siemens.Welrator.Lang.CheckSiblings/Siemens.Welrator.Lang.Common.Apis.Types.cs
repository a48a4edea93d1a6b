// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Common.Apis.Types): only the members the parts call.
namespace Siemens.Welrator.Lang.Common.Apis.Types
{
    public partial class STLCheckAndRepairTemplateValues
    {
        private readonly System.Collections.IEnumerable m_CompileUnits;
        public STLCheckAndRepairTemplateValues(object compileUnits, bool repair, object logger) { m_CompileUnits = (System.Collections.IEnumerable)compileUnits; }
        /// <summary>The template parameters of the instructions in the block's STL networks must have values; a block without STL
        /// networks has none. The stand-in reads no STL network.</summary>
        public bool Check()
        {
            foreach (dynamic unit in m_CompileUnits) if (System.Convert.ToString(unit.ProgrammingLanguage) == "AWL") throw new System.NotSupportedException("The stand-in does not read the STL networks of a block");
            return true;
        }
    }

}
