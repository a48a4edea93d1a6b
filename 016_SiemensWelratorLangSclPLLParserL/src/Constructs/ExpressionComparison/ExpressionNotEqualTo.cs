/*
 * Provides the semantic check for the SCL not-equal operator. Like equality, it builds its own
 * operand table, delegates to the shared comparison routine and types accepted expressions as
 * BOOL. Unlike equality, both plus-CPU overrides also test for a bit and word-aligned string
 * combination of operands before accepting them.
 */
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    internal sealed class ExpressionNotEqualTo : ExpressionComparasionEqualToAndNotEqualToBase
    {
        #region Internal Construction / Destruction
        internal ExpressionNotEqualTo()
            : base()
        {
            BinaryOperationList = new System.Collections.Generic.List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_SINFO_NE, BinaryOperationList);
        }
        #endregion

        #region Implement IVisitorSemantics
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return base.DoSemanticsForComparisonExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_SINFO_NE, SCLNodeType.NotEqual);
        }
        #endregion

        #region Overridden Methods
        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
        SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            // The negative checks come first, so the combination test below runs only for operands
            // that already passed them.
            if (false == SetResultantTypeForPlusCpuOnIECOffModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return false;
            }

            // In IEC-off mode the operands must satisfy
            // IsAnyBitAndAnyWordAlignedStringCombinations, or the comparison is refused and
            // SplType is left unset.
            if (false == IsAnyBitAndAnyWordAlignedStringCombinations(leftTypeNode, rightTypeNode))
            {
                return false;
            }

            expressionNode.SplType = semanticManager.CommonTypes.Bool;

            return true;
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
        SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            // In IEC-on mode the order is reversed. If IsAnyBitAndAnyWordAlignedStringCombination
            // (singular) holds, the comparison is refused before the negative checks run at all.
            if (IsAnyBitAndAnyWordAlignedStringCombination(leftTypeNode, rightTypeNode))
            {
                return false;
            }

            if (false == SetResultantTypeForPlusCpuOnIECOnModeNegativeChecks(semanticManager, expressionNode,
                leftTypeNode, rightTypeNode, isLeftTransformedFromBitType, isRightTransformedFromBitType))
            {
                return false;
            }

            // Reached only when both the combination test and the negative checks have passed.
            expressionNode.SplType = semanticManager.CommonTypes.Bool;

            return true;
        }
        #endregion
    }
}
