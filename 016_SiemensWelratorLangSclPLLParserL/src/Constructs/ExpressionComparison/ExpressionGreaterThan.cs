/*
 * Provides the semantic check for the SCL greater-than operator. It only sets up the GT operand
 * table; everything else, including all CPU and IEC mode handling, is inherited from the
 * greater/less comparison base class.
 */
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    internal sealed class ExpressionGreaterThan : ExpressionComparisionGreaterThanLessThan
    {
        #region Internal Construction / Destruction
        internal ExpressionGreaterThan()
            : base()
        {
            BinaryOperationList = new System.Collections.Generic.List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_SINFO_GT, BinaryOperationList);
        }
        #endregion

        #region Implement IVisitorSemantics
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Pairs the GT syntax code with the Greater node type for the shared routine.
            return base.DoSemanticsForComparisonExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_SINFO_GT, SCLNodeType.Greater);
        }
        #endregion
    }
}
