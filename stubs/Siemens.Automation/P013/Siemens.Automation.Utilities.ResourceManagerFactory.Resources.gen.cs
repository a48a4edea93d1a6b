// Stand-in for the engineering host framework (Siemens.Automation.Utilities.ResourceManagerFactory.Resources): only the members the parts call. // stubgen
namespace Siemens.Automation.Utilities.ResourceManagerFactory.Resources
{
    public partial class STLAndFLDCheckGetBlockNameIsInstruction
    {
        private readonly System.Collections.IEnumerable m_CompileUnits;
        public STLAndFLDCheckGetBlockNameIsInstruction(object compileUnits, object logger) { m_CompileUnits = (System.Collections.IEnumerable)compileUnits; }
        /// <summary>The GetBlockName calls in the block's STL and FLD networks must be instructions; a block without networks has none.
        /// The stand-in reads no network.</summary>
        public bool Check()
        {
            if (m_CompileUnits.GetEnumerator().MoveNext()) throw new System.NotSupportedException("The stand-in does not read the networks of a block");
            return true;
        }
    }

}
