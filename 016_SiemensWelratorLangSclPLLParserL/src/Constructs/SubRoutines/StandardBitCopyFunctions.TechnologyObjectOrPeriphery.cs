using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal partial class StandardBitCopyFunctions
    {
        /// <summary>
        /// A source lies in the periphery when its operand range is a periphery input or output, and
        /// belongs to a technology object when its structure is reachable only as such an object.
        /// </summary>
        private static bool IsTechnologyObjectOrPeripherie(ISCLNode varNode)
        {
            ISymbol symbol = varNode?.Symbol;
            if (symbol == null)
            {
                return false;
            }
            OperandRange range = symbol.TypeInfo.Range;
            return range == OperandRange.PeripheryInput || range == OperandRange.PeripheryOutput
                || (symbol.StructuralInfo?.IsTOAccessible ?? false);
        }
    }
}
