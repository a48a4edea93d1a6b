/*
 * A primary-expression construct whose DoSemantics override does no checking and returns true for
 * every call.
 */
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    class ExpressionPrimD : ExpressionPrimaryBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return true;
        }
    }
}
