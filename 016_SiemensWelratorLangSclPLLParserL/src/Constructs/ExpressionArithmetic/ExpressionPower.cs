/*
 * Semantic check for an exponentiation node whose result is steered to a floating type.
 * DoSemantics rejects a null manager and runs the shared arithmetic analysis. On success it
 * replaces any non-real result with LReal, or with Real on a classic CPU. The four result-type
 * overrides look only at the left operand's type: the classic-CPU variants route to
 * SetTypeForClassicCPU and the plus-CPU variants to SetTypeForPlusCPU, with the plus-CPU IEC-on
 * variant first rejecting operands converted from bit types. Both helpers read the inherited
 * LeftOperandNode, and on a bad integer base they set IsErrorReported and report SCL_77.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    /// <summary>
    /// Encapsulates the visit method for Power Expression node
    /// </summary> 
    internal sealed class ExpressionPower : ExpressionArithmeticBase
    {
        internal ExpressionPower()
            : base()
        {
            BinaryOperationList = new List<BinaryOperationNode>();
            // Each instance gets its own operator table for PowExpr.
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.PowExpr, BinaryOperationList);
        }

        /// <summary>
        /// Encapsulates the public visit method for Power expression node in the semantic analyzer .
        /// This semantic analyzer method indicates that the node visited represents an 
        /// Power expression node.
        /// </summary>
        /// <param name="semanticManager">ISemanticManager.</param>
        /// <param name="visitableNode">IVisitable.</param>
        /// <returns>bool.</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.IVisitable visitableNode)
        {
            // Checked up front because semanticManager is dereferenced after the shared analysis,
            // to read CommonTypes, ParserOptions and ParserTypeSystem.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            var retVal = DoSemanticsForArithmeticExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.PowExpr, SCLNodeType.PowerExpr);
            if (retVal)
            {
                var expressionNode = visitableNode as ISCLExpression;
                if (expressionNode != null)
                {
                    // The default is LReal, narrowed to Real just below when the current CPU is
                    // classic.
                    var splType = semanticManager.CommonTypes.LReal;

                    // Additional semantic checks with effect on the resulting type
                    if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        splType = semanticManager.CommonTypes.Real;
                    }

                    // The AND with AnyReal must give back every AnyReal flag for the type to count
                    // as real. A result type already set to a real type by the overrides is kept;
                    // any other type is overwritten with the default chosen above.
                    if ((semanticManager.ParserTypeSystem.GetSclTypeNode(expressionNode.SplType).TypeCategory & Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.TypeCategories.AnyReal) != Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.TypeCategories.AnyReal)
                    {
                        expressionNode.SplType = splType;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// The classic-CPU variants pass only the left type as the base, so the right operand's
        /// type is never consulted.
        /// </summary>
        protected override bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager,
            ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (SetTypeForClassicCPU(semanticManager, expressionNode, leftTypeNode))
            {
                retVal = true;
            }
            return retVal;            
        }

        protected override bool SetResultantTypeForClassicCpuOnIECOffMode(ISemanticManager semanticManager,
             ISCLExpression expressionNode,
             SclTypeNode leftTypeNode,
             SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (SetTypeForClassicCPU(semanticManager, expressionNode, leftTypeNode))
            {
                retVal = true;
            }
            return retVal;  
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager,
            ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode,
            bool isLeftTransformedFromBitType,
            bool isRightTransformedFromBitType)
        {
            bool retVal = false;
            // A bit-to-unsigned conversion of either operand ends the check with false before the
            // base type is looked at.
            if (IsTheOperandTransformedFromBitTypeToUnSignedIntType(semanticManager, isLeftTransformedFromBitType,
                                                                     isRightTransformedFromBitType))
            {
                return retVal = false;
            }
            if (SetTypeForPlusCPU(semanticManager, expressionNode, leftTypeNode))
            {
                retVal = true;
            }
            return retVal;  
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            // Plus CPU with IEC check off has no bit-conversion guard and goes straight to the
            // plus-CPU typing rules.
            if (SetTypeForPlusCPU(semanticManager, expressionNode, leftTypeNode))
            {
                retVal = true;
            }
            return retVal;  
        }

        /// <summary>
        /// When LeftOperandNode is not flagged IsSpecifiedConst, the result is Real with no further
        /// checks. For a flagged left operand, an integer base of Size 32 reports SCL_77, sets
        /// IsErrorReported and returns false; every other base gives Real and true. Example: an
        /// AnyInt base of Size 16 yields Real.
        /// </summary>
        private bool SetTypeForClassicCPU(ISemanticManager semanticManager, 
                                                ISCLExpression expressionNode, 
                                                SclTypeNode baseTypeNode)
        {
            bool retVal = false;
            if (!LeftOperandNode.IsSpecifiedConst)
            {
                expressionNode.SplType = semanticManager.CommonTypes.Real;
                return true;
            }
         
            if (((baseTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) && (baseTypeNode.Size == 32))
            {
                IsErrorReported = true;
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_77, expressionNode);
                retVal = false;
            }
            else
            {
                expressionNode.SplType = semanticManager.CommonTypes.Real;
                retVal = true;
            }
            return retVal;  
        }

        /// <summary>
        /// When LeftOperandNode is not flagged IsSpecifiedConst, the result is LReal at once.
        /// Otherwise the rules apply in order. In IEC-compatible conversion mode, an integer base
        /// larger than 32 reports SCL_77 and returns false. An integer of Size 32 gives LReal. Any
        /// other base up to 32 gives Real, and larger bases give LReal. Examples: integer Size 16
        /// gives Real, integer Size 32 gives LReal, and integer Size 64 is an error in
        /// IEC-compatible mode but gives LReal otherwise.
        /// </summary>
        private bool SetTypeForPlusCPU(ISemanticManager semanticManager, 
                                                ISCLExpression expressionNode, 
                                                SclTypeNode baseTypeNode)
        {
            bool retVal = false;
            if (!LeftOperandNode.IsSpecifiedConst)
            {
                expressionNode.SplType = semanticManager.CommonTypes.LReal;
                return true;
            }
            // The conversion mode is read directly from the parser options, not inferred from
            // which override made the call.
            if ((semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.IecComptibleMode) && ((baseTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) && (baseTypeNode.Size > 32))
            {
                IsErrorReported = true;
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_77, expressionNode);
                return retVal = false;
            }
            else if (((baseTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) && (baseTypeNode.Size == 32))
            {
                expressionNode.SplType = semanticManager.CommonTypes.LReal;
                retVal = true;
            }
            else if (baseTypeNode.Size <= 32)
            {
                expressionNode.SplType = semanticManager.CommonTypes.Real;
                retVal = true;
            }
            else if (baseTypeNode.Size > 32)
            {
                expressionNode.SplType = semanticManager.CommonTypes.LReal;
                retVal = true;
            }
            return retVal;
        }
    }
}
