/*
 * Provides the semantic check for the SCL equality operator. It builds the EQ operand table at
 * construction and delegates to the shared comparison routine. Only the plus-CPU cases are
 * overridden; each runs the base class's negative checks for its IEC mode and, if they pass, types
 * the expression as BOOL.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    internal sealed class ExpressionEqualTo : ExpressionComparasionEqualToAndNotEqualToBase
    {
        #region Internal Construction / Destruction
        internal ExpressionEqualTo()
            : base()
        {
            // Same per-instance list setup as the other operators, using the EQ syntax code.
            BinaryOperationList = new System.Collections.Generic.List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_SINFO_EQ, BinaryOperationList);
        }
        #endregion

        #region Implement IVisitorSemantics
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return base.DoSemanticsForComparisonExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_SINFO_EQ, SCLNodeType.Equal);
        }
        #endregion

        #region Overridden Methods
        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
        SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            // If any negative check fails, SplType is left untouched and the method returns false.
            if (false == SetResultantTypeForPlusCpuOnIECOffModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return false;
            }

            // Whatever the operand types, an accepted equality here gets the common Bool type.
            expressionNode.SplType = semanticManager.CommonTypes.Bool;

            return true;
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
        SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            // The bit-type transformation flags are only passed through here; equality adds no
            // rule of its own for them.
            if (false == SetResultantTypeForPlusCpuOnIECOnModeNegativeChecks(semanticManager, expressionNode,
                leftTypeNode, rightTypeNode, isLeftTransformedFromBitType, isRightTransformedFromBitType))
            {
                return false;
            }

            expressionNode.SplType = semanticManager.CommonTypes.Bool;

            return true;
        }
        #endregion
    }
}
