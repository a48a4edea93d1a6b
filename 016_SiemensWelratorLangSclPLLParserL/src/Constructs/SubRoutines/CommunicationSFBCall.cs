using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// class for communication sfb
    /// </summary>
    internal class CommunicationSFBCall : InstructionInstanceBase
    {
        /// <summary>
        /// Implements the semantic for Arguments
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // All checking is delegated to the shared instruction-instance call semantics.
            return DoSemanticsForInstructionInstanceCalls(semanticManager, visitableNode);
        }
    }
}
