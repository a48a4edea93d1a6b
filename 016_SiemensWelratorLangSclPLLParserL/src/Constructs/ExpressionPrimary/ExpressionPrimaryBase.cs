/*
 * The shared base of the primary-expression constructs above, whose DoSemantics override does no
 * semantic checks and returns true for any input.
 */
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.API;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    internal class ExpressionPrimaryBase : ExpressionBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return true;
        }
    }
}
