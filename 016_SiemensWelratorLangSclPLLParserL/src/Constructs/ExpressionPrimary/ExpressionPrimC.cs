/*
 * A primary-expression construct whose semantic pass checks nothing and reports success for any
 * manager and node.
 */
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    internal class ExpressionPrimC : ExpressionPrimaryBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return true;
        }
    }
}
