using System;
using System.Globalization;
using System.Linq;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    using SclTypeNode = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode;

    /// <summary>
    /// This class includes methods for perfoming semantics expression comparision
    /// </summary>
    internal class ExpressionComparisonBase : ExpComparisionArithematicBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionComparisonBase"/> class
        /// </summary>
        public ExpressionComparisonBase()
            : base()
        {
        }       

        /// <summary>
        /// Method will traverse the semantics of Expression Comparison in order.
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Returns true without looking at either argument; the comparison checks run through
            // DoSemanticsForComparisonExpression, which also takes the operator node type to
            // search for.
            return true;
        }

        /// <summary>
        /// This method will check the compatibility between two data types in Binary Expression
        /// </summary>
        /// <param name="expressionNode">This node is the Binary Expression</param>
        /// <param name="leftOperand">This node is left expression </param>
        /// <param name="rightOperand">This node is right expression </param>
        /// <param name="semanticManager">This specify the current semantic manager</param>
        /// <param name="sclSyntaxInfoType">This node will spcify the current SCL syntax info type</param>
        /// <returns>
        /// If Semantics are sucessfull return true
        /// </returns>
        protected override bool CheckTypeCompatibilityForBinaryExpression(ISCLNode operatorNode, ISCLExpression expressionNode, ISCLExpression leftOperand, ISCLExpression rightOperand, ISemanticManager semanticManager, SCL_SYNTAXINFOTYPE sclSyntaxInfoType)
        {
            // Stays true unless CheckIsCompatible lowers it through its ref parameter; it becomes
            // the result only when every earlier check has passed.
            bool isCompatible = true;
            // These flags are set by CheckLeftAndRightTypeNodeTransformedFromBitType when an
            // operand's bit type node is replaced by an unsigned integer node. Later checks read
            // them to tolerate String/Char pairs and to decide the Plus CPU negative checks.
            bool isLeftTransformedFromBitType = false;
            bool isRightTransformedFromBitType = false;
            // Type nodes carry the category bit mask and the Size that every later check reads;
            // they may be replaced further down, so they are handed on by ref.
            SclTypeNode leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftOperand.SplType);
            SclTypeNode rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(rightOperand.SplType);
            ISymbol leftSymbol = null;
            ISymbol rightSymbol = null;
            // Fills in the symbol behind each operand when it resolves to an identifier; either
            // may stay null, as for a literal, and later steps branch on that, for instance the
            // extended type check runs only when both symbols are found.
            GetIdentsFromOperands(leftOperand, rightOperand, ref leftSymbol, ref rightSymbol, semanticManager.LegacyIdentInfoTypeTranslator);
            // Built before any check because every error path below asks it for the extended type
            // name of an operand that has a symbol; the two trailing arguments are passed as null.
            ExtendedTypeChecker extendedTypeChecker = new ComparisonExtendedTypeChecker(
                semanticManager,
                leftSymbol,
                rightSymbol,
                ((ISCLNode)leftOperand).IsSpecifiedConst,
                ((ISCLNode)rightOperand).IsSpecifiedConst,
                null,
                null);
            // The type node looked up for an operand must have the same TypeClass as the operand's
            // own type. If the lookup maps either side to another class, the comparison is
            // rejected before any widening or table lookup, so no later check sees a mismatched
            // node.
            if ((leftTypeNode.SplType.TypeClass != leftOperand.SplType.TypeClass) ||
                (rightTypeNode.SplType.TypeClass != rightOperand.SplType.TypeClass))
            {
                // Each type name comes from the extended type checker when the operand has a
                // symbol, otherwise from the operand type itself; every sclc_21_527 report in this
                // class uses the same pattern.
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.sclc_21_527,
                    expressionNode,
                    operatorNode.DeepText,
                    (leftSymbol == null) ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftSymbol, leftTypeNode).Name,
                    (rightSymbol == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightSymbol, rightTypeNode).Name);

                return false;
            }

            // Element types of the two symbols; the condition below reads them only after it has
            // checked that both symbols are present.
            ISplType leftOperandType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftSymbol);
            ISplType rightOperandType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);

            // Rejects a pair where both operand expressions are typed as SclTypes.Type while
            // neither symbol's element type is; the error then names the element types, not the
            // operand types.
            if ((leftSymbol != null && rightSymbol != null) &&
                (!leftOperandType.Equals(SclTypes.Type) && !rightOperandType.Equals(SclTypes.Type)) &&
                    leftOperand.SplType.Equals(SclTypes.Type) && rightOperand.SplType.Equals(SclTypes.Type))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_527, expressionNode, operatorNode.DeepText, leftOperandType.Name, rightOperandType.Name);
                return false;
            }
            // Must run before the reference-section and compatibility checks because it may
            // replace both type nodes with unsigned integer nodes; the flags it sets tell those
            // checks that the replacement happened.
            CheckLeftAndRightTypeNodeTransformedFromBitType(semanticManager, ref isLeftTransformedFromBitType, ref isRightTransformedFromBitType, ref leftTypeNode, ref rightTypeNode);

            ISCLNode node;
            // When the base check finds the operation in a reference section and returns the
            // offending node, warning sclc_21_58 is raised with that symbol's element type and
            // section. The method still returns false, so the comparison counts as failed although
            // only a warning was reported.
            if (IsOperationInReferenceSection(semanticManager, leftOperand, rightOperand, leftTypeNode, rightTypeNode, out node) && node != null)
            {
                ISymbol leftSymbolParam = node.Symbol;
                semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.sclc_21_58, expressionNode, operatorNode.DeepText,
                semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftSymbolParam).Name, leftSymbolParam.BasicInfo.Section);
                return false;
            }

            // CheckIsCompatible returns true when it has stopped on a failure, so true here
            // becomes false; otherwise the result is the isCompatible value it wrote back.
            if (CheckIsCompatible(operatorNode, expressionNode, leftOperand, rightOperand, semanticManager, ref isCompatible, isLeftTransformedFromBitType, isRightTransformedFromBitType, ref leftTypeNode, ref rightTypeNode, leftSymbol, rightSymbol, extendedTypeChecker))
    {
        return false;
    }
            return isCompatible;
        }

        /// <summary>
        /// Widens each side on its own. When the CPU is not AS200, the conversion mode is extended
        /// and a type node holds every ANY_BIT flag but is not BOOL, the node is replaced by the
        /// ANY_UNSIGNED_INT type of the same Size. For example, a bit type node of Size 2 becomes
        /// the unsigned integer node of Size 2 and its flag is set, while a BOOL operand, or any
        /// operand under AS200, keeps its node.
        /// </summary>
        private void CheckLeftAndRightTypeNodeTransformedFromBitType(ISemanticManager semanticManager, ref bool isLeftTransformedFromBitType, ref bool isRightTransformedFromBitType, ref SclTypeNode leftTypeNode, ref SclTypeNode rightTypeNode)
        {
            if (CheckLeftTypeNode(semanticManager, ref leftTypeNode))
            {
                isLeftTransformedFromBitType = true;
                leftTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, leftTypeNode.Size);
            }
            if (CheckRightTypeNode(semanticManager, ref rightTypeNode))
            {
                isRightTransformedFromBitType = true;
                rightTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, rightTypeNode.Size);
            }
        }

        /// <summary>
        /// Same four conditions as CheckLeftTypeNode, applied to the right node, which is only
        /// read.
        /// </summary>
        private bool CheckRightTypeNode(ISemanticManager semanticManager, ref SclTypeNode rightTypeNode)
        {
            return ((semanticManager.ParserOptions.CurrentCpu != TargetCpu.AS200) && ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && (rightTypeNode.SplType.TypeClass != TypeClass.Bool) && (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode));
        }

        /// <summary>
        /// The category test requires every ANY_BIT flag to be present, so a node that shares only
        /// some of those bits does not qualify for widening.
        /// </summary>
        private bool CheckLeftTypeNode(ISemanticManager semanticManager, ref SclTypeNode leftTypeNode)
        {
            return ((semanticManager.ParserOptions.CurrentCpu != TargetCpu.AS200) && ((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && (leftTypeNode.SplType.TypeClass != TypeClass.Bool) && (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode));
        }

        /// <summary>
        /// Runs the comparison rules in order and returns true as soon as one fails and has been
        /// reported, or false when the caller should accept isCompatible. Parameter-type operands
        /// are handled first, then the operation table, then the CPU and mode specific result type.
        /// Parameter assignment rules and the extended type check run only after a result type has
        /// been accepted.
        /// </summary>
        private bool CheckIsCompatible(
            ISCLNode operatorNode,
            ISCLExpression expressionNode,
            ISCLExpression leftOperand,
            ISCLExpression rightOperand,
            ISemanticManager semanticManager,
            ref bool isCompatible,
            bool isLeftTransformedFromBitType,
            bool isRightTransformedFromBitType,
            ref SclTypeNode leftTypeNode,
            ref SclTypeNode rightTypeNode,
            ISymbol leftSymbol,
            ISymbol rightSymbol,
            ExtendedTypeChecker extendedTypeChecker)
        {
            // Receives the isValid output of CheckValidParameterForComparison, not its return
            // value, so after that call it tells whether a parameter-type comparison was accepted.
            bool isParameterType = true;
            // Passed by ref to the table lookup, which may replace it with the matching entry of
            // BinaryOperationList.
            BinaryOperationNode binaryOperationNode = new BinaryOperationNode();
            // Set by the DB_ANY and NULL checks when they have already reported a specific
            // message, so the generic sclc_21_527 is not added on top.
            bool isErrorReported = false;


            // Entered only when both operands are parameter types and the pair was not accepted.
            // One case is a parameter operand with neither a symbol variable node nor a primary
            // expression, which returns true with isValid still false. A timer or counter pair of
            // equal IEC class returns true with isValid true and falls through.
            if (CheckValidParameterForComparison(semanticManager, leftOperand, rightOperand, leftTypeNode, rightTypeNode, ref isParameterType, operatorNode, expressionNode, ref isErrorReported) && !isParameterType)
            {
                // A specific message, such as the DB_ANY versus NULL error, may already be
                // reported; only when none was is the generic type mismatch added.
                if (!isErrorReported)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                        MessageId.sclc_21_527,
                        expressionNode,
                        operatorNode.DeepText,
                        (leftSymbol == null) ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftSymbol, leftTypeNode).Name,
                        (rightSymbol == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightSymbol, rightTypeNode).Name);
                }
                return true;
            }

            // ALARM_SD comparisons (two arrays of them, or an array with a single value) skip the
            // operation table entirely. Any other pair without a table entry goes to the fallback
            // checks below, while a pair with an entry continues to the result type.
            if (!IsValidComparisionForAlarmSdType(leftSymbol, rightSymbol, semanticManager.LegacyIdentInfoTypeTranslator) &&
                (GetBinaryOperationListNodeForComparisonOperation(semanticManager, leftOperand, rightOperand, leftTypeNode, rightTypeNode, ref binaryOperationNode, semanticManager.ParserOptions.CurrentCpu, operatorNode)) == false)
            {
                // Reset because the parameter check above may have set it; IsValidDbAnyComparison
                // sets it again if it reports its own message.
                isErrorReported = false;
                // True means no exception applies: neither the widened String/Char exemption nor a
                // valid DB_ANY, TypeOf DB or structure comparison, so the comparison fails here.
                if (CheckLeftAndRightOperand(operatorNode, expressionNode, leftOperand, rightOperand, semanticManager, isLeftTransformedFromBitType, isRightTransformedFromBitType, ref isErrorReported))
                {
                    if (isErrorReported == false)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(
                            MessageId.sclc_21_527,
                            expressionNode,
                            operatorNode.DeepText,
                            (leftSymbol == null) ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftSymbol, leftTypeNode).Name,
                            (rightSymbol == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightSymbol, rightTypeNode).Name);
                    }

                    return true;
                }
            }

            // set the resultant type once the check are successful
            isCompatible = SetResultantTypeOfCompOrArithExpression(semanticManager, leftTypeNode, rightTypeNode, expressionNode, isLeftTransformedFromBitType, isRightTransformedFromBitType);
            // A failed result type is reported here only while the IsErrorReported property is not
            // set; when it is set, isCompatible stays false, the block at the next step is skipped
            // and the comparison fails without a second message.
            if (CheckCompatibleAndErrorReported(isCompatible))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.sclc_21_527,
                    expressionNode,
                    operatorNode.DeepText,
                    (leftSymbol == null) ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftSymbol, leftTypeNode).Name,
                    (rightSymbol == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightSymbol, rightTypeNode).Name);
                return true;
            }

            // Only an accepted result type goes on to the parameter assignment rules and, when
            // both symbols are known, to the extended type check.
            if (isCompatible == true)
            {
                // Base-class rules for parameter operands; a violation is reported with the
                // generic sclc_21_527.
                if (CheckParameterAssignmentRules(semanticManager, leftOperand, rightOperand, leftSymbol, rightSymbol, leftTypeNode, rightTypeNode) == false)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                        MessageId.sclc_21_527,
                        expressionNode,
                        operatorNode.DeepText,
                        (leftSymbol == null) ? leftOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(leftSymbol, leftTypeNode).Name,
                        (rightSymbol == null) ? rightOperand.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(rightSymbol, rightTypeNode).Name);
                    return true;
                }

                // The extended check compares the full symbol types, so it runs only when both
                // operands resolved to symbols; a comparison involving a literal keeps the result
                // of the category checks.
                if (leftSymbol != null && rightSymbol != null)
                {
                    IPLLMessage message;
                    // The checker may supply its own message; when it supplies none, the fallback
                    // report names the translated extended types of both symbols.
                    isCompatible = extendedTypeChecker.ExtendedTypeCheck(out message);
                    if (!isCompatible)
                    {
                        if (message != null)
                        {
                            semanticManager.ErrorHandler.ReportErrorMessage(message, expressionNode);
                        }
                        else
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(
                                MessageId.sclc_21_527,
                                expressionNode,
                                operatorNode.DeepText,
                                semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftSymbol).Name,
                                semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightSymbol).Name);
                        }
                        return true;
                    }
                }
            }

            // No failure was reported; the caller returns the current isCompatible, which the
            // extended check may have left true.
            return false;
        }
        /// <summary>
        /// Decides whether a pair missing from the operation table is an error. A STRING/CHAR pair
        /// in either order is tolerated when at least one side was widened from a bit type; for
        /// example, a widened operand with a STRING left operand and a CHAR right operand returns
        /// false without the DB_ANY check being run. Any other pair is an error unless
        /// IsValidDbAnyComparison accepts it, and that check may report its own message through
        /// isErrorReported.
        /// </summary>
        private bool CheckLeftAndRightOperand(
            ISCLNode operatorNode,
            ISCLExpression expressionNode,
            ISCLExpression leftOperand,
            ISCLExpression rightOperand,
            ISemanticManager semanticManager,
            bool isLeftTransformedFromBitType,
            bool isRightTransformedFromBitType,
            ref bool isErrorReported)
        {
            return ((!(isLeftTransformedFromBitType | isRightTransformedFromBitType) ||
                       !(((leftOperand.SplType.TypeClass == TypeClass.String) && (rightOperand.SplType.TypeClass == TypeClass.Char)) ||
                       ((leftOperand.SplType.TypeClass == TypeClass.Char) && (rightOperand.SplType.TypeClass == TypeClass.String)))) &&
                       !IsValidDbAnyComparison(expressionNode, leftOperand, rightOperand, operatorNode, semanticManager, ref isErrorReported));
        }
        /// <summary>
        /// Accepts ALARM_SD comparisons by extended type class: array with array, or array with a
        /// single value in either order. Two single ALARM_SD values are not covered here and go
        /// through the operation table like any other pair.
        /// </summary>
        private bool IsValidComparisionForAlarmSdType(ISymbol leftSymbol, ISymbol rightSymbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            ISplType leftsymbolType = legacyIdentInfoTypeTranslator.TranslateExtendedType(leftSymbol);
            ISplType rightsymbolType = legacyIdentInfoTypeTranslator.TranslateExtendedType(rightSymbol);
            if ((leftsymbolType.TypeClass == TypeClass.ArrayOfAlarmSD && rightsymbolType.TypeClass == TypeClass.ArrayOfAlarmSD) ||
                 (leftsymbolType.TypeClass == TypeClass.ArrayOfAlarmSD && rightsymbolType.TypeClass == TypeClass.AlarmSD) ||
                 (leftsymbolType.TypeClass == TypeClass.AlarmSD && rightsymbolType.TypeClass == TypeClass.ArrayOfAlarmSD)
                )
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True when the result type check failed and IsErrorReported is not set, the one case in
        /// which CheckIsCompatible adds the generic message itself.
        /// </summary>
        private bool CheckCompatibleAndErrorReported(bool isCompatible)
        {
            return ((!isCompatible) && (!IsErrorReported));
        }

        /// <summary>
        /// This method will do semantics for comparison expression
        /// </summary>
        /// <param name="semanticManager">Current semantic manager</param>
        /// <param name="visitableNode">This node is IVisitable node</param>
        /// <param name="sclSyntaxInfoType">This node will spcify the current SCL syntax info type</param>
        /// <param name="operatorNodeType">Current operator node type</param>
        /// <returns>If Semantics are successfull return true</returns>
        protected virtual bool DoSemanticsForComparisonExpression(ISemanticManager semanticManager, IVisitable visitableNode, SCL_SYNTAXINFOTYPE sclSyntaxInfoType, SCLNodeType operatorNodeType)
        {
            // Both casts come from the same node; the ISCLNode view is used for error positions
            // and the ISCLExpression view for the tree walk and the result type.
            ISCLNode node = visitableNode as ISCLNode;
            ISCLExpression exprComparisionNode = visitableNode as ISCLExpression;
            ISCLNode operationNode = null;
            ISCLExpression leftOperand = null;
            ISCLExpression rightOperand = null;
            bool isDirty = true;

            // A node that is not an expression cannot hold a comparison; sclc_11_93 is reported at
            // the node and the semantics fail.
            if (exprComparisionNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_11_93, node);
                return isDirty = false;
            }

            // The operator is searched for among the siblings that follow the expression's first
            // child, matching the node type the caller passes in.
            operationNode = TreeTraveller.GetInstance.GetNextSiblingOf((exprComparisionNode).FirstChild, operatorNodeType);

            if (operationNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_11_93, node);
                return isDirty = false;
            }

            // The left operand is the nearest EXPRESSION sibling before the operator and the right
            // one the nearest after it. Both are also stored in LeftOperandNode and
            // RightOperandNode, which DoOutputInitializationChecks reads at the end. A missing
            // side is reported with sclc_11_93.
            this.LeftOperandNode = leftOperand = TreeTraveller.GetInstance.GetPreviousSiblingOf(operationNode, SCLNodeType.EXPRESSION) as Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression;

            if (leftOperand == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_11_93, node);
                return isDirty = false;
            }
            this.RightOperandNode = rightOperand = TreeTraveller.GetInstance.GetNextSiblingOf(operationNode, SCLNodeType.EXPRESSION) as Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression;

            if (rightOperand == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_11_93, node);
                return isDirty = false;
            }

            // Types any undefined operand from the other side and sets the expression type before
            // compatibility is checked; on failure it has already reported sclc_21_34, so the
            // method returns without a further message.
            isDirty = SetTypeForComparisonOperands(semanticManager, exprComparisionNode, leftOperand, rightOperand);

            if (isDirty == false)
            {
                return isDirty;
            }

            // Both operands must pass the address identifier check for comparison, arithmetic and
            // unary operations. The left one is checked first, and a failure reports sclc_21_85 at
            // that operand with the text argument shown.
            if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, leftOperand))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_85, leftOperand, "PQ/PA");
                return isDirty = false;
            }

            if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, rightOperand))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_85, rightOperand, "PQ/PA");
                return isDirty = false;
            }

            // Operands still typed Unknown after operand typing cannot be compared; sclc_21_34 is
            // reported at the whole node.
            if ((leftOperand.SplType.TypeClass == TypeClass.Unknown) || (rightOperand.SplType.TypeClass == TypeClass.Unknown))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_34, node);
                return false;
            }

            // The base class decides whether the compatibility check runs at all; when it does
            // not, isDirty keeps the true value from operand typing.
            if (IsProceedWithSemantics(semanticManager, leftOperand, rightOperand))
            {
                isDirty = CheckTypeCompatibilityForBinaryExpression(operationNode, exprComparisionNode, leftOperand, rightOperand, semanticManager, sclSyntaxInfoType);
            }

            // Runs on every path that gets past the operand checks, whether the compatibility
            // check ran, passed or failed, and uses the stored operand nodes.
            DoOutputInitializationChecks(this.LeftOperandNode, this.RightOperandNode, semanticManager);

            return isDirty;
        }

        /// <summary>
        /// This method will set the resultant type for PLUS_On_IEC_ON
        /// </summary>
        /// <param name="semanticManager">current semantic manager</param>
        /// <param name="expressionNode">This node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>Returns true if negative check is pass else fail the expression</returns>
        protected bool SetResultantTypeForPlusCpuOnIECOnModeNegativeChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode,
            bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            bool isCompatible = true;

            // The base class decides from the two widening flags whether a widened operand is
            // refused in this mode; a refusal ends the method before any category test.
            if (IsTheOperandTransformedFromBitTypeToUnSignedIntType(semanticManager, isLeftTransformedFromBitType, isRightTransformedFromBitType))
            {
                return isCompatible = false;
            }
            // Negative checks
            if (IsAnyBitAndAnyByteAlignedStringCombination(leftTypeNode, rightTypeNode))
            {
                // In this mode ANY_BIT against a byte aligned string is refused outright: the
                // singular Combination predicate ignores Size, unlike the IEC off checks, which
                // compare sizes.
                return isCompatible = false;
            }
            // (Any_int&Any_real): ANY_Real is Higher in the precedence chain
            else if (IsAnyNumericTimeAndAnySignedIntCombination(leftTypeNode, rightTypeNode))
            {
                // Numeric time against signed integer is likewise refused whatever the Sizes.
                return isCompatible = false;
            }
            else if (IsAnyIntAndAnyRealCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode, true) == false)
            {
                // isError is true here, so an integer operand whose Size is not smaller than the
                // real operand's fails instead of only raising a warning.
                return isCompatible = false;
            }
            else if (IsAnyUnsignedIntAndAnyByteAlignedStringCombinations(leftTypeNode, rightTypeNode) == false)
            {
                // An unsigned integer against a byte aligned string, and then against a word
                // aligned string, is accepted only when both Sizes are equal; an operand widened
                // from a bit type is checked here as an unsigned integer.
                return isCompatible = false;
            }
            else if (IsAnyUnsignedIntAndAnyWordAlignedStringCombinations(leftTypeNode, rightTypeNode) == false)
            {
                return isCompatible = false;
            }
            return isCompatible;
        }

        /// <summary>
        /// This method will set the resultant type for PLUS_On_IEC_ON
        /// </summary>
        /// <param name="semanticManager">This node is the Semantic manager</param>
        /// <param name="expressionNode">Node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>
        /// If Type Category is successfull return true
        /// </returns>
        protected bool SetResultantTypeForPlusCpuOnIECOnModeOverallChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode,
            bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            bool isCompatible = true;

           
            // Negative checks
            if (IsBoolAndBoolCombination(leftTypeNode, rightTypeNode) == false)
            {
                // A BOOL with BOOL pair is the only pair this first test refuses.
                return isCompatible = false;
            }
            else if (IsAnyBitAndAnyWordAlignedStringCombination(leftTypeNode, rightTypeNode))
            {
                // (Any_Bit&Any_StringRelatedToWordBoundary): Because the Any_StringRelatedToWordBoundary is the target for Any_Bit
                return isCompatible = false;
            }
            else if (!SetResultantTypeForPlusCpuOnIECOnModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode, isLeftTransformedFromBitType, isRightTransformedFromBitType)) //CPU Specific -- Negative Check
            {
                // The CPU specific negative checks run after the BOOL and word aligned string
                // tests, so those two refusals take effect first when several rules apply.
                return isCompatible = false;
            }

            // Reached only when every check has passed, so the comparison result type becomes the
            // common BOOL type; a refused pair leaves the expression type as it was.
            if (isCompatible)
            {
                expressionNode.SplType = semanticManager.CommonTypes.Bool;
            }

            return isCompatible;
        }

        /// <summary>
        /// This method will set the resultant type for CLASSIC_On_IEC_Off
        /// </summary>
        /// <param name="semanticManager">This node is the Semantic manager</param>
        /// <param name="expressionNode">This node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>Returns true if negative check is pass else fail the expression</returns>
        protected bool SetResultantTypeForClassicCpuOnIECOffModeNegativeChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Negative checks
            if (IsAnyBitAndAnyByteAlignedStringCombinations(leftTypeNode, rightTypeNode) == false)
            {
                // Unlike the IEC on modes, ANY_BIT with a byte aligned string is accepted here
                // when both Sizes are equal; for example, Sizes 2 and 2 pass and Sizes 2 and 4
                // fail.
                return isCompatible = false;
            }
            // (Any_int&Any_real): ANY_Real is Higher in the precedence chain
            else if (IsAnyNumericTimeAndAnySignedIntCombinations(leftTypeNode, rightTypeNode) == false)
            {
                // Numeric time with signed integer likewise passes only with equal Sizes.
                return isCompatible = false;
            }
            else if (IsAnyIntAndAnyRealCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode, true) == false)
            {
                // isError is true, so an integer at least as large as the real operand fails.
                return isCompatible = false;
            }
            return isCompatible;
        }

        /// <summary>
        /// This method will set the resultant type for CLASSIC_On_IEC_Off
        /// </summary>
        /// <param name="semanticManager">This node is the Semantic manager</param>
        /// <param name="expressionNode">This node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>Returns true if Semantics are sucessfull else return false</returns>
        protected bool SetResultantTypeForClassicCpuOnIECOffModeOverallChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Negative checks
            if (!SetResultantTypeForClassicCpuOnIECOffModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode)) //CPU Specific -- Negative Check
            {
                return isCompatible = false;
            }
            // Assumes only one of the operand is ANY_BIT, and the other operand is either of the two
            else if (IsAnyBitAndAnyBitCombination(leftTypeNode, rightTypeNode) == false)
            {
                // After the negative checks, two ANY_BIT operands are refused; the predicate is
                // virtual, so a derived class can change this rule.
                return isCompatible = false;
            }

            // Reached only when every check has passed; sets BOOL as the comparison result type.
            if (isCompatible)
            {
                expressionNode.SplType = semanticManager.CommonTypes.Bool;
            }
            return isCompatible;
        }

        /// <summary>
        /// This method will set the resultant type for CLASSIC_On_IEC_On
        /// </summary>
        /// <param name="semanticManager">This node is the Semantic manager</param>
        /// <param name="expressionNode">Node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>Returns true if negative check is pass else fail the expression</returns>
        protected bool SetResultantTypeForClassicCpuOnIECOnModeNegativeChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Negative checks
            if (IsAnyBitAndAnyByteAlignedStringCombination(leftTypeNode, rightTypeNode))
            {
                // Same order as the Classic IEC off checks but with the singular predicates, so
                // ANY_BIT with a byte aligned string and numeric time with signed integer are
                // refused whatever their Sizes.
                return isCompatible = false;
            }
            // (Any_int&Any_real): ANY_Real is Higher in the precedence chain
            else if (IsAnyNumericTimeAndAnySignedIntCombination(leftTypeNode, rightTypeNode))
            {
                return isCompatible = false;
            }
            else if (IsAnyIntAndAnyRealCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode, true) == false)
            {
                // isError is true here as well, so an integer at least as large as the real
                // operand fails.
                return isCompatible = false;
            }

            return isCompatible;
        }

        /// <summary>
        /// This method will set the resultant type for CLASSIC_ON_IEC_ON_OVERALL
        /// </summary>
        /// <param name="semanticManager">This node is the Semantic manager</param>
        /// <param name="expressionNode">Node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>Returns true if negative check is pass else fail the expression</returns>
        protected bool SetResultantTypeForClassicCpuOnIECOnModeOverallChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Negative checks
            if (!SetResultantTypeForClassicCpuOnIECOnModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode)) 
            {
                return isCompatible = false;
            }
            // Assumes only one of the operand is ANY_BIT, and the other operand is either of the two
            else if (IsAnyBitAndAnyBitCombination(leftTypeNode, rightTypeNode) == false)
            {
                // Two ANY_BIT operands are refused once the negative checks pass, as in the IEC
                // off variant.
                return isCompatible = false;
            }

            // Reached only when every check has passed; sets BOOL as the comparison result type.
            if (isCompatible)
            {
                expressionNode.SplType = semanticManager.CommonTypes.Bool;
            }
            return isCompatible;
        }

        /// <summary>
        /// This method will set the resultant type for PLUS_On_IEC_Off
        /// </summary>
        /// <param name="semanticManager">This node is the Semantic manager</param>
        /// <param name="expressionNode">Node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>Returns true if negative check is pass else fail the expression</returns>
        protected bool SetResultantTypeForPlusCpuOnIECOffModeNegativeChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Negative checks
            if (IsAnyBitAndAnyByteAlignedStringCombinations(leftTypeNode, rightTypeNode) == false)
            {
                // IEC off: bit with byte aligned string, and numeric time with signed integer, are
                // accepted only when their Sizes are equal.
                return isCompatible = false;
            }
            // (Any_int&Any_real): ANY_Real is Higher in the precedence chain
            else if (IsAnyNumericTimeAndAnySignedIntCombinations(leftTypeNode, rightTypeNode) == false)
            {
                return isCompatible = false;
            }
            else if (IsAnyIntAndAnyRealCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode, false) == false)
            {
                // Of the four negative check methods, only this one passes isError as false: an
                // integer at least as large as the real operand raises warning sclc_21_102 and the
                // checks continue.
                return isCompatible = false;
            }
            else if (IsAnyUnsignedIntAndAnyByteAlignedStringCombinations(leftTypeNode, rightTypeNode) == false)
            {
                // An unsigned integer with a byte aligned string, or with a word aligned string,
                // must match it in Size.
                return isCompatible = false;
            }
            else if (IsAnyUnsignedIntAndAnyWordAlignedStringCombinations(leftTypeNode, rightTypeNode) == false)
            {
                return isCompatible = false;
            }
            else if (IsAnyWordAlignedStringAndAnyByteAlignedStringCombination(leftTypeNode, rightTypeNode) == false)
            {
                // A word aligned string against a byte aligned string is refused in any Size and
                // in either order.
                return isCompatible = false;
            }
            return isCompatible;
        }

        /// <summary>
        /// This method will set the resultant type for PLUS_On_IEC_Off
        /// </summary>
        /// <param name="semanticManager">This node is the Semantic manager</param>
        /// <param name="expressionNode">Node is Expression</param>
        /// <param name="leftTypeNode">This node is left type node</param>
        /// <param name="rightTypeNode">This node is right type node</param>
        /// <returns>Returns true if negative check is pass else fail the expression</returns>
        protected bool SetResultantTypeForPlusCpuOnIECOffModeOverallChecks(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            if (IsBoolAndBoolCombination(leftTypeNode, rightTypeNode) == false)
            {
                return isCompatible = false;
            }
            else if (!SetResultantTypeForPlusCpuOnIECOffModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode)) //CPU Specific -- Negative Check
            {
                return isCompatible = false;
            }
            else if (IsAnyBitAndAnyWordAlignedStringCombinations(leftTypeNode, rightTypeNode) == false)
            {
                // After the negative checks, ANY_BIT against a word aligned string is accepted
                // only with equal Sizes, whereas the Plus IEC on variant refuses that pair
                // outright.
                return isCompatible = false;
            }

            // Reached only when every check has passed; sets BOOL as the comparison result type.
            if (isCompatible)
            {
                expressionNode.SplType = semanticManager.CommonTypes.Bool;
            }

            return isCompatible;
        }

        /// <summary>
        /// Checks parameter type operands (pointers, blocks, DB_ANY, timers/counters) for a comparison
        /// </summary>
        /// <returns>True if both operands are parameter types</returns>
        private bool CheckValidParameterForComparison(ISemanticManager semanticManager, ISCLExpression leftOperand, ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ref bool isValid, ISCLNode operatorNode, ISCLExpression expressionNode, ref bool isErrorReported)
        {
            // The return value tells whether both operands fall in the ANY_PARAMETER category,
            // which the Plus CPU rules below can clear; isValid is the separate verdict the caller
            // checks.
            bool isParameterType = false;
            bool isSymVarFound = false;
            // The verdict starts as rejected, so an early return inside the parameter branch
            // leaves the pair rejected.
            isValid = false;

            // An ANY operand against an ARRAY operand is reported with both type node names, and
            // the checks below still run on the same pair.
            if (CheckComparisionDataTypeAnyAndArray(ref leftTypeNode, ref rightTypeNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_527, expressionNode, operatorNode.DeepText, leftTypeNode.SplType.Name, rightTypeNode.SplType.Name);
            }

            // Two IEC typed operands of the same TypeClass are accepted at once, before the
            // parameter category test.
            if (CompareTimerCounters(leftOperand.SplType, rightOperand.SplType))
            {
                isValid = true;
                return true;
            }

            // Both type nodes must hold every ANY_PARAMETER flag; otherwise nothing below runs and
            // the method returns false, which the caller treats as not a parameter comparison.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter) &&
                ((rightTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter))
            {
                isParameterType = true;

                // The symbol variable node is preferred; without one, the first child of the
                // primary expression is used. An operand with neither ends the method with true
                // and isValid false, so the caller reports the mismatch.
                ISCLNode leftChildNode = TreeTraveller.GetInstance.GetSclSymVarNode(leftOperand, ref isSymVarFound, semanticManager.LegacyIdentInfoTypeTranslator);
                if (leftChildNode == null)
                {
                    ISCLExpression leftPrimaryExpression = TreeTraveller.GetInstance.GetPrimcExpression(leftOperand);
                    if (leftPrimaryExpression == null)
                    {
                        return true;
                    }
                    leftChildNode = ((ISCLNode)leftPrimaryExpression).FirstChild;
                }

                ISCLNode rightChildNode = TreeTraveller.GetInstance.GetSclSymVarNode(rightOperand, ref isSymVarFound, semanticManager.LegacyIdentInfoTypeTranslator);
                if (rightChildNode == null)
                {
                    ISCLExpression rightPrimaryExpression = TreeTraveller.GetInstance.GetPrimcExpression(rightOperand);
                    if (rightPrimaryExpression == null)
                    {
                        return true;
                    }
                    rightChildNode = ((ISCLNode)rightPrimaryExpression).FirstChild;
                }

                // Each parent is kept as an expression, or as null when the child's parent is not
                // an expression; the SCLSUB DB_ANY rule below relies on that null.
                ISCLExpression rightParent = rightChildNode.Parent as ISCLExpression;
                ISCLExpression leftParent = leftChildNode.Parent as ISCLExpression;
                ISCLBaseNode leftChildBaseNode = leftChildNode as ISCLBaseNode;
                ISCLBaseNode rightChildBaseNode = rightChildNode as ISCLBaseNode;

                // A NIL constant on either side makes the pair valid, and the NIL node then takes
                // its type from the parent expression of the other side's node when that type is
                // ANY or POINTER; the DB_ANY check that follows can still reverse the verdict.
                if (leftChildBaseNode.SI == SCL_SYNTAXINFOTYPE.SI_NIL || rightChildBaseNode.SI == SCL_SYNTAXINFOTYPE.SI_NIL)
                {
                    isValid = true;
                    CheckComparisionChilBaseNodeConstNil(semanticManager, rightParent, leftParent, leftChildBaseNode, rightChildBaseNode);
                }

                // May set isValid either way and can mark an error as reported; when none of its
                // rules apply, isValid keeps its current value.
                CheckValidParameterForDbAnyComparision(semanticManager, ref isValid, operatorNode, expressionNode, ref isErrorReported, leftChildNode, rightChildNode, rightParent, leftParent);

                // On a Plus CPU at language level 6 or higher, a pair that the Plus specific check
                // accepts is no longer treated as a parameter comparison. The caller then moves on
                // to the table lookup, where the same check returns true at once.
                if (IsValidPlusPLCSpecificCheck(semanticManager, leftOperand, rightOperand, leftTypeNode, rightTypeNode, operatorNode))
                {
                    isParameterType = false;
                }

                // The Plus CPU rule for comparing data blocks can also change isParameterType; it
                // applies from language level 5, one level lower than the check above.
                CheckDBOfSameType(semanticManager, leftChildNode, rightChildNode, ref isParameterType);
            }

            return isParameterType;
        }

        /// <summary>
        /// True only for two IEC typed operands of the same TypeClass; two IEC operands of
        /// different classes, or an IEC operand against one that is not IEC, return false.
        /// </summary>
        private bool CompareTimerCounters(ISplType leftOperandType, ISplType rightOperandType)
        {
            if (UtilityClass.GetInstance.IsIecType(leftOperandType) && UtilityClass.GetInstance.IsIecType(rightOperandType) && leftOperandType.TypeClass == rightOperandType.TypeClass)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gives a NIL operand the type of the non-NIL side; when both sides are NIL, neither
        /// condition holds and nothing changes.
        /// </summary>
        private void CheckComparisionChilBaseNodeConstNil(ISemanticManager semanticManager, ISCLExpression rightParent, ISCLExpression leftParent, ISCLBaseNode leftChildBaseNode, ISCLBaseNode rightChildBaseNode)
        {
            if (leftChildBaseNode.SI == SCL_SYNTAXINFOTYPE.SI_NIL && rightChildBaseNode.SI != SCL_SYNTAXINFOTYPE.SI_NIL)
            {
                SetTypeforNullConstants(semanticManager, rightParent.SplType, leftChildBaseNode);
            }

            if (leftChildBaseNode.SI != SCL_SYNTAXINFOTYPE.SI_NIL && rightChildBaseNode.SI == SCL_SYNTAXINFOTYPE.SI_NIL)
            {
                SetTypeforNullConstants(semanticManager, leftParent.SplType, rightChildBaseNode);
            }
        }

        /// <summary>
        /// Symmetric test for an ANY type node paired with an ARRAY type node; the ref parameters
        /// are only read.
        /// </summary>
        private bool CheckComparisionDataTypeAnyAndArray(ref SclTypeNode leftTypeNode, ref SclTypeNode rightTypeNode)
        {
            return ((leftTypeNode.SplType.TypeClass == TypeClass.Any) && (rightTypeNode.SplType.TypeClass == TypeClass.Array)) ||
                   ((leftTypeNode.SplType.TypeClass == TypeClass.Array) && (rightTypeNode.SplType.TypeClass == TypeClass.Any));
        }

        /// <summary>
        /// Requires language level 6 or higher and a Plus CPU before the shared Plus comparison
        /// helper is called; short-circuit evaluation means the helper is not reached for other
        /// targets.
        /// </summary>
        private bool IsValidPlusPLCSpecificCheck(ISemanticManager semanticManager, ISCLExpression leftOperand, ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ISCLNode operatorNode)
        {
            return (semanticManager.ParserOptions.CurrentLanguageLevel >= LanguageLevel.Level6) &&
                   UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu) &&
                   ExpressionComparisionPlus.GetInstance.IsValidPlusPLCSpecificCheck(leftOperand, rightOperand, leftTypeNode, rightTypeNode, operatorNode, semanticManager.LegacyIdentInfoTypeTranslator);
        }

        /// <summary>
        /// Applies the Plus CPU rule for comparing data blocks only from language level 5 and only
        /// on a Plus CPU; otherwise isParameterType is left unchanged.
        /// </summary>
        private void CheckDBOfSameType(ISemanticManager semanticManager, ISCLNode leftChildNode, ISCLNode rightChildNode, ref bool isParameterType)
        {
            if (semanticManager.ParserOptions.CurrentLanguageLevel < LanguageLevel.Level5)
            {
                return;
            }

            if (!UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                return;
            }

            ExpressionComparisionPlus.GetInstance.CheckDBOfSameType(leftChildNode, rightChildNode, ref isParameterType);
        }

        /// <summary>
        /// Works on the symbol types behind the operand nodes. An array type is replaced by its
        /// element type, and a DbAnyToStruct or DbAnyToUdt type by its base type; then the rules
        /// are tried in order and the first match decides. For example, an array of DB_ANY on one
        /// side and a DbAnyToUdt symbol whose base type is DB_ANY on the other reduce to DB_ANY and
        /// DB_ANY and are accepted.
        /// </summary>
        private void CheckValidParameterForDbAnyComparision(ISemanticManager semanticManager, ref bool isValid, ISCLNode operatorNode, ISCLExpression expressionNode, ref bool isErrorReported, ISCLNode leftChildNode, ISCLNode rightChildNode, ISCLExpression rightParent, ISCLExpression leftParent)
        {
            ISplType leftSymbolType = (leftChildNode != null) ? leftChildNode.Symbol?.TypeInfo?.Type : null;
            ISplType rightSymbolType = (rightChildNode != null) ? rightChildNode.Symbol?.TypeInfo?.Type : null;
            ISplArrayType leftArrayType = leftSymbolType as ISplArrayType;
            ISplArrayType rightArrayType = rightSymbolType as ISplArrayType;

            if (leftArrayType != null)
            {
                leftSymbolType = leftArrayType.ElementType;
            }
            ISplType leftBaseType = (leftSymbolType != null && (leftSymbolType.TypeClass == TypeClass.DbAnyToStruct || leftSymbolType.TypeClass == TypeClass.DbAnyToUdt)) ? leftSymbolType.BaseType : leftSymbolType;

            if (rightArrayType != null)
            {
                rightSymbolType = rightArrayType.ElementType;
            }
            ISplType rightBaseType = (rightSymbolType != null && (rightSymbolType.TypeClass == TypeClass.DbAnyToStruct || rightSymbolType.TypeClass == TypeClass.DbAnyToUdt)) ? rightSymbolType.BaseType : rightSymbolType;

            // NULL compared with a DB_ANY side is refused with its own message in either
            // direction; the test uses the unwrapped element type, not the mapped base type, but
            // also checks that type's own BaseType.
            if (!IsValidParameterForDBAnyAndNullComparison(semanticManager, operatorNode, expressionNode, leftChildNode, rightSymbolType) ||
                !IsValidParameterForDBAnyAndNullComparison(semanticManager, operatorNode, expressionNode, rightChildNode, leftSymbolType))
            {
                isValid = false;
                isErrorReported = true;
                return;
            }

            // Two DB_ANY base types are valid, as is a BlockDB with a DB_ANY just below; both
            // clear any earlier error flag.
            if (rightBaseType != null && rightBaseType.TypeClass == TypeClass.DbAny && leftBaseType != null && leftBaseType.TypeClass == TypeClass.DbAny)
            {
                isValid = true;
                isErrorReported = false;
                return;
            }

            if (CheckComparisionBlockDBAndDBAny(leftBaseType, rightBaseType))
            {
                isValid = true;
                isErrorReported = false;
                return;
            }

            // A MultiFB against DB_ANY is refused without a message of its own, so the caller adds
            // the generic sclc_21_527.
            if (CheckComparisionMultiFBAndDBAny(leftBaseType, rightBaseType))
            {
                isValid = false;
                isErrorReported = false;
                return;
            }

            // Last rule: an operand whose node is an SCLSUB below a DB_ANY typed expression may be
            // compared with a DB_ANY operand; when this does not apply either, isValid keeps its
            // previous value.
            if (CheckComparisionChilNodeClassTypeSCLSubDBAny(leftChildNode, rightChildNode, rightParent, leftParent, leftBaseType, rightBaseType, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                isValid = true;
                isErrorReported = false;
            }
        }

        /// <summary>
        /// Symmetric test for MultiFB on either side with DB_ANY on the other; a null type on
        /// either side never matches.
        /// </summary>
        private bool CheckComparisionMultiFBAndDBAny(ISplType leftSymbolType, ISplType rightSymbolType)
        {
            return (rightSymbolType != null) && (leftSymbolType != null) &&
                   ((leftSymbolType.TypeClass == TypeClass.MultiFB && rightSymbolType.TypeClass == TypeClass.DbAny) ||
                    (rightSymbolType.TypeClass == TypeClass.MultiFB && leftSymbolType.TypeClass == TypeClass.DbAny));
        }

        /// <summary>
        /// Symmetric test for a BlockDB with a DB_ANY in either order; a null type on either side
        /// never matches.
        /// </summary>
        private bool CheckComparisionBlockDBAndDBAny(ISplType leftSymbolType, ISplType rightSymbolType)
        {
            return (leftSymbolType != null) && (rightSymbolType != null) &&
                   ((leftSymbolType.TypeClass == TypeClass.BlockDB && rightSymbolType.TypeClass == TypeClass.DbAny) ||
                    (leftSymbolType.TypeClass == TypeClass.DbAny && rightSymbolType.TypeClass == TypeClass.BlockDB));
        }

        /// <summary>
        /// Each half applies only when that side's node has no expression parent, is an SCLSUB node
        /// and has a grandparent expression typed DB_ANY. The other side must then have a DB_ANY
        /// type, or a symbol whose element type is DB_ANY.
        /// </summary>
        private bool CheckComparisionChilNodeClassTypeSCLSubDBAny(ISCLNode leftChildNode, ISCLNode rightChildNode, ISCLExpression rightParent, ISCLExpression leftParent, ISplType leftSymbolType, ISplType rightSymbolType, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            return (rightParent == null &&
                    rightChildNode.ClassType == SCLNodeType.SCLSUB &&
                    ((ISCLExpression)rightChildNode.Parent.Parent).SplType.TypeClass == TypeClass.DbAny &&
                    leftSymbolType != null &&
                    (leftSymbolType.TypeClass == TypeClass.DbAny || legacyIdentInfoTypeTranslator.TranslateElementType(leftChildNode.Symbol).TypeClass == TypeClass.DbAny)) ||
                   (leftParent == null &&
                    leftChildNode.ClassType == SCLNodeType.SCLSUB &&
                    ((ISCLExpression)leftChildNode.Parent.Parent).SplType.TypeClass == TypeClass.DbAny &&
                    rightSymbolType != null &&
                    (rightSymbolType.TypeClass == TypeClass.DbAny || legacyIdentInfoTypeTranslator.TranslateElementType(rightChildNode.Symbol).TypeClass == TypeClass.DbAny));
        }

        /// <summary>
        /// Refuses a NIL node against a type that is DB_ANY or has DB_ANY as its base type,
        /// reporting that type name together with NULL; it is called once in each direction, so
        /// either side may be the NIL one.
        /// </summary>
        private bool IsValidParameterForDBAnyAndNullComparison(ISemanticManager semanticManager, ISCLNode operatorNode, ISCLExpression expressionNode, ISCLNode leftChildNode, ISplType rightsymbolType)
        {
            bool isDbAnyType = (rightsymbolType != null) &&
                               (rightsymbolType.TypeClass == TypeClass.DbAny || rightsymbolType.BaseType?.TypeClass == TypeClass.DbAny);

            if ((leftChildNode as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.SI_NIL && isDbAnyType)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_527, expressionNode, operatorNode.DeepText, rightsymbolType.Name, "NULL");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fallback acceptance for pairs missing from the operation table. For =, or for &lt;&gt;
        /// with an operand node found, it accepts DB_ANY against an integer constant or a DB
        /// number, and a TypeOf DB built-in call compared with a valid operand; after that, Plus
        /// CPU structure comparisons are tried. For example, a DB_ANY operand compared by = with a
        /// UINT operand that is not a specified const, whose symbol's constant value text is 10, is
        /// accepted.
        /// </summary>
        private bool IsValidDbAnyComparison(ISCLExpression expressionNode, ISCLExpression leftOperand, ISCLExpression rightOperand, ISCLNode operatorNode, ISemanticManager semanticManager, ref bool isErrorReported)
        {
            // Uses the identifier node if there is one, else the first child of the primary
            // expression; an operand with neither makes the whole check fail without trying the
            // structure rule.
            ISCLNode leftChildNode = TreeTraveller.GetInstance.GetIdentNode(leftOperand, semanticManager.LegacyIdentInfoTypeTranslator);
            if (leftChildNode == null)
            {
                ISCLExpression leftPrimaryExpression = TreeTraveller.GetInstance.GetPrimcExpression(leftOperand);
                if (leftPrimaryExpression == null)
                {
                    return false;
                }
                leftChildNode = ((ISCLNode)leftPrimaryExpression).FirstChild;
            }

            ISCLNode rightChildNode = TreeTraveller.GetInstance.GetIdentNode(rightOperand, semanticManager.LegacyIdentInfoTypeTranslator);
            if (rightChildNode == null)
            {
                ISCLExpression rightPrimaryExpression = TreeTraveller.GetInstance.GetPrimcExpression(rightOperand);
                if (rightPrimaryExpression == null)
                {
                    return false;
                }
                rightChildNode = ((ISCLNode)rightPrimaryExpression).FirstChild;
            }

            // Other comparison operators skip the DB_ANY and TypeOf DB rules but still reach the
            // structure comparison.
            if (CheckOperandNodeClassType(operatorNode, leftChildNode, rightChildNode))
            {
                ISymbol rightSymbol = (rightChildNode == null) ? null : rightChildNode.Symbol;
                ISymbol leftSymbol = (leftChildNode == null) ? null : leftChildNode.Symbol;

                // Tried in both directions, so the DB_ANY operand may stand on either side.
                if (CheckWhetherOperandIsIntType(leftOperand, rightOperand, rightSymbol) || CheckWhetherOperandIsIntType(rightOperand, leftOperand, leftSymbol))
                {
                    return true;
                }

                // Only a TypeOf DB comparison whose other operand passes the validity check is
                // accepted; a user constant on that side has already been reported.
                if (IsTypeOfDbComparison(leftSymbol, rightSymbol, semanticManager.LegacyIdentInfoTypeTranslator) &&
                    CheckTypeOfDBOperandValidtity(expressionNode, operatorNode, semanticManager, ref isErrorReported, leftSymbol, rightSymbol))
                {
                    return true;
                }
            }

            if (CompairingStructures(expressionNode, leftOperand, rightOperand, leftChildNode, rightChildNode, semanticManager, operatorNode, ref isErrorReported))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// = always qualifies, &lt;&gt; qualifies when at least one operand node is present, and no
        /// other operator qualifies.
        /// </summary>
        private bool CheckOperandNodeClassType(ISCLNode operatorNode, ISCLNode leftChildNode, ISCLNode rightChildNode)
        {
            return (operatorNode.ClassType == SCLNodeType.EQUAL) ||
                   (operatorNode.ClassType == SCLNodeType.NOT_EQUAL && (rightChildNode != null || leftChildNode != null));
        }

        /// <summary>
        /// Plus CPU only, from language level 6, as for the other Plus specific rules; the helper
        /// may report its own message through isErrorReported.
        /// </summary>
        private bool CompairingStructures(ISCLExpression expressionNode, ISCLExpression leftOperand, ISCLExpression rightOperand, ISCLNode leftChildNode, ISCLNode rightChildNode, ISemanticManager semanticManager, ISCLNode operatorNode, ref bool isErrorReported)
        {
            return (semanticManager.ParserOptions.CurrentLanguageLevel >= LanguageLevel.Level6) &&
                   UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu) &&
                   ExpressionComparisionPlus.GetInstance.CompairingStructures(expressionNode, leftOperand, rightOperand, leftChildNode, rightChildNode, semanticManager, operatorNode, ref isErrorReported);
        }

        /// <summary>
        /// Validates the operand compared with a TypeOf DB built-in call, trying the left symbol
        /// first. When the left one qualifies, the right one is not examined as a TypeOf DB call;
        /// when neither qualifies, the result is true.
        /// </summary>
        private bool CheckTypeOfDBOperandValidtity(ISCLExpression expressionNode, ISCLNode operatorNode, ISemanticManager semanticManager, ref bool isErrorReported, ISymbol leftSymbol, ISymbol rightSymbol)
        {
            if (SclTypes.BuildInFunction.Equals(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftSymbol)) &&
                semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftSymbol).TypeClass == TypeClass.TypeOfDb)
            {
                return IsValidTypeOfDbOperandComparison(expressionNode, operatorNode, semanticManager, ref isErrorReported, leftSymbol, rightSymbol);
            }

            if (SclTypes.BuildInFunction.Equals(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol)) &&
                semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol).TypeClass == TypeClass.TypeOfDb)
            {
                return IsValidTypeOfDbOperandComparison(expressionNode, operatorNode, semanticManager, ref isErrorReported, rightSymbol, leftSymbol);
            }

            return true;
        }

        /// <summary>
        /// A user constant compared with TypeOf DB is reported with the TypeOf DB element type and
        /// the constant's display name. Any other operand, including a null symbol, is judged by
        /// UtilityClass.IsValidTypeOfDbOperand.
        /// </summary>
        private bool IsValidTypeOfDbOperandComparison(ISCLExpression expressionNode, ISCLNode operatorNode, ISemanticManager semanticManager, ref bool isErrorReported, ISymbol typeOfDbSymbol, ISymbol compareNodeSymbol)
        {
            if (compareNodeSymbol != null && compareNodeSymbol.SymbolKind == SymbolKind.UserConstant)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.sclc_21_527,
                    expressionNode,
                    operatorNode.DeepText,
                    semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(typeOfDbSymbol).Name,
                    compareNodeSymbol.BasicInfo.DisplayName);
                isErrorReported = true;
                return false;
            }

            return UtilityClass.GetInstance.IsValidTypeOfDbOperand(compareNodeSymbol, semanticManager.LegacyIdentInfoTypeTranslator);
        }

        /// <summary>
        /// Null symbols never form a TypeOf DB comparison; otherwise either side must be a built-in
        /// function whose element type is TypeOfDb.
        /// </summary>
        private bool IsTypeOfDbComparison(ISymbol leftSymbol, ISymbol rightSymbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (leftSymbol == null || rightSymbol == null)
            {
                return false;
            }

            return (SclTypes.BuildInFunction.Equals(legacyIdentInfoTypeTranslator.TranslateType(leftSymbol)) &&
                    legacyIdentInfoTypeTranslator.TranslateElementType(leftSymbol).TypeClass == TypeClass.TypeOfDb) ||
                   (SclTypes.BuildInFunction.Equals(legacyIdentInfoTypeTranslator.TranslateType(rightSymbol)) &&
                    legacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol).TypeClass == TypeClass.TypeOfDb);
        }

        /// <summary>
        /// Only a DB_ANY left operand qualifies. The right one must be a DbNumber, or an INT or
        /// UINT that is not a specified const and whose symbol has constant value text that parses
        /// as an unsigned 64-bit number with any number style in the invariant culture. For
        /// example, value text 42 parses and passes, while null text or a negative number such as
        /// -5 does not.
        /// </summary>
        private bool CheckWhetherOperandIsIntType(ISCLExpression leftOperand, ISCLExpression rightOperand, ISymbol rightSymbol)
        {
            if (leftOperand.SplType.TypeClass == TypeClass.DbAny)
            {
                ulong constantValue;
                if (((rightOperand.SplType.TypeClass == TypeClass.UInt || rightOperand.SplType.TypeClass == TypeClass.Int) &&
                     !((ISCLNode)rightOperand).IsSpecifiedConst &&
                     rightSymbol != null &&
                     ulong.TryParse(rightSymbol.ConstantInfo?.ValueText, NumberStyles.Any, CultureInfo.InvariantCulture, out constantValue)) ||
                    rightOperand.SplType.TypeClass == TypeClass.DbNumber)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Turns a NIL node into the typed NIL for ANY or POINTER and gives its parent expression
        /// the same type; for any other type the node stays plain NIL and nothing is changed.
        /// </summary>
        private void SetTypeforNullConstants(ISemanticManager semanticManager, ISplType type, ISCLBaseNode siToBeModifiedForThisNode)
        {
            if (type.TypeClass == TypeClass.Any)
            {
                siToBeModifiedForThisNode.SI = SCL_SYNTAXINFOTYPE.SI_NIL_ANY;
                (((ISCLNode)siToBeModifiedForThisNode).Parent as ISCLExpression).SplType = type;
                return;
            }

            if (type.Equals(semanticManager.CommonTypes.Pointer))
            {
                siToBeModifiedForThisNode.SI = SCL_SYNTAXINFOTYPE.SI_NIL_POINTER;
                (((ISCLNode)siToBeModifiedForThisNode).Parent as ISCLExpression).SplType = type;
            }
        }

        /// <summary>
        /// An operand counts as undefined when it is an undefined type that is not an
        /// ISclSpecificType, or an ISclSpecificType with DataType UNDEF. Two undefined operands are
        /// typed together by the type system, and a single one is typed from the other side.
        /// Failure reports sclc_21_34 and returns false; success sets the result type and marks the
        /// expression as specified const.
        /// </summary>
        private bool SetTypeForComparisonOperands(ISemanticManager semanticManager, ISCLExpression exprComparisonNode, ISCLExpression leftOperand, ISCLExpression rightOperand)
        {
            bool isSuccess = false;
            ISclSpecificType leftSpecificType = leftOperand.SplType as ISclSpecificType;
            ISclSpecificType rightSpecificType = rightOperand.SplType as ISclSpecificType;

            bool isLeftUndefined = (UtilityClass.GetInstance.IsUndefType(leftOperand.SplType) && leftSpecificType == null) ||
                                   (leftSpecificType != null && leftSpecificType.DataType == DataType.UNDEF);
            bool isRightUndefined = (UtilityClass.GetInstance.IsUndefType(rightOperand.SplType) && rightSpecificType == null) ||
                                    (rightSpecificType != null && rightSpecificType.DataType == DataType.UNDEF);

            if (isLeftUndefined && isRightUndefined)
            {
                // Both operands are typed together as a comparison operation; a failure is
                // reported at the whole expression.
                if (!semanticManager.ParserTypeSystem.SetTypeForBothBinaryExpressionOperands(semanticManager, exprComparisonNode, leftOperand, rightOperand, true, Operation.Comparison))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_34, exprComparisonNode);
                    return isSuccess;
                }
            }
            else if (isLeftUndefined)
            {
                SclTypeNode rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(rightOperand.SplType);
                // The non-short-circuit | runs SetTypeForSingleBinaryExpressionOperand even when
                // the defined side is not valid for a bit or number constant; either failure is
                // reported at the undefined left operand.
                if (!TypeSystemUtil.GetInstance.IsValidTypeForBitNumConstant(rightTypeNode) | !SetTypeForSingleBinaryExpressionOperand(semanticManager, exprComparisonNode, rightOperand, leftOperand, Operation.Comparison))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_34, leftOperand);
                    return isSuccess;
                }
            }
            else if (isRightUndefined)
            {
                SclTypeNode leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftOperand.SplType);
                // Mirror of the left case with the roles swapped; a failure is reported at the
                // undefined right operand.
                if (!TypeSystemUtil.GetInstance.IsValidTypeForBitNumConstant(leftTypeNode) | !SetTypeForSingleBinaryExpressionOperand(semanticManager, exprComparisonNode, leftOperand, rightOperand, Operation.Comparison))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.sclc_21_34, rightOperand);
                    return isSuccess;
                }
            }

            // The expression gets the BOOL type unless both operands are specified constants, in
            // which case its type is left unchanged; either way the expression is then marked as
            // specified const before true is returned.
            if (!((ISCLNode)leftOperand).IsSpecifiedConst || !((ISCLNode)rightOperand).IsSpecifiedConst)
            {
                exprComparisonNode.SplType = semanticManager.CommonTypes.Bool;
            }

            ((ISCLNode)exprComparisonNode).IsSpecifiedConst = true;
            return isSuccess = true;
        }

        /// <summary>
        /// Plus CPU pairs accepted by the Plus specific check return true at once. A BOOL against a
        /// non-BOOL operand fails, and on AS200 or AS1200 two ANY_BCD_TIME operands fail. Otherwise
        /// the table entry is looked up, and a found pair is still refused if it involves ANY_REF
        /// without a NIL constant, or a NIL constant against a Multi_FB parameter.
        /// </summary>
        private bool GetBinaryOperationListNodeForComparisonOperation(ISemanticManager semanticManager, ISCLExpression leftOperand, ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ref BinaryOperationNode binaryOperationNode, TargetCpu targetCPU, ISCLNode operatorNode)
        {
            bool isFound = false;

            if (IsValidPlusPLCSpecificCheck(semanticManager, leftOperand, rightOperand, leftTypeNode, rightTypeNode, operatorNode))
            {
                return isFound = true;
            }

            TypeClass rightTypeClass = rightTypeNode.SplType.TypeClass;
            TypeClass leftTypeClass = leftTypeNode.SplType.TypeClass;

            if ((leftTypeClass == TypeClass.Bool && rightTypeClass != TypeClass.Bool) ||
                (rightTypeClass == TypeClass.Bool && leftTypeClass != TypeClass.Bool))
            {
                return isFound = false;
            }

            if (targetCPU == TargetCpu.AS200 || targetCPU == TargetCpu.AS1200)
            {
                if (((leftTypeNode.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime) &&
                    ((rightTypeNode.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime))
                {
                    return false;
                }
            }

            if (IsBinaryOperationListNodeExist(leftTypeNode.TypeCategory, rightTypeNode.TypeCategory))
            {
                // An entry matches when all of its left category flags are set in the left type
                // node and all of its right flags in the right node; for example, an entry for
                // ANY_INT on the left matches a left node whose mask holds ANY_INT plus further
                // flags. List.Find returns the first match in list order.
                binaryOperationNode = BinaryOperationList.Find(tNode =>
                    ((tNode.LeftOperandTypeCategory & leftTypeNode.TypeCategory) == tNode.LeftOperandTypeCategory) &&
                    ((tNode.RightOperandTypeCategory & rightTypeNode.TypeCategory) == tNode.RightOperandTypeCategory));
                isFound = true;
            }

            if (isFound)
            {
                // With an ANY_REF operand on either side, the pair is valid only when one side is
                // the NIL constant.
                if (((leftTypeNode.TypeCategory & TypeCategories.AnyRef) == TypeCategories.AnyRef) ||
                    ((rightTypeNode.TypeCategory & TypeCategories.AnyRef) == TypeCategories.AnyRef))
                {
                    isFound = IsNilConstant(leftOperand) || IsNilConstant(rightOperand);
                }
                else if (IsNilConstant(leftOperand))
                {
                    // NIL against a non-reference operand is valid unless that operand is an
                    // ANY_PARAMETER of type Multi_FB; NIL on both sides takes this branch, with
                    // the right operand as the one checked.
                    isFound = IsValidParameterForNilConstant(rightTypeNode, rightOperand);
                }
                else if (IsNilConstant(rightOperand))
                {
                    isFound = IsValidParameterForNilConstant(leftTypeNode, leftOperand);
                }
            }

            return isFound;
        }

        /// <summary>
        /// A NIL constant is a constant expression whose first child is an ISCLConst with NIL
        /// syntax info; any other constant returns false.
        /// </summary>
        private bool IsNilConstant(ISCLExpression operand)
        {
            if (((ISCLBaseNode)operand).SI == SCL_SYNTAXINFOTYPE.SI_CONSTANT)
            {
                ISCLConst constNode = ((ISCLNode)operand).FirstChild as ISCLConst;
                if (constNode != null && ((ISCLBaseNode)constNode).SI == SCL_SYNTAXINFOTYPE.SI_NIL)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Refuses only a Multi_FB operand in the ANY_PARAMETER category; every other operand
        /// accepts NIL.
        /// </summary>
        private bool IsValidParameterForNilConstant(SclTypeNode operandTypeNode, ISCLExpression operand)
        {
            if (((operandTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter) && operand.SplType.Equals(SclTypes.Multi_FB))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the combination of an ANY_INT and an ANY_REAL operand
        /// </summary>
        /// <param name="isError">True if a too large integer is an error, false if it is a warning</param>
        /// <returns>Returns true if the combination is valid</returns>
        protected bool IsAnyIntAndAnyRealCombination(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, bool isError)
        {
            // A pair that is not one integer and one real operand is accepted unchanged.
            bool isCompatible = true;

            if (IsOneAnyIntAndOtherAnyRealType(leftTypeNode, rightTypeNode))
            {
                SclTypeNode anyIntTypeNode;
                SclTypeNode anyRealTypeNode;
                // The base helper splits the pair into its integer and real nodes; when it returns
                // true, the pair is accepted without the Size test.
                if (IsLeftTypeNodeAnyInt(semanticManager, ref expressionNode, ref leftTypeNode, ref rightTypeNode, out anyIntTypeNode, out anyRealTypeNode))
                {
                    return true;
                }

                // Compares the integer Size with the real Size. For example, Sizes 4 and 4 fail
                // when isError is true, and raise warning sclc_21_102 but stay compatible when
                // isError is false, while Sizes 2 and 4 pass.
                if (anyIntTypeNode.Size >= anyRealTypeNode.Size)
                {
                    if (isError)
                    {
                        isCompatible = false;
                    }
                    else
                    {
                        semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.sclc_21_102, expressionNode);
                        isCompatible = true;
                    }
                }
            }

            return isCompatible;
        }

        /// <summary>
        /// Returns false if both operands are of type BOOL
        /// </summary>
        protected bool IsBoolAndBoolCombination(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            // Any other pair, including BOOL with a non-BOOL operand, returns true.
            return (leftTypeNode.SplType.TypeClass != TypeClass.Bool) || (rightTypeNode.SplType.TypeClass != TypeClass.Bool);
        }

        /// <summary>
        /// Returns false if an ANY_BIT and a byte aligned string operand differ in size
        /// </summary>
        protected bool IsAnyBitAndAnyByteAlignedStringCombinations(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // The bit operand is picked by its category, so the Size test works in either order;
            // for example, a bit node of Size 2 passes against a byte aligned string of Size 2 and
            // fails against one of Size 4. Pairs of other categories return true.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && ((rightTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)))
            {
                SclTypeNode bitTypeNode;
                SclTypeNode stringTypeNode;
                if ((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
                {
                    bitTypeNode = leftTypeNode;
                    stringTypeNode = rightTypeNode;
                }
                else
                {
                    bitTypeNode = rightTypeNode;
                    stringTypeNode = leftTypeNode;
                }

                isCompatible = bitTypeNode.Size == stringTypeNode.Size;
            }

            return isCompatible;
        }

        /// <summary>
        /// Returns false if an ANY_BIT and a word aligned string operand differ in size
        /// </summary>
        protected bool IsAnyBitAndAnyWordAlignedStringCombinations(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Same Size rule as the byte aligned variant, applied to word aligned strings; pairs
            // of other categories return true.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && ((rightTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)))
            {
                SclTypeNode bitTypeNode;
                SclTypeNode stringTypeNode;
                if ((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
                {
                    bitTypeNode = leftTypeNode;
                    stringTypeNode = rightTypeNode;
                }
                else
                {
                    bitTypeNode = rightTypeNode;
                    stringTypeNode = leftTypeNode;
                }

                isCompatible = bitTypeNode.Size == stringTypeNode.Size;
            }

            return isCompatible;
        }

        /// <summary>
        /// Returns false if both operands are of ANY_BIT
        /// </summary>
        protected virtual bool IsAnyBitAndAnyBitCombination(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Both nodes must hold every ANY_BIT flag to be refused; a pair with a single bit
            // operand passes.
            if (((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit))
            {
                isCompatible = false;
            }

            return isCompatible;
        }

        /// <summary>
        /// Returns false if an unsigned integer and a byte aligned string operand differ in size
        /// </summary>
        protected bool IsAnyUnsignedIntAndAnyByteAlignedStringCombinations(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // The Sizes must match in either order; for example, an unsigned integer of Size 2
            // passes against a byte aligned string of Size 2 and fails against one of Size 4.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)))
            {
                SclTypeNode unsignedIntTypeNode;
                SclTypeNode stringTypeNode;
                if ((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)
                {
                    unsignedIntTypeNode = leftTypeNode;
                    stringTypeNode = rightTypeNode;
                }
                else
                {
                    unsignedIntTypeNode = rightTypeNode;
                    stringTypeNode = leftTypeNode;
                }

                isCompatible = unsignedIntTypeNode.Size == stringTypeNode.Size;
            }

            return isCompatible;
        }

        /// <summary>
        /// Returns false if an unsigned integer and a word aligned string operand differ in size
        /// </summary>
        protected bool IsAnyUnsignedIntAndAnyWordAlignedStringCombinations(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Same Size rule applied to word aligned strings; pairs of other categories return
            // true.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)))
            {
                SclTypeNode unsignedIntTypeNode;
                SclTypeNode stringTypeNode;
                if ((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)
                {
                    unsignedIntTypeNode = leftTypeNode;
                    stringTypeNode = rightTypeNode;
                }
                else
                {
                    unsignedIntTypeNode = rightTypeNode;
                    stringTypeNode = leftTypeNode;
                }

                isCompatible = unsignedIntTypeNode.Size == stringTypeNode.Size;
            }

            return isCompatible;
        }

        /// <summary>
        /// Returns true if one operand is ANY_BIT and the other a byte aligned string
        /// </summary>
        protected bool IsAnyBitAndAnyByteAlignedStringCombination(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCombination = false;

            // Detects the pair in either order without comparing Size, for the modes that refuse
            // it outright.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && ((rightTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)))
            {
                isCombination = true;
            }

            return isCombination;
        }

        /// <summary>
        /// Returns true if one operand is ANY_BIT and the other a word aligned string
        /// </summary>
        protected bool IsAnyBitAndAnyWordAlignedStringCombination(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCombination = false;

            // Word aligned string counterpart, used by the Plus IEC on overall check to refuse the
            // pair outright.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit) && ((rightTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)))
            {
                isCombination = true;
            }

            return isCombination;
        }

        /// <summary>
        /// Returns false if a numeric time and a signed integer operand differ in size
        /// </summary>
        protected bool IsAnyNumericTimeAndAnySignedIntCombinations(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Compares the two Sizes directly, since the pair is already known to be one numeric
            // time and one signed integer.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime) && ((rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)))
            {
                isCompatible = leftTypeNode.Size == rightTypeNode.Size;
            }

            return isCompatible;
        }

        /// <summary>
        /// Returns true if one operand is a numeric time and the other a signed integer
        /// </summary>
        protected bool IsAnyNumericTimeAndAnySignedIntCombination(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCombination = false;

            // Size is ignored here; the IEC on negative checks use this to refuse the pair in any
            // Size.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime) && ((rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)))
            {
                isCombination = true;
            }

            return isCombination;
        }

        /// <summary>
        /// Returns false if one operand is a word aligned string and the other a byte aligned string
        /// </summary>
        protected bool IsAnyWordAlignedStringAndAnyByteAlignedStringCombination(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool isCompatible = true;

            // Refused in either order regardless of Size; in this class only the Plus IEC off
            // negative checks use it.
            if ((((leftTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString)) ||
                (((leftTypeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString) && ((rightTypeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString)))
            {
                return false;
            }

            return isCompatible;
        }
   }
}
