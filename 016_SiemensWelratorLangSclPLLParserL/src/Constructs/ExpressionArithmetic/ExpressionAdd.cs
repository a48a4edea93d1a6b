/*
 * Provides the semantic check for the SCL addition operator. The constructor fills the
 * operand-type table for the ADD syntax code, and DoSemantics passes the node to the base class's
 * shared arithmetic routine. There are four overrides, one for each pairing of classic or plus CPU
 * with IEC check on or off. Each override first tries an add/subtract rule and, if that fails,
 * tries a date plus time-of-day rule.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    internal sealed class ExpressionAdd : ExpressionArithmeticBase
    {
        #region Internal Construction / Destruction
        internal ExpressionAdd()
            : base()
        {
            // Every instance gets its own new list. The list goes to the shared utility singleton
            // with the ADD syntax code so that the utility can fill it. Every operator class in
            // these files repeats the same two steps with its own code.
            BinaryOperationList = new System.Collections.Generic.List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_SINFO_ADD, BinaryOperationList);
        }
        #endregion

        #region Implement IVisitorSemantics
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Gives the base routine both the syntax-info code and the tree node type for
            // addition, so one routine can serve every arithmetic operator.
            return base.DoSemanticsForArithmeticExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_SINFO_ADD, SCLNodeType.Add);
        }
        #endregion

        #region Overridden Methods
        protected override
        bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
            SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool bResult = false;

            // Because of the else-if, the date/TOD check runs only when the add/subtract rule
            // returns false. The method returns true if either rule accepts the operands and false
            // if both reject them.
            if (true == SetResultantTypeForClassicCpuOnIECOnModeForAddAndSubstract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                bResult = true;
            }
            else if (true == IsAnyDateAndAnyTodCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                bResult = true;
            }

            return bResult;
        }

        protected override
        bool SetResultantTypeForClassicCpuOnIECOffMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
            SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool bResult = false;

            // Same two-step order as the IEC-on variant, but it uses the IEC-off add/subtract
            // rule.
            if (true == SetResultantTypeForClassicCpuOnIECOffModeForAddSubstract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                bResult = true;
            }
            else if (true == IsAnyDateAndAnyTodCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                bResult = true;
            }

            return bResult;
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
        SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            bool bResult = false;

            // Runs before any type rule. If this check reports true, addition is refused at once,
            // and neither of the later rules is consulted.
            if (true == IsTheOperandTransformedFromBitTypeToUnSignedIntType(semanticManager, isLeftTransformedFromBitType, isRightTransformedFromBitType))
            {
                return bResult = false;
            }

            // Reached only for operands that got past the bit-type check above. The date/TOD
            // fallback follows the same pattern as the other three overrides.
            if (true == SetResultantTypeForPlusCpuOnIECOnModeForAddAndSubstract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                bResult = true;
            }
            else if (true == IsAnyDateAndAnyTodCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                bResult = true;
            }

            return bResult;
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager, ISCLExpression expressionNode,
        SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool bResult = false;

            // Plus-CPU IEC-off path, with the same order: the add/subtract rule first, then the
            // date/TOD fallback.
            if (true == SetResultantTypeForPlusCpuOnIECOffModeForAddAndSubstract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                bResult = true;
            }
            else if (true == IsAnyDateAndAnyTodCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                bResult = true;
            }

            return bResult;
        }
        #endregion
    }
}
