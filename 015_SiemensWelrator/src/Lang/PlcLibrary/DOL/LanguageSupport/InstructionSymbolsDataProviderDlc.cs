/*
 * Answers whether a symbol is a reserved instruction name, ignoring case. The instruction symbol
 * list is loaded once on first use into an upper-cased set, which is dropped when the DLC
 * detaches.
 */
using System.Collections.Generic;
using System.Linq;

using Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport;
using Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LanguageSupport
{
  class InstructionSymbolsDataProviderDlc: DlcBase, IRestrictedSymbolsDataProvider
  {
    HashSet<string> m_InstructionSymbols;

    public bool IsRestrictedSymbol(string symbol, IRestrictedSymbolsScope scope)
    {
      if (scope == null)
      {
        throw new System.ArgumentNullException(nameof(scope));
      }
      // Scopes without the Instruction check flag never restrict a symbol, and null or empty
      // symbols are never restricted.
      if (!scope.CheckMode.HasFlag(RestrictedSymbolsCheckMode.Instruction))
      {
        return false;
      }

      if (string.IsNullOrEmpty(symbol))
      {
        return false;
      }

      LoadAndCacheData();

      // Instruction symbols are stored in upper-case invariant
      symbol = symbol.ToUpperInvariant();

      return m_InstructionSymbols.Contains(symbol);
    }

    void LoadAndCacheData()
    {
      // The set is null before the first query and after PreDetach, so the first query after a
      // detach reloads it.
      if (m_InstructionSymbols != null)
        return;

      var dataProvider = new InstructionSymbolsDataProvider();

      var instructionSymbols = dataProvider.GetInstructionSymbols();

      m_InstructionSymbols = new HashSet<string>(instructionSymbols.Select(n => n.ToUpperInvariant()));
    }

    protected override void PreDetach()
    {
      m_InstructionSymbols = null;

      base.PreDetach();
    }
  }
}
