using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
	/// <summary>
	/// This class is introduced because we need to push additional informations on the stack. So we cannot use the existing IdentInfo class.
	/// Moreover it is a common implementation for the different task languages.
	/// </summary>
	public sealed class IdentCacheStackItem
	{
		/// <summary>
		/// Immutable holder for one stacked symbol together with its scope-check settings.
		/// </summary>
		private readonly ISymbol m_Symbol;
		private readonly bool m_CheckScopeType;
		private readonly ScopeType m_ScopeType;

		public ISymbol Symbol => m_Symbol;

		/// <summary>
		/// Scope will be checked in case of true value
		/// </summary>
		public bool CheckScope => m_CheckScopeType;

		public ScopeType Scope => m_ScopeType;

		/// <summary>
		/// Values are stored as given; scope is stored even when checkScopeType is false.
		/// </summary>
		public IdentCacheStackItem(ISymbol symbol, bool checkScopeType, ScopeType scope)
		{
			m_Symbol = symbol;
			m_CheckScopeType = checkScopeType;
			m_ScopeType = scope;
		}
	}
}
