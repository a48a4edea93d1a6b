/*
 * Semantic check for a subtraction node. Construction loads the SUB operand table, and DoSemantics
 * runs the shared arithmetic analysis with SubExpr. Each of the four result-type overrides first
 * tries the add/subtract helper for its CPU family and IEC mode, then the pairings named for date
 * with date, date-and-time with date-and-time, and time-of-day with time-of-day. The class also
 * overrides the time-of-day-with-duration test, accepting it only when the left type is at least
 * as large as the right. Only the plus-CPU IEC-on variant carries a bit-conversion guard.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    /// <summary>
    /// Ecapsulates the visit method for SUB ArithmeticExpression node 
    /// </summary> 
    internal sealed class ExpressionSubtract : ExpressionArithmeticBase
    {
        internal ExpressionSubtract()
            : base()
        {
            BinaryOperationList = new List<BinaryOperationNode>();
            // Filled for SUB, the same syntax kind that DoSemantics passes to the shared analysis.
            Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SUB, BinaryOperationList);
        }

        /// <summary>
        /// Encapsulates the public visit method for SUB node in the semantic analyzer .
        /// This semantic analyzer method indicates that the node visited represents an 
        /// SUB node.
        /// </summary>
        /// <param name="semanticManager">ISemanticManager.</param>
        /// <param name="visitableNode">IVisitable.</param>
        /// <returns>bool.</returns>      
        public override bool DoSemantics(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.IVisitable visitableNode)
        {
            // Uses node type SubExpr, and no extra steps follow the shared analysis.
            return DoSemanticsForArithmeticExpression(semanticManager, visitableNode, Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SUB, Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.SCLNodeType.SubExpr);
        }

        /// <summary>
        /// Classic CPU with IEC check on tries the shared add/subtract rules first, then the date,
        /// date-and-time and time-of-day pair tests, in that order. The first match returns true.
        /// The two date tests also receive the parser options.
        /// </summary>
        protected override bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager,
                        Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expressionNode,
                        SclTypeNode leftTypeNode,
                        SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (SetResultantTypeForClassicCpuOnIECOnModeForAddAndSubstract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            else if (IsAnyDateWithoutTimeAndAnyDateWithoutTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyDateAndTimeAndAnyDateAndTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyTodAndAnyTodCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Same chain as the IEC-on variant, but starting with the IEC-off add/subtract helper.
        /// </summary>
        protected override bool SetResultantTypeForClassicCpuOnIECOffMode(ISemanticManager semanticManager,
            Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (SetResultantTypeForClassicCpuOnIECOffModeForAddSubstract(semanticManager, expressionNode, leftTypeNode,
                                                                          rightTypeNode))
            {
                retVal = true;
            }
            else if (IsAnyDateWithoutTimeAndAnyDateWithoutTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyDateAndTimeAndAnyDateAndTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyTodAndAnyTodCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager,
            Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode,
            bool isLeftTransformedFromBitType,
            bool isRightTransformedFromBitType)
        {
            bool retVal = false;
            // If either operand was converted from a bit type to unsigned, the check ends with
            // false before any type test.
            if (IsTheOperandTransformedFromBitTypeToUnSignedIntType(semanticManager, isLeftTransformedFromBitType,
                                                                     isRightTransformedFromBitType))
            {
                return retVal = false;
            }
            if (SetResultantTypeForPlusCpuOnIECOnModeForAddAndSubstract(semanticManager, expressionNode, leftTypeNode,
                                                                         rightTypeNode))
            {
                retVal = true;
            }
            // This test is not chained with else to the add/subtract check, so the date and time
            // tests run even after that check succeeded. retVal stays true if it did, whichever of
            // them matches.
            if (IsAnyDateWithoutTimeAndAnyDateWithoutTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyDateAndTimeAndAnyDateAndTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyTodAndAnyTodCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Plus CPU with IEC check off uses an else-if chain like the classic variants, with no
        /// bit-conversion guard.
        /// </summary>
        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager,
            Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (SetResultantTypeForPlusCpuOnIECOffModeForAddAndSubstract(semanticManager, expressionNode,
                                                                          leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            else if (IsAnyDateWithoutTimeAndAnyDateWithoutTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyDateAndTimeAndAnyDateAndTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
            {
                retVal = true;
            }
            else if (IsAnyTodAndAnyTodCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Overrides the base test. The left type must carry every AnyTod flag and the right type
        /// every AnyNumericTime flag. The result is then the left type's SplType, but only when the
        /// left Size is at least the right Size.
        /// </summary>
        protected override bool IsAnyTodAndAnyTimeCombination(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            // Both AND comparisons require every bit of the category mask, not just one
            // overlapping flag. Operand order matters, so a duration on the left never matches.
            if ((leftTypeNode.TypeCategory & Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.TypeCategories.AnyTod) == Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.TypeCategories.AnyTod &&
                (rightTypeNode.TypeCategory & Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.TypeCategories.AnyNumericTime) == Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.TypeCategories.AnyNumericTime)
            {
                SclTypeNode expressionType = leftTypeNode;
                SclTypeNode typeNode = rightTypeNode;
                // Example: sizes 32 and 32 are accepted, while 32 and 64 leave retVal false and
                // the expression type untouched.
                if (expressionType.Size >= typeNode.Size)
                {
                    expressionNode.SplType = expressionType.SplType;
                    retVal = true;
                }
            }
            return retVal;
        }
    }
}
