/*
 * Type-checks binary arithmetic expressions in the SCL syntax tree and decides the type of each
 * expression's result. DoSemanticsForArithmeticExpression finds the operator child and the
 * expression siblings on either side of it. It stores them in the inherited LeftOperandNode and
 * RightOperandNode, fills in types for operands that have none, and then runs
 * CheckTypeCompatibilityForBinaryExpression. That check rejects unsuitable operand pairs, maps bit
 * types to unsigned integers in extended mode, and reports problems through the semantic manager's
 * error handler. Each Is...Combination predicate tests one pairing of type categories and, on a
 * match, writes the result type into the expression. The SetResultantTypeFor... methods try these
 * predicates in a fixed order and stop at the first match.
 */
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using static Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport;

using Siemens.Welrator.Lang.API.TypeSystem;

using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    /// <summary>
    /// Arithmetic Expression in SCL.
    /// </summary>
    internal class ExpressionArithmeticBase : ExpComparisionArithematicBase
    {
        /// <summary>
        /// Adds no state of its own; everything is set up by the base constructor.
        /// </summary>
        public ExpressionArithmeticBase()
            : base()
        {            
        }

        /// <summary>
        ///  Override DoSemantics for Arithmetic Expression
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // This public entry point does no checking and always reports success. The arithmetic
            // checks are in DoSemanticsForArithmeticExpression, which also needs the syntax-info
            // kind and the operator node type as arguments.
            return true;
        }

        /// <summary>
        /// DoSemanticsForArithmeticExpression
        /// </summary>
        /// <param name="semanticManager">SemanticManager instance</param>
        /// <param name="visitableNode">Current node</param>
        /// <param name="sclSyntaxInfoType">SCL_SYNTAXINFOTYPE</param>
        /// <param name="operatorNodeType">Operator's Node type</param>
        /// <returns></returns>
        protected virtual bool DoSemanticsForArithmeticExpression(ISemanticManager semanticManager, IVisitable visitableNode, SCL_SYNTAXINFOTYPE sclSyntaxInfoType,SCLNodeType operatorNodeType)
        {
            // Only used at the end, as the node for the error when an operand's type class is
            // still unknown. The expression cast below is the one the rest of the method works
            // with; it is null when the visited node is not an expression.
            ISCLNode node = visitableNode as ISCLNode;
            ISCLExpression exprNode = visitableNode as ISCLExpression;
            ISCLNode operatorNode = null;
            bool result = true;

            //reset the flag
            IsErrorReported = false;

            // If the visited node is not an expression, the check stops with an internal error. No
            // other state is touched, apart from the flag reset above.
            if (null == exprNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, exprNode); 
                // The assignment inside the return only sets the local before returning false. The
                // same pattern appears in the other early exits.
                return result = false;
            }

            // The search starts at the expression's first child and walks the siblings until it
            // reaches a node of the given operator type. The operands are then found relative to
            // this operator, not by their positions among the children.
            operatorNode = TreeTraveller.GetInstance.GetNextSiblingOf(exprNode.FirstChild, operatorNodeType);
            if (null == operatorNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, exprNode); 
                return result = false;
            }

            // The left operand is the nearest Expression sibling before the operator, and the
            // right operand is the nearest one after it. Both are stored in the inherited
            // properties, not in locals. IsAnyRealAndAnyIntCombination later reads them, so they
            // must be set before any resultant-type predicate runs.
            LeftOperandNode = TreeTraveller.GetInstance.GetPreviousSiblingOf(operatorNode, SCLNodeType.Expression) as ISCLExpression;
            if (null == LeftOperandNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, exprNode); 
                return result = false;
            }
            
            RightOperandNode = TreeTraveller.GetInstance.GetNextSiblingOf(operatorNode, SCLNodeType.Expression) as ISCLExpression;
            if (null == RightOperandNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, exprNode); 
                return result = false;
            }

            // Types are filled in for operands that are still undefined before any later step
            // reads SplType. If this fails, the helper has already reported the error, so the
            // method only returns its result.
            result = SetTypeForArithmeticOperands(semanticManager, exprNode, LeftOperandNode, RightOperandNode);
            if (false == result)
            {
               return result;
            }
            // Each operand is checked separately, left first. The first operand that fails ends
            // the method with an error on that operand, using the fixed message argument shown.
            if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, LeftOperandNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_PLC_41041, LeftOperandNode, new object[] { "PQ/PA" });
                return result = false;
            }
            if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, RightOperandNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_PLC_41041, RightOperandNode, new object[] { "PQ/PA" });
                return result = false;
            }
            // If either operand's type class is still unknown after type filling, this is treated
            // as an internal error on the whole node, and the compatibility check is skipped.
            if (LeftOperandNode.SplType.TypeClass == TypeClass.unknown || RightOperandNode.SplType.TypeClass == TypeClass.unknown)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, node);
                return false;
            }
            // The compatibility check runs only when IsProceedWithSemantics allows it. When it
            // does not, result keeps the true value from the type-filling step.
            if (IsProceedWithSemantics(semanticManager, LeftOperandNode, RightOperandNode))
            {
                result = CheckTypeCompatibilityForBinaryExpression(operatorNode, exprNode, LeftOperandNode, RightOperandNode, semanticManager, sclSyntaxInfoType);
            }
            // Runs on both operands whatever the compatibility check returned. A type error is
            // therefore followed by these checks, and the method still returns false.
            DoOutputInitializationChecks(LeftOperandNode, RightOperandNode, semanticManager);
            return result;
        }

        /// <summary>
        /// CheckTypeCompatibilityForBinaryExpression
        /// </summary>
        /// <param name="operatorNode">Operator node</param>
        /// <param name="expressionNode">Expression node</param>
        /// <param name="leftOperand">Left operand</param>
        /// <param name="rightOperand">Right operand</param>
        /// <param name="semanticManager">SemanticManager instance</param>
        /// <param name="sclSyntaxInfoType">SCL_SYNTAXINFOTYPE</param>
        /// <returns>bollean value</returns>
        protected override bool CheckTypeCompatibilityForBinaryExpression(ISCLNode operatorNode, ISCLExpression expressionNode,
            ISCLExpression leftOperand, ISCLExpression rightOperand,
            ISemanticManager semanticManager, SCL_SYNTAXINFOTYPE sclSyntaxInfoType)
        {
            bool result = true;

            // Set by the bit-type transformation below. They decide whether the resultant type
            // must be set, and they are also passed into SetResultantTypeOfCompOrArithExpression.
            bool isLeftTransformedFromBitType = false;
            bool isRightTransformedFromBitType = false;

            // Each operand's SplType is mapped to the type system's node, which carries the
            // TypeCategory flags and Size that every later size and category test reads.
            SclTypeNode leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftOperand.SplType);
            SclTypeNode rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(rightOperand.SplType);

            ISymbol legacyIdentInfoLeft = null;
            ISymbol legacyIdentInfoRight = null;
            // Fills the two symbols through ref arguments. Either one may stay null, so each later
            // use checks for null and, for error text, falls back to the operand's plain SplType
            // name.
            GetIdentsFromOperands(leftOperand, rightOperand, ref legacyIdentInfoLeft, ref legacyIdentInfoRight, semanticManager.LegacyIdentInfoTypeTranslator);

            // Built before any check so that all the error reports below can use it for readable
            // type names. The final ExtendedTypeCheck also uses it, but only when both symbols are
            // present.
            ExtendedTypeChecker extendedTypeChecker = new ArithmeticAndLogicalExtendedTypeChecker(semanticManager, legacyIdentInfoLeft, legacyIdentInfoRight, leftOperand.IsSpecifiedConst, rightOperand.IsSpecifiedConst);
            
            // Rejects the pair when either operand is a derived type, or when the looked-up type
            // node has a different type class from the operand's own SplType. In that second case
            // the mapping did not find a matching node, and the later category tests would be
            // meaningless.
            if (CheckIfOperandsAreDerivedType(semanticManager, legacyIdentInfoLeft, legacyIdentInfoRight) || leftTypeNode.SplType.TypeClass != leftOperand.SplType.TypeClass || rightTypeNode.SplType.TypeClass != rightOperand.SplType.TypeClass)
            {
                // The message arguments are the operator's text, then the left and right type
                // names. For each operand with a symbol, the extended type name from the checker
                // is used instead of SplType.Name. The same argument pattern appears in the later
                // reports.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SCL_90021, expressionNode, new object[] { operatorNode.DeepText, (legacyIdentInfoLeft == null) ? leftOperand.SplType.Name :
                            extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoLeft, leftTypeNode).Name,
                        (legacyIdentInfoRight == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoRight, rightTypeNode).Name}); 
                return false;
            }

            // May replace leftTypeNode and rightTypeNode through ref. Every step after this
            // therefore sees the unsigned-integer nodes, not the original bit types.
            LeftTypeNodeRightTypeNodeAnyBitComparision(semanticManager, ref isLeftTransformedFromBitType, ref isRightTransformedFromBitType, ref leftTypeNode, ref rightTypeNode);

            // Filled in by GetBinaryOperationListNodeForArithmeticOperation together with the two
            // type nodes below. This method itself does not read it afterwards.
            BinaryOperationNode binaryOperationForArithmeticExpression = new BinaryOperationNode();

            //Originaland Transformed Sizes should be considered
            SclTypeNode orignialAndTransformedLeftTypeNode = new SclTypeNode();
            SclTypeNode orignialAndTransformedRightTypeNode = new SclTypeNode();

            // Checked after the bit transformation, so the type nodes passed in may already be the
            // unsigned replacements. The error names the operands' original SplType names, not
            // extended names.
            if (IsTimeWithUnspecifiedConstants(leftOperand, rightOperand, leftTypeNode, rightTypeNode, sclSyntaxInfoType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SCL_90021, expressionNode, new object[] { operatorNode.DeepText, leftOperand.SplType.Name, rightOperand.SplType.Name });
                return false;
            }
            
            ISCLNode operationInReferenceData = null;
            // Only acts when the helper returns true and also supplies a node. The issue is
            // reported as a warning, but the method still returns false, so the expression is
            // treated as not compatible.
            if (IsOperationInReferenceSection(semanticManager, leftOperand, rightOperand, leftTypeNode, rightTypeNode, out operationInReferenceData) && (operationInReferenceData != null))
            {
                // The warning's arguments are the operator text, the translated element type of
                // the offending symbol, and that symbol's section.
                semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.STX_SCL_90116, expressionNode, new object[] { operatorNode.DeepText, semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(operationInReferenceData.Symbol).Name, operationInReferenceData.Symbol.BasicInfo.Section });
                return false;
            }

            // Fails when no arithmetic operation is defined for the (possibly transformed) pair of
            // type nodes. It reports the same message and arguments as the derived-type check
            // above.
            if (!GetBinaryOperationListNodeForArithmeticOperation(semanticManager, leftTypeNode, rightTypeNode, ref orignialAndTransformedLeftTypeNode, ref orignialAndTransformedRightTypeNode, ref binaryOperationForArithmeticExpression))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SCL_90021, expressionNode, new object[] { operatorNode.DeepText, (legacyIdentInfoLeft == null) ? leftOperand.SplType.Name :
                                                                  extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoLeft, leftTypeNode).Name,
                                                                  (legacyIdentInfoRight == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoRight, rightTypeNode).Name }); 
                return false;
            }            

            // The resultant type is computed whenever an operand was transformed from a bit type,
            // and otherwise only when ParentTypeToBeSet asks for it. When neither holds, result is
            // simply true, and the expression keeps the type given during
            // SetTypeForArithmeticOperands.
            bool parentTypeToBeSet = ((isLeftTransformedFromBitType | isRightTransformedFromBitType) || this.ParentTypeToBeSet(leftOperand, rightOperand, leftTypeNode, rightTypeNode));
            if (parentTypeToBeSet)
            {
                result = SetResultantTypeOfCompOrArithExpression(semanticManager, leftTypeNode, rightTypeNode, expressionNode, isLeftTransformedFromBitType, isRightTransformedFromBitType);
            }
            else
            {
                result = true;
            }

            // IsErrorReported was cleared at the start of DoSemanticsForArithmeticExpression. A
            // helper that already reported a more specific message sets it, which keeps this
            // generic error from appearing a second time.
            if ((!result) && (!IsErrorReported))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SCL_90021, expressionNode, new object[] { operatorNode.DeepText, (legacyIdentInfoLeft == null) ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoLeft, leftTypeNode).Name, (legacyIdentInfoRight == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoRight, rightTypeNode).Name }); 
                return result = false;
            }

            if (result)
            {
                if (parentTypeToBeSet)
                {
                    // The parameter assignment rules are only checked when a resultant type was
                    // set and the expression sits in a type expression or a condition. Other
                    // syntax kinds skip this step.
                    if (sclSyntaxInfoType == SCL_SYNTAXINFOTYPE.SCLTOKEN_TYPEEXPR || sclSyntaxInfoType == SCL_SYNTAXINFOTYPE.SCLTOKEN_CONDITION)
                    {
                        //While checking for the assignment statement CheckParameterAssignmentRules has to be called, to check for the as false condition of the statement
                        if (!CheckParameterAssignmentRules(semanticManager, leftOperand, rightOperand, legacyIdentInfoLeft, legacyIdentInfoRight, leftTypeNode, rightTypeNode))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SCL_90021, expressionNode, new object[] { operatorNode.DeepText, (legacyIdentInfoLeft == null) ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoLeft, leftTypeNode).Name, (legacyIdentInfoRight == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(legacyIdentInfoRight, rightTypeNode).Name }); 
                            return false;
                        }
                    }
                }
                // The extended check needs both symbols. If either operand has none, for example a
                // literal, this step is skipped and result stays true.
                if ((legacyIdentInfoLeft != null) && (legacyIdentInfoRight != null))
                {
                    IPLLMessage extendedTypeCheckMessage;
                    // The checker's own message is preferred. Only when it gives none does the
                    // generic error get reported, naming both operands by their translated
                    // extended types.
                    result = extendedTypeChecker.ExtendedTypeCheck(out extendedTypeCheckMessage);
                    if (!result)
                    {
                        if (extendedTypeCheckMessage != null)
                        {
                            semanticManager.ErrorHandler.ReportErrorMessage(extendedTypeCheckMessage, expressionNode);
                        }
                        else
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SCL_90021, expressionNode, new object[] { operatorNode.DeepText, semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(legacyIdentInfoLeft).Name, semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(legacyIdentInfoRight).Name }); 
                        }
                        return result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// LeftTypeNodeRightTypeNodeAnyBitComparision
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="isLeftTransformedFromBitType"></param>
        /// <param name="isRightTransformedFromBitType"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        private void LeftTypeNodeRightTypeNodeAnyBitComparision(ISemanticManager semanticManager,ref bool isLeftTransformedFromBitType, ref bool isRightTransformedFromBitType,  ref SclTypeNode leftTypeNode,  ref SclTypeNode rightTypeNode)
        {
            // The bit test needs every flag of AnyBit to be set in the operand's category, and the
            // transformation happens only in extended conversion mode. For example, a bit-string
            // operand of size N is replaced by the unsigned-integer type node that the type system
            // returns for size N, and its flag is set.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode))
            {
                isLeftTransformedFromBitType = true;
                // The left operand has to be transfomed - in Extended mode and
                // results in always Unsigned.
                leftTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, leftTypeNode.Size);
            }
            // Handled independently of the left operand, so either, both or neither side may be
            // transformed.
            if (((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode))
            {
                isRightTransformedFromBitType = true;
                // The right operand has to be transfomed - in Extended mode and
                // results in always Unsigned.
                rightTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, rightTypeNode.Size);
            }
        }
        /// <summary>
        /// SetTypeForArithmeticOperands
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="exprArithmeticNode"></param>
        /// <param name="leftOperand"></param>
        /// <param name="rightOperand"></param>
        /// <returns></returns>
        protected bool SetTypeForArithmeticOperands(ISemanticManager semanticManager, ISCLExpression exprArithmeticNode, ISCLExpression leftOperand, ISCLExpression rightOperand)
        {
            // The as-casts give null for types that are not ISclSpecificType. For those types,
            // "undefined" is tested through TypeClass or IsUndefType instead of DataType.
            ISclSpecificType leftSclSpeficificType = leftOperand.SplType as ISclSpecificType;
            ISclSpecificType rightSclSpeficificType = rightOperand.SplType as ISclSpecificType;
            // The first branch runs when both SplTypes are null or when both operands are
            // undefined. Each side counts as undefined either by TypeClass.undef (non-specific
            // types) or by DataType.Undef (specific types). Both operands are then typed together.
            if ((leftOperand.SplType == null && rightOperand.SplType == null) || (((leftOperand.SplType?.TypeClass == TypeClass.undef && leftSclSpeficificType == null) || (leftSclSpeficificType != null && leftSclSpeficificType.DataType == DataType.Undef))
            && ((rightOperand.SplType?.TypeClass == TypeClass.undef && rightSclSpeficificType == null) || (rightSclSpeficificType != null && rightSclSpeficificType.DataType == DataType.Undef))))
            {
                // The false flag and Operation.Arithmetic are passed straight to the type system.
                // If it fails, an internal error is reported on the whole expression.
                if (false == semanticManager.ParserTypeSystem.SetTypeForBothBinaryExpressionOperands(semanticManager, exprArithmeticNode, leftOperand, rightOperand, false, Operation.Arithmetic))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, exprArithmeticNode);
                    return false;
                }
            }
            else if (((leftSclSpeficificType == null && UtilityClass.GetInstance.IsUndefType(leftOperand.SplType)) || (leftSclSpeficificType != null && leftSclSpeficificType.DataType == DataType.Undef)))
            {
                // Only the left operand is undefined. The typed right operand is passed first and
                // the left one second, so that the left is typed from the right. The next branch
                // mirrors this for an undefined right operand.
                if (!SetTypeForSingleBinaryExpressionOperand(semanticManager, exprArithmeticNode, rightOperand, leftOperand, Operation.Arithmetic))
                {
                    //Error Out
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, leftOperand);
                    // The error is reported on the operand that could not be typed, not on the
                    // expression. The right-hand branch below does the same.
                    return false;
                }
            }
            else if (((rightSclSpeficificType == null && UtilityClass.GetInstance.IsUndefType(rightOperand.SplType)) || (rightSclSpeficificType != null && rightSclSpeficificType.DataType == DataType.Undef)))
            {
                if (!SetTypeForSingleBinaryExpressionOperand(semanticManager, exprArithmeticNode, leftOperand, rightOperand, Operation.Arithmetic))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_GEN_INTERNAL_ERROR, rightOperand);
                    return false;
                }
            }
            else if ((!leftOperand.IsSpecifiedConst) || (!rightOperand.IsSpecifiedConst))
            {
                if (leftOperand.IsSpecifiedConst)
                {
                    exprArithmeticNode.SplType = leftOperand.SplType;
                }
                else
                {
                    exprArithmeticNode.SplType = rightOperand.SplType;
                }
            }
            // Runs after every branch that succeeded, including the typing branches. A single
            // constant operand is enough to mark the whole expression as a specified constant.
            exprArithmeticNode.IsSpecifiedConst = (leftOperand.IsSpecifiedConst || rightOperand.IsSpecifiedConst);
            return true;
        }

        /// <summary>
        /// IsBothOperandsBelongsToSameTypeOfAnyNum
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsBothOperandsBelongsToSameTypeOfAnyNum(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            var result = false;

            // Both categories must include every AnyNum flag. The two masked comparisons together
            // hold only when the categories are exactly equal: (L & R) == L means L is a subset of
            // R, and (R & L) == R means R is a subset of L. So an operand pair from two different
            // numeric categories does not match here.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyNum) == TypeCategories.AnyNum) && ((rightTypeNode.TypeCategory & TypeCategories.AnyNum) == TypeCategories.AnyNum)
                    && (((leftTypeNode.TypeCategory & rightTypeNode.TypeCategory) == leftTypeNode.TypeCategory) && ((rightTypeNode.TypeCategory & leftTypeNode.TypeCategory) == rightTypeNode.TypeCategory)))
            {
                // The result type comes from GetResultantSplType for the two nodes. It is written
                // to the expression only on a match, as in the other predicates in this class.
                expressionNode.SplType = UtilityClass.GetInstance.GetResultantSplType(leftTypeNode, rightTypeNode); ;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// IsAnyRealAndAnyIntCombinationOnClassicCpu
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsAnyRealAndAnyIntCombinationOnClassicCpu(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // Acts only when one operand is an integer type and the other a real type. Any other
            // pair returns false without touching the expression.
            if (this.IsOneAnyIntAndOtherAnyRealType(leftTypeNode, rightTypeNode))
            {
                SclTypeNode typeNodeOfFirstType;
                SclTypeNode typeNodeOfSecondType;

                // IsLeftTypeNodeAnyInt may settle the case by itself and return true. Otherwise it
                // supplies the two type nodes through its out parameters, and these are compared
                // by size below.
                if (IsLeftTypeNodeAnyInt(semanticManager, ref expressionNode, ref leftTypeNode, ref rightTypeNode, out typeNodeOfFirstType, out typeNodeOfSecondType))
                {
                    return true;
                }
                // The first node must be strictly narrower. For example, sizes 2 and 4 give the
                // second node's type, while 4 and 4 return false. The expression is left unchanged
                // in that case.
                if (typeNodeOfFirstType.Size >= typeNodeOfSecondType.Size)
                {
                    result = false;
                }
                else
                {
                    expressionNode.SplType = typeNodeOfSecondType.SplType;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// IsAnyRealAndAnyIntCombination
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsAnyRealAndAnyIntCombination(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // A symmetric test: either order of real and integer operands matches. The ref
            // arguments are only read.
            if (CheckTypeCategoriesAnyIntAndInyRealComparisions(ref leftTypeNode, ref rightTypeNode))
            {
                SclTypeNode typeNodeOfFirstType;
                SclTypeNode typeNodeOfSecondType;

                // The integer side becomes the first node and the real side the second. Which
                // stored operand is then checked for being a constant depends on which side holds
                // the integer.
                if ((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt)
                {
                    typeNodeOfFirstType = leftTypeNode;
                    typeNodeOfSecondType = rightTypeNode;

                    // This reads the LeftOperandNode property stored by
                    // DoSemanticsForArithmeticExpression, not a parameter. A non-constant integer
                    // operand makes the real type the result at once, whatever the sizes or the
                    // conversion mode.
                    if (!LeftOperandNode.IsSpecifiedConst)
                    {
                        expressionNode.SplType = typeNodeOfSecondType.SplType;
                        return true;
                    }
                }
                else
                {
                    typeNodeOfFirstType = rightTypeNode;
                    typeNodeOfSecondType = leftTypeNode;

                    if (!RightOperandNode.IsSpecifiedConst)
                    {
                        expressionNode.SplType = typeNodeOfSecondType.SplType;
                        return true;
                    }
                }

                // Reached only for a constant integer operand. In backward mode it needs the
                // integer to be strictly narrower than the real. For example, an integer of size 2
                // with a real of size 4 gives the real type, while equal sizes give false.
                if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.BackwardMode)
                {
                    if (typeNodeOfFirstType.Size >= typeNodeOfSecondType.Size)
                    {
                        result = false;
                    }
                    else
                    {
                        expressionNode.SplType = typeNodeOfSecondType.SplType;
                        result = true;
                    }
                }
                else if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode)
                {
                    if(typeNodeOfFirstType.Size >= typeNodeOfSecondType.Size)
                    {
                        semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.STX_PLC_40102, expressionNode);
                    }
                    expressionNode.SplType = typeNodeOfSecondType.SplType;
                    result = true;                     
                }
            }
            return result;
        }
        /// <summary>
        /// checkTypeCategoriesAnyIntAndInyRealComparisions
        /// </summary>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        private bool CheckTypeCategoriesAnyIntAndInyRealComparisions(ref SclTypeNode leftTypeNode, ref SclTypeNode rightTypeNode)
        {
            // True when one side has every AnyReal flag and the other every AnyInt flag, in either
            // order.
            return (((leftTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal) && ((rightTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt))
                || (((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal));
        }
        /// <summary>
        /// IsSignedIntAndUnSignedIntCombination
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsSignedIntAndUnSignedIntCombination(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // Matches one signed and one unsigned integer operand, in either order. The signed
            // side always becomes the first node, so the size rules below do not depend on operand
            // order.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt))
                    || (((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt)))
            {
                SclTypeNode typeNodeOfFirstType;
                SclTypeNode typeNodeOfSecondType;
                
                if ((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt)
                {
                    typeNodeOfFirstType = leftTypeNode;
                    typeNodeOfSecondType = rightTypeNode;
                }
                else
                {
                    typeNodeOfFirstType = rightTypeNode;
                    typeNodeOfSecondType = leftTypeNode;
                }

                // A strictly wider signed operand absorbs the unsigned one. For example, a signed
                // size of 4 with an unsigned size of 2 gives the signed type. The else-if below
                // covers every remaining size case.
                if (typeNodeOfFirstType.Size > typeNodeOfSecondType.Size)
                {
                    expressionNode.SplType = typeNodeOfFirstType.SplType;
                    result = true;
                }
                else if (typeNodeOfFirstType.Size <= typeNodeOfSecondType.Size)
                {
                    // When the signed side is not wider, backward mode rejects the pair, and any
                    // mode other than backward or extended also returns false.
                    if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.BackwardMode)
                    {
                        result = false;
                    }
                    else if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode)
                    {
                        // Extended mode widens to the signed type of the unsigned operand's size
                        // and warns. For example, signed size 2 with unsigned size 4 gives the
                        // signed type of size 4 and STX_PLC_40102.
                        expressionNode.SplType = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnySignedInt, typeNodeOfSecondType.Size).SplType;
                        semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.STX_PLC_40102, expressionNode);
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// IsAnyTimeAndAnyTimeCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsAnyTimeAndAnyTimeCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // Both operands must be numeric time types, and the left must be at least as large. So
            // a larger time on the left with a smaller one on the right gives the left's type,
            // while the reversed order does not match.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)
                    && (leftTypeNode.Size >= rightTypeNode.Size))
            {
                expressionNode.SplType = leftTypeNode.SplType;
                result = true;
            } 
            return result;
        }
        /// <summary>
        /// IsAnyTodAndAnySignedIntCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsAnyTodAndAnySignedIntCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // Order matters: the time-of-day must be on the left and the signed integer on the
            // right. Only equal sizes match, and the result is the time-of-day type.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod) && ((rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt))
            {
                SclTypeNode typeNodeOfFirstType = leftTypeNode;
                SclTypeNode typeNodeOfSecondType = rightTypeNode;
                if (typeNodeOfFirstType.Size == typeNodeOfSecondType.Size)
                {
                    expressionNode.SplType = typeNodeOfFirstType.SplType;
                    result = true;
                } 
            }
            return result;           
        }
        /// <summary>
        /// IsAnyNumericTimeAndAnySignedIntCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsAnyNumericTimeAndAnySignedIntCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // Tests the same categories as IsAnyTimeAndAnySignedIntCombination but needs equal
            // sizes, while that method accepts any left size at least as large as the right. Only
            // a numeric time on the left and a signed integer on the right match.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime) 
                && ((rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt))
            {
                SclTypeNode typeNodeOfFirstType = leftTypeNode;
                SclTypeNode typeNodeOfSecondType = rightTypeNode;
                if (typeNodeOfFirstType.Size == typeNodeOfSecondType.Size)
                {
                    expressionNode.SplType = typeNodeOfFirstType.SplType;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// IsAnyTimeAndAnySignedIntCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>

        protected bool IsAnyTimeAndAnySignedIntCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // Numeric time on the left, signed integer on the right, and a left size greater than
            // or equal to the right. The result keeps the time operand's type.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt) && (leftTypeNode.Size >= rightTypeNode.Size))
            {
                expressionNode.SplType = leftTypeNode.SplType;
                result = true;
            }
            return result;
        }
        /// <summary>
        /// IsAnyTimeAndAnyIntCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsAnyTimeAndAnyIntCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // Like the signed-integer variant, but the right side only needs every AnyInt flag.
            // The left time must still be at least as large, and the result is the left's type.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime) && ((rightTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) && (leftTypeNode.Size >= rightTypeNode.Size))
            {
                expressionNode.SplType = leftTypeNode.SplType;
                result = true;
            }
            return result;
        }

        internal static bool IsDivideByZero(ISemanticManager semanticManager, ISCLExpression rightOperandNode, ISCLNode node)
        {
            // Only a right operand whose syntax info is SCLTOKEN_UINT is inspected. A null right
            // operand or any other kind returns true without a report.
            if (rightOperandNode != null && rightOperandNode.SI == SCL_SYNTAXINFOTYPE.SCLTOKEN_UINT)
            {
                ISCLNode consNumberNode = rightOperandNode.FirstChild;
                ISymbol symbol = consNumberNode.Symbol;
                // The literal text comes from the symbol's constant info when a symbol exists, and
                // from the node's TEBase otherwise. A missing ValueText gives null, which matches
                // neither zero spelling.
                string value = symbol == null ? consNumberNode.TEBase : symbol.ConstantInfo?.ValueText;
                // The comparison is on the exact text: only "0" and "0.0" count. Other spellings
                // of zero do not trigger the error.
                if (value == "0" || value == "0.0")
                {
                    // A real literal child is excluded even when its text is zero. In every other
                    // zero case the error is reported on the given node, and false tells the
                    // caller the check failed.
                    if ((consNumberNode as ISCLBaseNode).SI != SCL_SYNTAXINFOTYPE.SCLTOKEN_REALLIT)
                    {
                        // Division by zero
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SCL_56101, node);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// IsAnyDateWithoutTimeAndAnyDateWithoutTimeCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <param name="parserOption"></param>
        /// <returns></returns>
        protected bool IsAnyDateWithoutTimeAndAnyDateWithoutTimeCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode, IParserOption parserOption)
        {
            bool result = false;
            
            // Both operands must be date-without-time types. The result type then depends only on
            // the CPU family, and the families are tested in the order classic, 1200, 1500.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime)
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime))
            {
                if (UtilityClass.GetInstance.IsClassicCPU(parserOption.CurrentCpu))
                {
                    // Classic and 1200 CPUs both give Time, and 1500 CPUs give LTime. A CPU in
                    // none of these families leaves result false and the expression unchanged.
                    expressionNode.SplType = CommonTypes.Time;
                    result = true;
                }
                else if (UtilityClass.GetInstance.Is1200CPU(parserOption.CurrentCpu))
                {
                    expressionNode.SplType = CommonTypes.Time;
                    result = true;
                }
                else if (UtilityClass.GetInstance.Is1500CPU(parserOption.CurrentCpu))
                {
                    expressionNode.SplType = CommonTypes.LTime;
                    result = true;
                }
            }
            return result;
        }
        
        /// <summary>
        /// IsAnyTodAndAnyTodCombination
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool IsAnyTodAndAnyTodCombination(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;
            
            // Both operands must be time-of-day types of the same size. The result is the numeric
            // time type that the type system returns for that size. For example, two time-of-day
            // operands of size S give the numeric time type of size S.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod)
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod)
                    && (leftTypeNode.Size == rightTypeNode.Size))
            {
                expressionNode.SplType = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyNumericTime, leftTypeNode.Size).SplType;
                result = true;
            }
            return result;
        }
        /// <summary>
        /// IsAnyDateAndTimeAndAnyDateAndTimeCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <param name="parserOption"></param>
        /// <returns></returns>
        protected bool IsAnyDateAndTimeAndAnyDateAndTimeCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode, IParserOption parserOption)
        {
            bool result = false;
            // Both sides must be date-and-time types with the same SplType. Mixing two different
            // date-and-time types never matches, and the type class of the left decides the
            // result.
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime)
                    && (leftTypeNode.SplType == rightTypeNode.SplType))
            {
                // date_and_time always gives LTime, dt always gives Time, and dtl depends on the
                // CPU family. Any other type class, or dtl on another CPU, returns false.
                if (leftTypeNode.SplType.TypeClass == TypeClass.date_and_time)
                {
                    expressionNode.SplType = CommonTypes.LTime;
                    result = true;
                }
                else if (leftTypeNode.SplType.TypeClass == TypeClass.dt)
                {
                    expressionNode.SplType = CommonTypes.Time;
                    result = true;
                }
                else if (leftTypeNode.SplType.TypeClass == TypeClass.dtl)
                {
                    // For dtl, 1200 CPUs give Time and 1500 CPUs give LTime. No other CPU family
                    // is accepted.
                    if (UtilityClass.GetInstance.Is1200CPU(parserOption.CurrentCpu))
                    {
                        expressionNode.SplType = CommonTypes.Time;
                        result = true;
                    }
                    else if (UtilityClass.GetInstance.Is1500CPU(parserOption.CurrentCpu))
                    {
                        expressionNode.SplType = CommonTypes.LTime;
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// IsAnyTodAndAnyTimeCombination
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected virtual bool IsAnyTodAndAnyTimeCombination(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;

            // The time-of-day must be on the left and the numeric time on the right, with the left
            // at least as large. The result keeps the time-of-day type.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod)
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime))
            {
                SclTypeNode typeNodeOfFirstType = leftTypeNode;
                SclTypeNode typeNodeOfSecondType = rightTypeNode;

                if (typeNodeOfFirstType.Size >= typeNodeOfSecondType.Size)
                {
                    expressionNode.SplType = typeNodeOfFirstType.SplType;
                    result = true;
                } 
            }
            return result;
        }
        /// <summary>
        /// IsAnyDTAndAnyTimeCombination
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected virtual bool IsAnyDTAndAnyTimeCombination(ISemanticManager semanticManager, ISCLExpression expressionNode,SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;
            
            // Date-and-time on the left and numeric time on the right are required. The order is
            // fixed, so time plus date does not match here.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime)
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime))
            {
                SclTypeNode typeNodeOfFirstType = leftTypeNode;
                SclTypeNode typeNodeOfSecondType = rightTypeNode;

                // The dt and ltime pair is rejected before sizes are compared, so the size rule
                // cannot accept it. Every other pair needs the left size to be at least the right
                // size, and the result is the left's type.
                if ((typeNodeOfFirstType.SplType.TypeClass == TypeClass.dt) && (typeNodeOfSecondType.SplType.TypeClass == TypeClass.ltime))
                {
                    result = false;
                }
                else if (typeNodeOfFirstType.Size >= typeNodeOfSecondType.Size)
                {
                    expressionNode.SplType = typeNodeOfFirstType.SplType;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// IsAnyDTAndAnySignedIntCombination
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected virtual bool IsAnyDTAndAnySignedIntCombination(ISemanticManager semanticManager, ISCLExpression expressionNode,SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            bool result = false;
            
            // Date-and-time on the left and signed integer on the right. Only one exact pair is
            // accepted, a dt with an int16, and the result keeps dt.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime)
                    && ((rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt))
            {
                SclTypeNode typeNodeOfFirstType = leftTypeNode;
                SclTypeNode typeNodeOfSecondType = rightTypeNode;

                if ((typeNodeOfFirstType.SplType.TypeClass == TypeClass.dt) && (typeNodeOfSecondType.SplType.TypeClass == TypeClass.int16))
                {
                    expressionNode.SplType = typeNodeOfFirstType.SplType;
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// IsAnyDateAndAnyTodCombination
        /// </summary>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <param name="parserOption"></param>
        /// <returns></returns>
        protected virtual bool IsAnyDateAndAnyTodCombination(ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, IParserOption parserOption)
        {
            bool result = false;
            // The date must be on the left and the time-of-day on the right. The reversed order
            // never matches here.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime) && ((rightTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod))
            {
                // TIME_OF_DAY gives Date_And_Time on classic CPUs. It gives DTL on 1500 CPUs, and
                // on 1200 CPUs only from language level WELRATOR_V01 on.
                if (rightTypeNode.SplType.TypeClass == TypeClass.time_of_day)
                {
                    if (UtilityClass.GetInstance.IsClassicCPU(parserOption.CurrentCpu))
                    {
                        expressionNode.SplType = CommonTypes.Date_And_Time;
                        result = true;
                    }
                    else if ((UtilityClass.GetInstance.Is1200CPU(parserOption.CurrentCpu) && (parserOption.CurrentLanguageLevel >= LanguageLevel.WELRATOR_V01)) || UtilityClass.GetInstance.Is1500CPU(parserOption.CurrentCpu))
                    {
                        expressionNode.SplType = CommonTypes.DTL;
                        result = true;
                    }
                }
                else if (rightTypeNode.SplType.TypeClass == TypeClass.todl)
                {
                    // A todl operand has no classic-CPU case. Classic CPUs, and 1200 CPUs below
                    // the given language level, return false.
                    if ((UtilityClass.GetInstance.Is1200CPU(parserOption.CurrentCpu) && (parserOption.CurrentLanguageLevel >= LanguageLevel.WELRATOR_V01)) || UtilityClass.GetInstance.Is1500CPU(parserOption.CurrentCpu))
                    {
                        expressionNode.SplType = CommonTypes.DTL;
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// SetResultantTypeForClassicPlusOnIECOffModeForAddSubtract
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForClassicPlusOnIECOffModeForAddSubtract(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // The predicates are tried in this order and the first match wins. The predicates
            // written out in this class only assign the expression type where they return true, so
            // earlier misses leave it untouched. This chain covers numeric pairs and the time,
            // time-of-day and date-and-time pairings with time or signed-integer operands.
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyTimeAndAnyTimeCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyTodAndAnySignedIntCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyNumericTimeAndAnySignedIntCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyTodAndAnyTimeCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyDTAndAnyTimeCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyDTAndAnySignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// SetResultantTypeForClassicCpuOnIECOffModeForAddSubstract
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForClassicCpuOnIECOffModeForAddSubstract(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // The shared add/subtract chain is tried first. Only when it finds no pairing does the
            // classic-CPU real/integer rule, with its strict size rule, get a turn.
            if (SetResultantTypeForClassicPlusOnIECOffModeForAddSubtract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyRealAndAnyIntCombinationOnClassicCpu(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// SetResultantTypeForPlusCpuForMultiplyAndDivide
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForPlusCpuForMultiplyAndDivide(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // The multiply/divide base chain: identical numeric categories first, then signed with
            // unsigned, then real with integer. The signed/unsigned and real/integer steps depend
            // on the conversion mode for sizes and warnings.
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyRealAndAnyIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// SetResultantTypeForPlusCpuOnIECOnModeForMultiplyAndDivide
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <param name="isLeftTransformedFromBitType"></param>
        /// <param name="isRightTransformedFromBitType"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForPlusCpuOnIECOnModeForMultiplyAndDivide(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode, bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            // Only when the base chain finds no match are the bit-transformation flags consulted.
            // An operand that came from a bit type ends the check with false, and only without
            // such an operand is time with signed integer allowed.
            if (SetResultantTypeForPlusCpuForMultiplyAndDivide(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else
            {
                if (IsTheOperandTransformedFromBitTypeToUnSignedIntType(semanticManager, isLeftTransformedFromBitType, isRightTransformedFromBitType))
                {
                    return false;
                }
                else
                {
                    if (IsAnyTimeAndAnySignedIntCombination(expressionNode, leftTypeNode, rightTypeNode))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// SetResultantTypeForPlusCpuOnIECOffModeForMultiplyAndDivide
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForPlusCpuOnIECOffModeForMultiplyAndDivide(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // After the base chain, the signed/unsigned test is run once more with the same
            // inputs, and then time with any integer, left at least as large. This is the only
            // multiply/divide chain that accepts unsigned integers beside a time.
            if (SetResultantTypeForPlusCpuForMultiplyAndDivide(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyTimeAndAnyIntCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// SetResultantTypeForClassicPlusOnIECOnModeForAddSubtract
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForClassicPlusOnIECOnModeForAddSubtract(ISemanticManager semanticManager, ISCLExpression expressionNode,SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // The IEC-on add/subtract chain accepts identical numeric categories, time with time,
            // time-of-day with time, and date-and-time with time. Unlike the IEC-off chain, it has
            // no pairing of a time-of-day, time or date-and-time with a signed integer.
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyTimeAndAnyTimeCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyTodAndAnyTimeCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyDTAndAnyTimeCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// SetResultantTypeForClassicCpuOnIECOnModeForAddAndSubstract
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForClassicCpuOnIECOnModeForAddAndSubstract(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // The classic-CPU variant adds only the classic real/integer rule after the shared
            // IEC-on chain.
            if (SetResultantTypeForClassicPlusOnIECOnModeForAddSubtract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyRealAndAnyIntCombinationOnClassicCpu(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// SetResultantTypeForPlusCpuOnIECOnModeForAddAndSubstract
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForPlusCpuOnIECOnModeForAddAndSubstract(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            // The non-classic variant adds the general real/integer rule, which depends on the
            // conversion mode and on constants, and then the signed/unsigned rule. Real/integer is
            // tried first, so a pair that matches it never reaches the signed/unsigned test.
            if (SetResultantTypeForClassicPlusOnIECOnModeForAddSubtract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyRealAndAnyIntCombination(semanticManager,expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// SetResultantTypeForPlusCpuOnIECOffModeForAddAndSubstract
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForPlusCpuOnIECOffModeForAddAndSubstract(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // The same tail as the IEC-on variant, but after the broader IEC-off chain, which also
            // accepts time-of-day, time and date-and-time operands with signed integers.
            if (SetResultantTypeForClassicPlusOnIECOffModeForAddSubtract(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyRealAndAnyIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// SetResultantTypeForClassicCpuOnIECOnModeForMultiplyAndDivide
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected bool SetResultantTypeForClassicCpuOnIECOnModeForMultiplyAndDivide(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode,  SclTypeNode rightTypeNode)
        {
            // Identical numeric categories are tried first, then the classic real/integer rule
            // with its strict size test, then time with a signed integer of at most the time's
            // size. There is no signed/unsigned pairing, so such a pair returns false here.
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyRealAndAnyIntCombinationOnClassicCpu(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            else if (IsAnyTimeAndAnySignedIntCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                return true;
            }
            return false;
        }
    }
}
