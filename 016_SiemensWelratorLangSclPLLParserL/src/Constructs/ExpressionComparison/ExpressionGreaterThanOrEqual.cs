/*
 * Provides the semantic check for the SCL greater-or-equal operator. It only sets up the GE
 * operand table; all CPU and IEC mode handling is inherited from the greater/less comparison base
 * class.
 */
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    internal sealed class ExpressionGreaterThanOrEqual : ExpressionComparisionGreaterThanLessThan
    {
        #region Internal Construction / Destruction
        internal ExpressionGreaterThanOrEqual()
            : base()
        {
            BinaryOperationList = new System.Collections.Generic.List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_SINFO_GE, BinaryOperationList);
        }
        #endregion

        #region Implement IVisitorSemantics
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Pairs the GE syntax code with the GreatEqual node type for the shared routine.
            return base.DoSemanticsForComparisonExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_SINFO_GE, SCLNodeType.GreatEqual);
        }
        #endregion
    }
}
