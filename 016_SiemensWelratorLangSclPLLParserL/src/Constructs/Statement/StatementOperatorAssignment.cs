/*
 * Semantic checks for compound arithmetic assignments such as +=. A subclass calls the
 * four-argument DoSemantics with its operator's syntax info and node type. That method finds the
 * operator among the expression's children and takes the nearest expression siblings on each side
 * as LeftOperandNode and RightOperandNode. It rejects undefined or unresolved operands, types the
 * operands and checks their addresses, then runs CheckTypeCompatibility and the assignment rules.
 * CheckTypeCompatibility looks the operand types up in the binary operation table, computes the
 * result type through SetResultantTypeOfArithmeticAssignExpression, and runs an extended type
 * check when both operands have symbols.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// BinaryOperationList, LeftOperandNode and RightOperandNode are inherited from
    /// ExpressionArithmeticBase. The operand properties are overwritten on every DoSemantics call,
    /// so an instance only holds the operands of the statement it checked last.
    /// </summary>
    internal class StatementOperatorAssignment : ExpressionArithmeticBase
    {
        #region Methods
        /// <summary>
        /// Function is responsible for checking the semantics of operator assignment operator
        /// </summary>
        /// <param name="semanticManager">contains data which is required for the semantic checks</param>
        /// <param name="visitableNode">Current Node</param>
        /// <returns>true when all the validations checked and returned true otherwise false</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // The two-argument entry accepts any node as it is. Checks only run when a subclass
            // overrides it to call the four-argument overload, as the += subclass does with
            // ARITHMETIC_ADD_ASSIGN_OP and ARITHMETIC_PL_OP.
            return true;
        }

        /// <summary>
        /// Function is responsible for checking the semantics of arithmetic assignment operators
        /// </summary>
        /// <param name="semanticManager">contains data which is required for the semantic checks</param>
        /// <param name="visitableNode">Current Node</param>
        /// <param name="sclSyntaxInfoType">Current suntax info type</param>
        /// <param name="operatorNodeType">Current operator node type</param>
        /// <returns>true when all the validations checked and returned true otherwise false</returns>
        public virtual bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode, SCL_SYNTAXINFOTYPE sclSyntaxInfoType, SCLNodeType operatorNodeType)
        {
            // Filled through the ref parameter of GetSclSymVarNode below; this method does not
            // read it again.
            bool isBothOperandsConstantBehaviour = false;
            // A missing manager throws, while malformed tree shapes further down are reported as
            // internal errors and return false.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool doSemanticFlag = true;
            // Both casts come from the same node. operatorNode only serves as the error location
            // when the node is not an expression, and in that case it may itself be null.
            ISCLNode operatorNode = visitableNode as ISCLNode;
            ISCLExpression expressionNode = visitableNode as ISCLExpression;

            if (expressionNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30910_COMPILER_SEMANTIC_INTERNAL_ERROR, operatorNode);
                return doSemanticFlag = false;
            }

            //////////// CHECKING FOR SEMANTICS(for operands and checking its constness)  ////////////
            ISCLNode operatorNodeToBeChecked = null;
            // Searches forward from the expression's first child for the first sibling of the
            // given operator type, for example ARITHMETIC_PL_OP for +=. The operands are the
            // nearest ExpressionNode siblings on either side of it.
            operatorNodeToBeChecked = TreeTraveller.GetInstance.GetNextSiblingOf(expressionNode.FirstChild, operatorNodeType);
            if (operatorNodeToBeChecked == null) // error report
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30910_COMPILER_SEMANTIC_INTERNAL_ERROR, operatorNode);
                return doSemanticFlag = false;
            }

            // The preceding ExpressionNode is the assignment target, and its type becomes the
            // statement's type at the end of this method.
            LeftOperandNode = TreeTraveller.GetInstance.GetPreviousSiblingOf(operatorNodeToBeChecked, SCLNodeType.ExpressionNode) as ISCLExpression;
            if (LeftOperandNode == null) // error report
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30910_COMPILER_SEMANTIC_INTERNAL_ERROR, operatorNode);
                return doSemanticFlag = false;
            }

            RightOperandNode = TreeTraveller.GetInstance.GetNextSiblingOf(operatorNodeToBeChecked, SCLNodeType.ExpressionNode) as ISCLExpression;
            if (RightOperandNode == null) // error report
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30910_COMPILER_SEMANTIC_INTERNAL_ERROR, operatorNode);
                return doSemanticFlag = false;
            }

            // When the right operand is itself a plain or compound assignment expression, its
            // value operand is used instead. That value operand is the first ExpressionNode
            // sibling after that node's first child.
            if (RightOperandNode.SI == SCL_SYNTAXINFOTYPE.ASSIGNMENT_OP || RightOperandNode.SI == SCL_SYNTAXINFOTYPE.ARITHMETIC_ADD_ASSIGN_OP ||
                RightOperandNode.SI == SCL_SYNTAXINFOTYPE.ARITHMETIC_SUB_ASSIGN_OP || RightOperandNode.SI == SCL_SYNTAXINFOTYPE.ARITHMETIC_MUL_ASSIGN_OP ||
                RightOperandNode.SI == SCL_SYNTAXINFOTYPE.ARITHMETIC_DIV_ASSIGN_OP)
            {
                RightOperandNode = TreeTraveller.GetInstance.GetNextSiblingOf(RightOperandNode.FirstChild, SCLNodeType.ExpressionNode) as ISCLExpression;
            }
            // The left target is rejected before any typing when its TypeClass is DUMMYSCLTYPE or
            // Unresolved. Both cases give the operand-not-defined error.
            if (LeftOperandNode.SplType.TypeClass == TypeClass.DUMMYSCLTYPE || LeftOperandNode.SplType.TypeClass == TypeClass.Unresolved)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30934_COMPILER_SEMANTIC_OPERAND_SYMBOL_NOT_DEFINED, LeftOperandNode);
                return false;
            }

            // Finds the identifier behind the left operand. If that identifier sits directly under
            // an OverloadFunctionArg node, it is reported as not defined.
            ISCLIdent argIdent = TreeTraveller.GetInstance.GetSclSymVarNode(LeftOperandNode, ref isBothOperandsConstantBehaviour, semanticManager.LegacyIdentInfoTypeTranslator) as ISCLIdent;
            if (argIdent != null && argIdent.Parent.ClassType == SCLNodeType.OverloadFunctionArg)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30934_COMPILER_SEMANTIC_OPERAND_SYMBOL_NOT_DEFINED, LeftOperandNode);
                return false;
            }

            // Only Unresolved rejects the right side. Unlike the left side, DUMMYSCLTYPE passes
            // this check.
            if (RightOperandNode.SplType.TypeClass == TypeClass.Unresolved)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30934_COMPILER_SEMANTIC_OPERAND_SYMBOL_NOT_DEFINED, RightOperandNode);
                return false;
            }

            // Operand typing from the base class runs before the address and compatibility checks.
            // A false result returns at once, and no error is reported here for it.
            doSemanticFlag = SetTypeForArithmeticOperands(semanticManager, expressionNode, LeftOperandNode, RightOperandNode);
            if (!doSemanticFlag)
            {
                return false;
            }

            // Both operands must pass the address-identifier check. The left one is checked first,
            // so only the first failing operand gets the PQ/PA message.
            if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, LeftOperandNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX20070_COMPILER_SEMANTIC_WARNING_PQ_PA, LeftOperandNode, new object[] { "PQ/PA" });
                return false;
            }

            if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, RightOperandNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX20070_COMPILER_SEMANTIC_WARNING_PQ_PA, RightOperandNode, new object[] { "PQ/PA" });
                return false;
            }

            //Checks whether to proceed with semantics. If any one of the operand is an unresolved type, we cant proceed with do semantics.
            if (IsProceedWithSemantics(semanticManager, LeftOperandNode, RightOperandNode))
            {
                // When IsProceedWithSemantics returns false, the compatibility check is skipped
                // and doSemanticFlag keeps the true from the typing step.
                doSemanticFlag = CheckTypeCompatibility(operatorNodeToBeChecked, expressionNode, LeftOperandNode, RightOperandNode, semanticManager, sclSyntaxInfoType);
            }
            // Runs whatever the compatibility result was, so its diagnostics also appear for
            // incompatible operands.
            DoOutputInitializationChecks(LeftOperandNode, RightOperandNode, semanticManager);
            if (doSemanticFlag)
            {
                // The assignment rules are only checked after a successful compatibility step. The
                // expression node is passed for both of that method's expression parameters.
                doSemanticFlag = StatementAssignmentUtility.GetInstance.CheckSemanticsforStatementAssignment(semanticManager, LeftOperandNode, expressionNode, expressionNode, operatorNodeToBeChecked);
            }
            // The arithmetic result type moves into OperationResultSplType, and the statement
            // takes the target's type. So a += b is typed like a even when the operation's result
            // type differs. This also runs when an earlier check has failed.
            expressionNode.OperationResultSplType = expressionNode.SplType;
            expressionNode.SplType = LeftOperandNode.SplType;
            return doSemanticFlag;
        }

        /// <summary>
        /// Function is responsible for checking compatibility of operators in given expression
        /// </summary>
        /// <param name="operatorNode">Current node (operator)</param>
        /// <param name="expressionNode">Expression node</param>
        /// <param name="leftOperand">Left Operand</param>
        /// <param name="rightOperand">right operand</param>
        /// <param name="semanticManager">data of current semantic</param>
        /// <param name="sclSyntaxInfoType">Current syntax info type</param>
        /// <returns>true when all the validations checked and returned true otherwise false</returns>
        protected bool CheckTypeCompatibility(ISCLNode operatorNode, ISCLExpression expressionNode, ISCLExpression leftOperand, ISCLExpression rightOperand, ISemanticManager semanticManager, SCL_SYNTAXINFOTYPE sclSyntaxInfoType)
        {            
            // Each failure below returns false. STX22911 is reported unless the checker supplies
            // its own message or IsErrorReported is already set.
            bool result = true;
            bool isLeftTransformedFromBitType = false;
            bool isRightTransformedFromBitType = false;

            // If the operand is a constant it does not have an extended type

            SclTypeNode leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftOperand.SplType);
            SclTypeNode rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(rightOperand.SplType);
            ISymbol leftIdent = null;
            ISymbol rightIdent = null;

            // Collects the symbols behind both operands; an operand without one leaves its
            // variable null. A null symbol makes error messages use the operand's plain TypeClass
            // and skips the extended check at the end.
            GetIdentsFromOperands(leftOperand, rightOperand, ref leftIdent, ref rightIdent, semanticManager.LegacyIdentInfoTypeTranslator);

            // Built before the error paths because they use it to name the operands' extended
            // types. Its ExtendedTypeCheck only runs at the end, when both symbols exist.
            ExtendedTypeChecker checker = new ArithmeticAndLogicalExtendedTypeChecker(semanticManager, leftIdent, rightIdent, leftOperand.IsSpecifiedConst, rightOperand.IsSpecifiedConst, null, null);
            
            
            // If the type system mapped either operand to a node of a different TypeClass, the
            // pair is rejected before any bit-type transformation.
            if (leftTypeNode.SplType.TypeClass != leftOperand.SplType.TypeClass || rightTypeNode.SplType.TypeClass != rightOperand.SplType.TypeClass)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX22911_COMPILER_SEMANTIC_EXPRESSION_OPERAND_H_NOT_COMPATIBLE_WITH_EXPRESSION, expressionNode,
                    operatorNode.DeepText,
                    leftIdent == null ? leftOperand.SplType.TypeClass : checker.GetExtendedTypeforErrorReporting(leftIdent, leftTypeNode).TypeClass,
                    rightIdent == null ? rightOperand.SplType.TypeClass : checker.GetExtendedTypeforErrorReporting(rightIdent, rightTypeNode).TypeClass);
                return false;
            }

            // Allow any_bit on IEC on mode only
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit && semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode)
            {
                // In ExtendedMode a bit-string operand is replaced by the AnyUnsignedInt type of
                // the same Size. The flag tells the resultant-type step that this replacement
                // happened.
                isLeftTransformedFromBitType = true;
                leftTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, leftTypeNode.Size);
            }

            // Allow any_bit on IEC on mode only
            if ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit && semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode)
            {
                // Same replacement for the right operand, decided independently of the left, so
                // both operands may be replaced.
                isRightTransformedFromBitType = true;
                rightTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, rightTypeNode.Size);
            }

            // This and the two type nodes below are filled through ref parameters by the operation
            // table lookup.
            BinaryOperationNode binaryTypeNode;
            binaryTypeNode = default(BinaryOperationNode);

            SclTypeNode finalLeftOperantDataType;
            finalLeftOperantDataType = default(SclTypeNode);

            SclTypeNode finalRightOperantDataType;
            finalRightOperantDataType = default(SclTypeNode);

            // Time with unspecified constants is not allowed for add and multiply and divide
            if (IsTimeWithUnspecifiedConstants(leftOperand, rightOperand, leftTypeNode, rightTypeNode, sclSyntaxInfoType))
            {
                // Unlike the other incompatibility reports, this one names the operands' declared
                // type names rather than their TypeClass.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX22911_COMPILER_SEMANTIC_EXPRESSION_OPERAND_H_NOT_COMPATIBLE_WITH_EXPRESSION, expressionNode,
                    operatorNode.DeepText,
                    leftOperand.SplType.Name,
                    rightOperand.SplType.Name);
                return result = false;
            }

            // Looks the left/right pair up in the binary operation table after any bit-to-unsigned
            // replacement. A pair with no entry is incompatible.
            if (!GetBinaryOperationListNodeForArithmeticOperation(semanticManager, leftTypeNode, rightTypeNode, ref finalLeftOperantDataType,
            ref finalRightOperantDataType, ref binaryTypeNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX22911_COMPILER_SEMANTIC_EXPRESSION_OPERAND_H_NOT_COMPATIBLE_WITH_EXPRESSION, expressionNode,
                    operatorNode.DeepText,
                    leftIdent == null ? leftOperand.SplType.TypeClass : checker.GetExtendedTypeforErrorReporting(leftIdent, leftTypeNode).TypeClass,
                    rightIdent == null ? rightOperand.SplType.TypeClass : checker.GetExtendedTypeforErrorReporting(rightIdent, rightTypeNode).TypeClass);
                return result = false;
            }            

            // Find the result type and transformed types to type node
            if (isLeftTransformedFromBitType || isRightTransformedFromBitType || ParentTypeToBeSet(leftOperand, rightOperand, leftTypeNode, rightTypeNode))
            {
                // The resultant type is only computed when a bit operand was replaced or
                // ParentTypeToBeSet asks for it. Otherwise the pair is accepted as found in the
                // table.
                result = SetResultantTypeOfArithmeticAssignExpression(semanticManager, leftTypeNode, rightTypeNode,
                    expressionNode, operatorNode, isLeftTransformedFromBitType, isRightTransformedFromBitType);
            }
            else
            {
                result = true;
            }

            // A false result is reported here only when IsErrorReported is not set. This avoids a
            // second message when the resultant-type step has already reported one.
            if (!result && !IsErrorReported)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX22911_COMPILER_SEMANTIC_EXPRESSION_OPERAND_H_NOT_COMPATIBLE_WITH_EXPRESSION, expressionNode,
                    operatorNode.DeepText,
                    leftIdent == null ? leftOperand.SplType.TypeClass : checker.GetExtendedTypeforErrorReporting(leftIdent, leftTypeNode).TypeClass,
                    rightIdent == null ? rightOperand.SplType.TypeClass : checker.GetExtendedTypeforErrorReporting(rightIdent, rightTypeNode).TypeClass);
                return result = false;
            }

            // The extended check needs a symbol on both sides. When either operand has none, it is
            // skipped and the earlier result stands.
            if (result && leftIdent != null && rightIdent != null)
            {
                IPLLMessage msg;
                result = checker.ExtendedTypeCheck(out msg);
                if (!(result))
                {
                    // A specific message from the checker is used when present. Otherwise the
                    // generic error names both operands' translated extended types.
                    if (msg != null)
                    {
                        semanticManager.ErrorHandler.ReportErrorMessage(msg, expressionNode);
                    }
                    else
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX22911_COMPILER_SEMANTIC_EXPRESSION_OPERAND_H_NOT_COMPATIBLE_WITH_EXPRESSION,
                            expressionNode,
                        operatorNode.DeepText,
                        semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftIdent).Name,
                        semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightIdent).Name);
                    }
                    return false;
                }
            }
            return result;
        }

        /// <summary>
        /// Function is responsible for setting type for plus assign operator..
        /// </summary>
        /// <param name="leftTypeNode">Type node of left operand</param>
        /// <param name="rightTypeNode">Type node of right operand</param>
        /// <param name="expressionNode">The current (expresion) node</param>
        /// <param name="operatorNode">The current operator node </param>
        /// <param name="isLeftTransformedFromBitType">true, if the left operand type needs to be transformed from String of bits and ANT type to unsigned</param>
        /// <param name="isRightTransformedFromBitType">true, if the right operand type needs to be transformed from String of bits and ANT type to unsigned</param>
        /// <param name="semanticManager">Semantic manager.</param>
        /// <returns>true, when resultant type got set successfully, false, otherwise</returns>
        private bool SetResultantTypeOfArithmeticAssignExpression(ISemanticManager semanticManager, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode,ISCLExpression expressionNode, ISCLNode operatorNode, bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            // result stays false for operators other than plus, minus, multiply and divide, unless
            // one of the minus date/time cases below applies.
            bool result = false;
            TypeConversionMode currentMode = semanticManager.ParserOptions.CurrentTypeConversionMode;

            // Plus and Minus
            if (operatorNode.ClassType == SCLNodeType.ARITHMETIC_PL_OP || operatorNode.ClassType == SCLNodeType.ARITHMETIC_MI_OP)
            {
                if (currentMode == TypeConversionMode.ExtendedMode)
                {
                    // In ExtendedMode, an add or subtract may be refused here because of the
                    // bit-type replacement, before any resultant type is set.
                    if (IsTheOperandTransformedFromBitTypeToUnSignedIntType(semanticManager, isLeftTransformedFromBitType, isRightTransformedFromBitType))
                    {
                        return result = false;
                    }

                    result = SetResultantTypeForPlusCpuOnIECOnModeForAddAndSubstract(semanticManager, expressionNode, leftTypeNode, rightTypeNode);
                }
                else
                {
                    result = SetResultantTypeForPlusCpuOnIECOffModeForAddAndSubstract(semanticManager, expressionNode, leftTypeNode, rightTypeNode);
                }
            }
            // Multiply and Division
            else if (operatorNode.ClassType == SCLNodeType.MULTIPLICATION_MUL_OP || operatorNode.ClassType == SCLNodeType.MULTIPLICATION_DIV_OP)
            {
                // Multiply and divide in ExtendedMode receive the replacement flags, while the add
                // and subtract helpers do not.
                if (currentMode == TypeConversionMode.ExtendedMode)
                {
                    result = SetResultantTypeForPlusCpuOnIECOnModeForMultiplyAndDivide(semanticManager, expressionNode, leftTypeNode, rightTypeNode, isLeftTransformedFromBitType, isRightTransformedFromBitType);
                }
                else
                {
                    result = SetResultantTypeForPlusCpuOnIECOffModeForMultiplyAndDivide(semanticManager, expressionNode, leftTypeNode, rightTypeNode);
                }

            }
            // Runs after the operator branches and can only turn false into true. A minus is
            // accepted when any of the three combination checks holds, checked in order, even if
            // the mode-specific helper failed.
            if (operatorNode.ClassType == SCLNodeType.ARITHMETIC_MI_OP)
            {
                if (IsAnyDateWithoutTimeAndAnyDateWithoutTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
                { result = true; }
                else if (IsAnyDateAndTimeAndAnyDateAndTimeCombination(expressionNode, leftTypeNode, rightTypeNode, semanticManager.ParserOptions))
                { result = true; }
                else if (IsAnyTodAndAnyTodCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
                { result = true; }
            }

            return result;
        }
        #endregion Methods

    }
}
