using Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the instruction symbols DLC tells the language platform which symbols are instruction names of the system library.</summary>
    public class InstructionSymbolTests
    {
        [Fact]
        public void InstructionNamesAreReservedInAnyCaseWhenTheScopeChecksInstructions()
        {
            var provider = Start.Part015Types.LoadInstructionSymbols();
            var instructions = new Start.Part015Types.SymbolsScope { CheckMode = RestrictedSymbolsCheckMode.Instruction };
            Assert.True(provider.IsRestrictedSymbol("iec_Timer", instructions));
            Assert.False(provider.IsRestrictedSymbol("Motor", instructions));
            Assert.False(provider.IsRestrictedSymbol("IEC_TIMER", new Start.Part015Types.SymbolsScope { CheckMode = RestrictedSymbolsCheckMode.None }));
        }
    }
}
