// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand
{
    public partial interface ISymbolicDictionaryKey
    {
    }

    /// <summary>The key of a symbolic dictionary entry: the symbol (member name).</summary>
    public partial class SymbolicDictionaryKey : ISymbolicDictionaryKey
    {
        private readonly string m_Symbol;
        public SymbolicDictionaryKey(string symbol) { m_Symbol = symbol; }
        public override string ToString() { return m_Symbol; }
    }

}
