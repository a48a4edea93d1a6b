namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionLogical
{
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

    /// <summary>
    /// Implements semantics and interpretation for Logical Expression constructs.
    /// </summary>
    internal class ExpressionLogicalBase : ExpressionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionLogicalBase"/> class.
        /// </summary>
        public ExpressionLogicalBase()
            : base()
        {
        }

        /// <inheritdoc />
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // dummy implementations
            return true;
        }

        /// <summary>
        /// This method is a container that will be overridden in its derived classes.
        /// </summary>
        /// <param name="semanticManager">semantic manager.</param>
        /// <param name="visitableNode">visitableNode.</param>
        /// <param name="sclSyntaxInfoType">syntax info type.</param>
        /// <param name="operatorNodeType">operator node type.</param>
        /// <returns>true, if sucess.</returns>
        protected virtual bool DoSemanticsForLogicalExpression(ISemanticManager semanticManager, IVisitable visitableNode, SCL_SYNTAXINFOTYPE sclSyntaxInfoType, SCLNodeType operatorNodeType)
        {
            ISCLNode sclNode = visitableNode as ISCLNode;

            ISCLExpression expressionNode = visitableNode as ISCLExpression;

            // next node after the op,
            ISCLNode nextNode = null;

            // operand after the binary operator.
            ISCLExpression rightOperand = null;

            // operand after the binary operator.
            ISCLExpression leftOperand = null;

            bool isSuccess = true;

            // A node that is not an expression, or any missing operator or operand, is treated as
            // an internal tree error rather than a user error.
            if (expressionNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STR_SEM_UNEXPECTED_INTRERNAL_ERROR,
                    sclNode);

                return isSuccess = false;
            }

            // The operator is found as a sibling of the expression's first child. The operands are
            // then the nearest ExpressionPrim siblings on either side of it.
            nextNode = TreeTraveller.GetInstance.GetNextSiblingOf(
                                       expressionNode.FirstChild,
                                       operatorNodeType);

            if (nextNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STR_SEM_UNEXPECTED_INTRERNAL_ERROR,
                    sclNode);

                return isSuccess = false;
            }

            leftOperand = TreeTraveller.GetInstance.GetPreviousSiblingOf(
                                                     nextNode,
                                                     SCLNodeType.ExpressionPrim) as ISCLExpression;

            if (leftOperand == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STR_SEM_UNEXPECTED_INTRERNAL_ERROR,
                    sclNode);

                return isSuccess = false;
            }

            rightOperand = TreeTraveller.GetInstance.GetNextSiblingOf(
                                                      nextNode,
                                                      SCLNodeType.ExpressionPrim) as ISCLExpression;

            if (rightOperand == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STR_SEM_UNEXPECTED_INTRERNAL_ERROR,
                    sclNode);

                return isSuccess = false;
            }

            string invalidAddressIdentifierValidUsageText = null;

            // Address identifiers are validated on the left first and then on the right. The first
            // failure is reported with its usage text and stops the check.
            if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, leftOperand, false, out invalidAddressIdentifierValidUsageText))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STR_SEM_ADDRVAR_AS_OPERAND,
                    leftOperand,
                    invalidAddressIdentifierValidUsageText);

                return isSuccess = false;
            }

            if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, rightOperand, false, out invalidAddressIdentifierValidUsageText))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STR_SEM_ADDRVAR_AS_OPERAND,
                    rightOperand,
                    invalidAddressIdentifierValidUsageText);

                return isSuccess = false;
            }

            if (!CheckForInvalidOperandForLogicalOperation(semanticManager, leftOperand, rightOperand))
            {
                return isSuccess = false;
            }

            if (!SetTypeForLogicalOperands(semanticManager, expressionNode, leftOperand, rightOperand))
            {
                return isSuccess = false;
            }

            // The compatibility check is skipped when IsProceedWithSemantics declines. isSuccess
            // then stays true from the earlier steps.
            if (IsProceedWithSemantics(semanticManager, leftOperand, rightOperand))
            {
                isSuccess = CheckTypeCompatibilityForBinaryExpression(
                                nextNode,
                                expressionNode,
                                leftOperand,
                                rightOperand,
                                semanticManager,
                                sclSyntaxInfoType);
            }

            // complain about using STRUCT initialization or STRING parameters as outputs
            DoOutputInitializationChecks(leftOperand, rightOperand, semanticManager);

            return isSuccess;
        }

        /// <summary>
        /// This method checks whether any invalid operand is present in right or left operand # -id etc..
        /// </summary>
        /// <param name="semanticManager">semantic manager.</param>
        /// <param name="leftOperand">leftOperand.</param>
        /// <param name="rightOperand">rightOperand.</param>
        /// <returns>true, if sucess.</returns>
        private bool CheckForInvalidOperandForLogicalOperation(ISemanticManager semanticManager, ISCLExpression leftOperand, ISCLExpression rightOperand)
        {
            // Validate if Logical Operand or rightOperand contains a invalid operand # -id, +id etc.
            if (IsInvalidOperandForLogicalOperation(semanticManager, leftOperand))
            {
                return false;
            }

            if (IsInvalidOperandForLogicalOperation(semanticManager, rightOperand))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method checks for type compatibility between operands of logical expression.
        /// </summary>
        /// <param name="operatorNode">operatorNode.</param>
        /// <param name="expressionNode">expressionNode.</param>
        /// <param name="leftOperand">leftOperand.</param>
        /// <param name="rightOperand">rightOperand.</param>
        /// <param name="semanticManager">semantic manager.</param>
        /// <param name="sclSyntaxInfoType">syntax info type.</param>
        /// <returns>true, if sucess.</returns>
        protected override bool CheckTypeCompatibilityForBinaryExpression(
                                                     ISCLNode operatorNode,
                                                     ISCLExpression expressionNode,
                                                     ISCLExpression leftOperand,
                                                     ISCLExpression rightOperand,
                                                     ISemanticManager semanticManager,
                                                     SCL_SYNTAXINFOTYPE sclSyntaxInfoType)
        {
            bool isSuccess = true;

            // Type Node for left and right Operand
            SclTypeNode leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftOperand.SplType);

            SclTypeNode rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(rightOperand.SplType);

            // Get left and right IIL type node.
            ISymbol leftOperandIdent = null, rightOperandIdent = null;

            // Either symbol may stay null, for example when the operand is a literal. Later steps
            // handle that case separately.
            GetIdentsFromOperands(leftOperand, rightOperand, ref leftOperandIdent, ref rightOperandIdent, semanticManager.LegacyIdentInfoTypeTranslator);

            // Do extended type check
            ExtendedTypeChecker extendedTypeChecker;

            extendedTypeChecker = new ArithmeticAndLogicalExtendedTypeChecker(
                                            semanticManager,
                                            leftOperandIdent,
                                            rightOperandIdent,
                                            leftOperand.IsSpecifiedConst,
                                            rightOperand.IsSpecifiedConst,
                                            null,
                                            null);

            // Inside we raise "operation not permitted" when symbol is derived type, Since we want to raise error only when symbol is not derived Type First extract if its derived Type.
            if (CheckIfOperandsAreDerivedType(semanticManager, leftOperandIdent, rightOperandIdent) || CheckTypes(leftOperand, rightOperand, leftTypeNode, rightTypeNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                       MessageId.STR_SEM_OPERATION_NOT_PERMITTED,
                       expressionNode,
                       operatorNode.DeepText,
                       leftOperandIdent == null ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftOperandIdent, leftTypeNode).Name,
                       rightOperandIdent == null ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightOperandIdent, rightTypeNode).Name);

                return isSuccess = false;
            }

            // The S5 CPU never counts as extended mode, whatever conversion mode is set. This flag
            // gates both the unsigned-to-bit remapping and the int-to-bit fallback further down.
            bool isPlusCPUinExtendedMode = semanticManager.ParserOptions.CurrentCpu != TargetCpu.PLC_S5 &&
                                           semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode;

            // After this Binary List node would be used to for getting resultant type.
            if (IsAnyUnsignedIntAndPlusCPUExtendedMode(leftTypeNode, isPlusCPUinExtendedMode))
            {
                leftTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyBit, leftTypeNode.Size);
            }

            if (IsAnyUnsignedIntAndPlusCPUExtendedMode(rightTypeNode, isPlusCPUinExtendedMode))
            {
                rightTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyBit, rightTypeNode.Size);
            }

            BinaryOperationNode binaryOperationNode = new BinaryOperationNode();

            // The operation node found here is not read later in this method. Only the permitted
            // or not-permitted outcome is used.
            if (!GetBinaryOperationListNodeForLogicalOperation(leftTypeNode, rightTypeNode, ref binaryOperationNode, isPlusCPUinExtendedMode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                       MessageId.STR_SEM_OPERATION_NOT_PERMITTED,
                       expressionNode,
                       operatorNode.DeepText,
                       leftOperandIdent == null ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftOperandIdent, leftTypeNode).Name,
                       rightOperandIdent == null ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightOperandIdent, rightTypeNode).Name);

                return isSuccess = false;
            }

            // Set Expression Type on LHS
            if (ParentTypeToBeSetForLogicalExpression(leftOperand, rightOperand, leftTypeNode, rightTypeNode))
            {
                isSuccess = SetResultantTypeOfLogicalExpression(leftTypeNode, rightTypeNode, expressionNode, semanticManager);
            }
            else
            {
                isSuccess = true;
            }

            if (isSuccess == false)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STR_SEM_OPERATION_NOT_PERMITTED,
                    expressionNode,
                    operatorNode.DeepText,
                    leftOperandIdent == null ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftOperandIdent, leftTypeNode).Name,
                    rightOperandIdent == null ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightOperandIdent, rightTypeNode).Name);

                return isSuccess = false;
            }

            // Perform extended type check only when Identifier is found on both the sides.
            if (leftOperandIdent != null && rightOperandIdent != null)
            {
                IPLLMessage message;

                isSuccess = extendedTypeChecker.ExtendedTypeCheck(out message);

                if (isSuccess == false)
                {
                    if (message != null)
                    {
                        semanticManager.ErrorHandler.ReportErrorMessage(message, expressionNode);
                    }
                    else
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(
                            MessageId.STR_SEM_OPERATION_NOT_PERMITTED,
                            expressionNode,
                            operatorNode.DeepText,
                            semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftOperandIdent).Name,
                            semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightOperandIdent).Name);
                    }

                    return isSuccess = false;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Method checks & returns whether Parent Expression type should be set.
        /// </summary>
        /// <param name="leftOperand">Left operand of the logical expression.</param>
        /// <param name="rightOperand">Right operand of the logical expression.</param>
        /// <param name="leftTypeNode">Left Type Node of the Rule.</param>
        /// <param name="rightTypeNode">Right Type Node of the Rule.</param>
        /// <returns>bool specifying whether to deduce the type for the parent expression.</returns>
        private bool ParentTypeToBeSetForLogicalExpression(
                                                 ISCLExpression leftOperand,
                                                 ISCLExpression rightOperand,
                                                 SclTypeNode leftTypeNode,
                                                 SclTypeNode rightTypeNode)
        {
            // If both are constants, do nothing, as already set.
            if (leftOperand.IsSpecifiedConst && rightOperand.IsSpecifiedConst)
            {
                return true;
            }

            // if LHS is not specified constant and real it will typed to Double if one of RHS is constant and non-typed.
            // If RHS is an identifier and not specified const, type of LHS is set to identifier type or LHS type if LHS
            // is not real.
            if (((!leftOperand.IsSpecifiedConst) && ((leftTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal))
                || ((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt)
                || ((!rightOperand.IsSpecifiedConst) && ((rightTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal))
                || ((rightTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt)
                 || ((!rightOperand.IsSpecifiedConst && ((leftTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime))))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method to check the type for left and right operand.
        /// </summary>
        /// <param name="leftOperand">Left operand of the logical expression.</param>
        /// <param name="rightOperand">Right operand of the logical expression.</param>
        /// <param name="leftTypeNode">Left Type Node of the Rule.</param>
        /// <param name="rightTypeNode">Right Type Node of the Rule.</param>
        /// <returns>true if a type node does not match the type class of its operand.</returns>
        private bool CheckTypes(ISCLExpression leftOperand, ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            // Returns true when a type node's type class differs from its operand's own type
            // class. In that case the caller reports "operation not permitted" before any
            // type-list lookup happens.
            return leftTypeNode.SplType.TypeClass != leftOperand.SplType.TypeClass || !(rightTypeNode.SplType.TypeClass == rightOperand.SplType.TypeClass);
        }

        /// <summary>
        /// Method checks whether the type node is an unsigned integer while the CPU is Plus in extended mode.
        /// </summary>
        /// <param name="typeNode">Type Node of the operand.</param>
        /// <param name="isPlusCPUinExtendedMode">TRUE if Current CPU is Plus and is in extended mode.</param>
        /// <returns>true if the type is an unsigned integer and the CPU is Plus in extended mode.</returns>
        private bool IsAnyUnsignedIntAndPlusCPUExtendedMode(SclTypeNode typeNode, bool isPlusCPUinExtendedMode)
        {
            return (typeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt && isPlusCPUinExtendedMode;
        }

        /// <summary>
        /// Gets the binary operation list node for the logical operation.
        /// </summary>
        /// <param name="leftTypeNode">left type node.</param>
        /// <param name="rightTypeNode">right type node.</param>
        /// <param name="binaryOperationNode">binary operation node.</param>
        /// <param name="isPlusCPUinExtendedMode">Infomation on whether CPU is Plus in extended mode.</param>
        /// <returns>true if the operation is permitted for the given types.</returns>
        private bool GetBinaryOperationListNodeForLogicalOperation(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ref BinaryOperationNode binaryOperationNode, bool isPlusCPUinExtendedMode)
        {
            // Not allowed for Bool types
            if (CheckIfBoolType(leftTypeNode, rightTypeNode))
            {
                return false;
            }

            if (IsBinaryOperationListNodeExist(leftTypeNode.TypeCategory, rightTypeNode.TypeCategory))
            {
                // Find returns the first entry whose left and right category masks are both fully
                // contained in the operand categories. Because of that, the order of
                // BinaryOperationList decides which entry matches.
                binaryOperationNode = BinaryOperationList.Find(
                    tNode =>
                    {
                        return (((tNode.LeftOperandTypeCategory & leftTypeNode.TypeCategory) == tNode.LeftOperandTypeCategory) &&
                                ((tNode.RightOperandTypeCategory & rightTypeNode.TypeCategory) == tNode.RightOperandTypeCategory));
                    });

                return true;
            }

            // check for allowing int compatibles -> bit-types in extended plus-mode
            if (isPlusCPUinExtendedMode)
            {
                if ((((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) &&
                             ((rightTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt))
                         || (((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) &&
                             ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit))
                         || (((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) &&
                             ((rightTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks whether exactly one of the two type nodes is of type Bool.
        /// </summary>
        /// <param name="leftTypeNode">left type node.</param>
        /// <param name="rightTypeNode">right type node.</param>
        /// <returns>true if only one side is Bool.</returns>
        private bool CheckIfBoolType(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            TypeClass leftTypeClass = leftTypeNode.SplType.TypeClass;
            TypeClass rightTypeClass = rightTypeNode.SplType.TypeClass;

            // This is true only when exactly one side is Bool. Two Bool operands, or two non-Bool
            // operands, pass here and are decided by the type-list lookup and the extended-mode
            // rules that follow.
            return (leftTypeClass == TypeClass.Bool && rightTypeClass != TypeClass.Bool) || (rightTypeClass == TypeClass.Bool && leftTypeClass != TypeClass.Bool);
        }

        /// <summary>
        /// Method to set the type of the expression node with the type of one of the operands whichever is big.
        /// </summary>
        /// <param name="leftTypeNode">Left Type node.</param>
        /// <param name="rightTypeNode">Right Type node.</param>
        /// <param name="expressionNode">expression Node.</param>
        /// <param name="semanticManager">semantic Manager.</param>
        /// <returns>Bool specifying whether the resultant type is set to the parent.</returns>
        protected virtual bool SetResultantTypeOfLogicalExpression(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ISCLExpression expressionNode, ISemanticManager semanticManager)
        {
            // The result is always a bit-string type, sized to the larger operand. For example, a
            // left operand of size 16 and a right operand of size 32 give the bit type of size 32.
            // Equal sizes give that same size.
            expressionNode.SplType = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyBit, leftTypeNode.Size > rightTypeNode.Size ? leftTypeNode.Size : rightTypeNode.Size).SplType;

            return true;
        }

        /// <summary>
        /// Method validates & returns true if expression is invalid for Logical Operation.
        /// </summary>
        /// <param name="semanticManager">semanticManager instance.</param>
        /// <param name="expressionOperand">Operand to validate.</param>
        /// <returns>Bool specifying whether the operand is invalid.</returns>
        protected bool IsInvalidOperandForLogicalOperation(ISemanticManager semanticManager, ISCLExpression expressionOperand)
        {
            // if expression is, n#<const-Expr>, in which case reject.
            if (TreeTraveller.GetInstance.IsExpressionContainsUnaryMinusUnaryPlus(expressionOperand))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                        MessageId.STR_SEM_INVALID_OPERAND,
                                        expressionOperand);

                return true;
            }

            ISclSpecificType specificType = expressionOperand.SplType as ISclSpecificType;

            // The IsUndefType test cannot decide the outcome on its own. The right-hand
            // conjunction needs specificType to be non-null with DataType Undef, so only such
            // operands go on to the typed-constant sign check.
            if ((UtilityClass.GetInstance.IsUndefType(expressionOperand.SplType) || specificType != null) && specificType != null && specificType.DataType == DataType.Undef)
            {
                ISCLExpression primeExpressionNode = TreeTraveller.GetInstance.GetExprPrimcNodeNestedInPrimE(expressionOperand);

                if (primeExpressionNode == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                            MessageId.STR_SEM_INVALID_OPERAND,
                                            expressionOperand);

                    return true;
                }

                ISCLConst castExpressionNode = primeExpressionNode.FirstChild as ISCLConst;

                if (castExpressionNode == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                            MessageId.STR_SEM_INVALID_OPERAND,
                                            expressionOperand);

                    return true;
                }

                string constValue = TreeTraveller.GetInstance.GetConstValue(castExpressionNode);

                // A null or empty constant text is reported as a missing operand rather than an
                // invalid one.
                if (string.IsNullOrEmpty(constValue))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                             MessageId.STR_SEM_OPND_MISSING,
                                             expressionOperand);

                    return true;
                }

                // A typed constant whose literal text carries a sign is rejected, so both a
                // leading minus and a leading plus count as invalid.
                if (constValue.StartsWith("-", System.StringComparison.Ordinal) || constValue.StartsWith("+", System.StringComparison.Ordinal))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                             MessageId.STR_SEM_INVALID_OPERAND,
                                             expressionOperand);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the type of the operand for binary operations.
        /// </summary>
        /// <param name="semanticManager">Semantic manager instance.</param>
        /// <param name="logicalexpressionNode">Expression node instance.</param>
        /// <param name="leftOperand">left operand instance.</param>
        /// <param name="rightOperand">Right operand instance.</param>
        /// <returns>true if sucess, false in case of a failure.</returns>
        protected bool SetTypeForLogicalOperands(ISemanticManager semanticManager, ISCLExpression logicalexpressionNode, ISCLExpression leftOperand, ISCLExpression rightOperand)
        {
            bool isSucess = true;

            ISclSpecificType leftSclType = leftOperand.SplType as ISclSpecificType,
                             rightSclType = rightOperand.SplType as ISclSpecificType;

            // 'UNDEF'
            if (CheckIfUndef(leftOperand, rightOperand))
            {
                if (!semanticManager.ParserTypeSystem.SetTypeForBothBinaryExpressionOperands(semanticManager, logicalexpressionNode, leftOperand, rightOperand, true, Operation.Logical))
                {
                    isSucess = false;

                    semanticManager.ErrorHandler.ReportSemanticError(
                                MessageId.STR_SEM_INVALID_OPERAND,
                                logicalexpressionNode);

                    return isSucess;
                }
            }
            else if ((leftSclType != null && leftSclType.DataType == DataType.Undef) || (UtilityClass.GetInstance.IsUndefType(leftOperand.SplType) && leftSclType == null))
            {
                if (!SetTypeForSingleBinaryExpressionOperand(semanticManager, logicalexpressionNode, rightOperand, leftOperand, Operation.Logical))
                {
                    isSucess = false;

                    semanticManager.ErrorHandler.ReportSemanticError(
                                MessageId.STR_SEM_INVALID_OPERAND,
                                leftOperand);

                    return isSucess;
                }
            }
            else if ((rightSclType != null && rightSclType.DataType == DataType.Undef) || (UtilityClass.GetInstance.IsUndefType(rightOperand.SplType) && rightSclType == null))
            {
                if (!SetTypeForSingleBinaryExpressionOperand(semanticManager, logicalexpressionNode, leftOperand, rightOperand, Operation.Logical))
                {
                    isSucess = false;
                    semanticManager.ErrorHandler.ReportSemanticError(
                                MessageId.STR_SEM_INVALID_OPERAND,
                                rightOperand);

                    return isSucess;
                }
            }
            else
            {
                // if left operand is specified constant the logical expression node takes its type, else the right operand type
                if (!leftOperand.IsSpecifiedConst || !rightOperand.IsSpecifiedConst)
                {
                    if (leftOperand.IsSpecifiedConst)
                    {
                        logicalexpressionNode.SplType = leftOperand.SplType;
                    }
                    else
                    {
                        logicalexpressionNode.SplType = rightOperand.SplType;
                    }
                }
            }

            // to make note that this entire expression is output and
            // hence if this is a structure it has to be handled as output
            // in the output-to-outEnum check in methods called.
            // note the non-commuative of this combination flag-update, do not make this the return;
            logicalexpressionNode.IsSpecifiedConst = leftOperand.IsSpecifiedConst | rightOperand.IsSpecifiedConst;

            return isSucess;
        }

        /// <summary>
        /// Checks whether both the operands are undefined.
        /// </summary>
        /// <param name="leftOperand">Left operand instance.</param>
        /// <param name="rightOperand">Right operand instance.</param>
        /// <returns>true if both the operands are undefined. Else returns false.</returns>
        private bool CheckIfUndef(ISCLExpression leftOperand, ISCLExpression rightOperand)
        {
            ISclSpecificType leftSclType = leftOperand.SplType as ISclSpecificType,
                rightSclType = rightOperand.SplType as ISclSpecificType;

            // The && binds tighter than ||, so each side is Undef either through a specific type
            // with DataType Undef or through IsUndefType when there is no specific type.
            return (leftSclType != null && leftSclType.DataType == DataType.Undef ||
            (leftSclType == null && UtilityClass.GetInstance.IsUndefType(leftOperand.SplType))) &&
           (rightSclType != null && rightSclType.DataType == DataType.Undef ||
            (UtilityClass.GetInstance.IsUndefType(rightOperand.SplType) && rightSclType == null));
        }
    }
}
