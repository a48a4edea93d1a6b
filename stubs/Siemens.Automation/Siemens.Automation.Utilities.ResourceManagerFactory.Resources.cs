// Stand-in for the engineering host framework (Siemens.Automation.Utilities.ResourceManagerFactory.Resources): only the members the parts call.
using System.Linq;

namespace Siemens.Automation.Utilities.ResourceManagerFactory.Resources
{
    public partial class STLAndFLDCheckGetBlockNameIsInstruction
    {
        private readonly System.Collections.IEnumerable m_CompileUnits;
        public STLAndFLDCheckGetBlockNameIsInstruction(object compileUnits, object logger) { m_CompileUnits = (System.Collections.IEnumerable)compileUnits; }
        /// <summary>The GetBlockName calls in the block's STL and FLD networks must be instructions; a block without such networks has
        /// none. The stand-in reads no STL or FLD network.</summary>
        public bool Check()
        {
            foreach (dynamic unit in m_CompileUnits) if (new[] { "AWL", "FUP" }.Contains((string)System.Convert.ToString(unit.ProgrammingLanguage))) throw new System.NotSupportedException("The stand-in does not read the STL and FLD networks of a block");
            return true;
        }
    }

}
