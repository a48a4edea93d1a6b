/*
 * Checks calls of counter instructions with only the shared instruction-instance checks and no
 * counter-specific rules.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class StandardIecCounterFunctionCall : InstructionInstanceBase
    {
        #region "ISclTreeNodeOperator Members"

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // The result of the shared checks is returned unchanged.
            return DoSemanticsForInstructionInstanceCalls(semanticManager, visitableNode);
        }
		public StandardIecCounterFunctionCall()
			: base() { }
        #endregion "ISclTreeNodeOperator Members"
    }
}
