using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// This class is responsible to assign the leftvalue node value with rightvalue node value.
    /// </summary>
    /// <reqfiles>
    /// 1_DDTM_FS_SCL_V1.6_Compiler_v7.4
    /// </reqfiles>
    /// <traceability>
    /// 1_DDTM_FS_SCL_V1.6_Compiler_v7.4.doc -> 3.2.4.1 Statements
    /// </traceability>
    internal class StatementAssignmentUtility : Assignment
    {
        /// <summary>
        /// Initializes static members of the <see cref="StatementAssignmentUtility"/> class.
        /// </summary>
        static StatementAssignmentUtility()
        {
            GetInstance = new StatementAssignmentUtility();
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="StatementAssignmentUtility" /> class from being created.
        /// </summary>
        private StatementAssignmentUtility()
        {
        }

        /// <summary>
        /// Gets the get instance.
        /// </summary>
        /// <value>
        /// The get instance.
        /// </value>
        public static StatementAssignmentUtility GetInstance { get; }

        /// <summary>
        /// Checks the semantics for an assignment.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="leftvalueExpr">The leftvalue node.</param>
        /// <param name="rightvalueExpr">The rightvalue node.</param>
        /// <param name="assignStmt">The assignment statement.</param>
        /// <param name="assignOp">The assignment operator node.</param>
        /// <returns>
        /// A boolean value to determine whether a valid assignment on right side exists.
        /// </returns>
        /// <traceability>
        /// 1_DDTM_FS_SCL_V1.6_Compiler_v7.4.doc -> 
        /// 3.2.4.1.1 Semantic for Assignment with Symbolic Access  &
        /// 3.2.4.1.2 Semantic for Assignment with Absolute Access
        /// </traceability>
        public bool CheckSemanticsforStatementAssignment(ISemanticManager semanticManager, ISCLExpression leftvalueExpr, ISCLExpression rightvalueExpr, ISCLBaseNode assignStmt, ISCLNode assignOp)
        {
            MessageId messageId;
            // The left type is passed twice on purpose: the constant check compares the right
            // expression against the declared target type, with no separate expected type.
            bool isValidAssignment = IsValidConstantAssignment(semanticManager, leftvalueExpr.SplType, leftvalueExpr.SplType, rightvalueExpr, out messageId);

            if (!isValidAssignment)
            {
                // Report warning/error if any error or warning is raised in LHS or RHS.
                messageId = messageId == 0 ? MessageId.L_TYPE_MISMATCH : messageId;
                semanticManager.ErrorHandler.ReportSemanticError(messageId, assignStmt);
                return false;
            }

            /* Validity check of the right side's ident node: start */
            ISCLNode rigtNode = null;
            // The primary expression is only a probe. When it exists, the ident node found under
            // the right expression replaces it before the assignment validity check.
            var rightExpr = TreeTraveller.GetInstance.GetPrimdExpression(rightvalueExpr);
            rigtNode = rightExpr;
            if (rightExpr != null)
            {
                rigtNode = TreeTraveller.GetInstance.GetIdentNode(rightvalueExpr, semanticManager.LegacyIdentInfoTypeTranslator);
                // rigtNode is dereferenced for its Symbol here, so GetIdentNode must return a node
                // whenever a primary expression was found.
                if (!VariableUtil.GetInstance.IsValidAssignment(semanticManager, rigtNode as IVisitable, rigtNode as ISCLIdent, rigtNode.Symbol, false))
                {
                    return false;
                }
            }
            /* Validity check of the right side's ident node: end */

            ISCLNode leftVarNodeIdent = null;
            // The left ident node is resolved here only for the extended type checker further
            // down. ProcessLeftAndRightExprTypes resolves its own left ident.
            var leftExpr = TreeTraveller.GetInstance.GetPrimdExpression(leftvalueExpr);
            leftVarNodeIdent = leftExpr;
            if (leftExpr != null)
            {
                leftVarNodeIdent = TreeTraveller.GetInstance.GetIdentNode(leftvalueExpr, semanticManager.LegacyIdentInfoTypeTranslator);
            }

            ISCLIdent leftVarIdent = null;
            ISymbol leftSymbol = null;
            SclTypeNode leftTypeNode = default(SclTypeNode);
            SclTypeNode rightTypeNode = default(SclTypeNode);

            // Process LHS and RHS types 
            if (!ProcessLeftAndRightExprTypes(
                leftvalueExpr,
                rightvalueExpr,
                semanticManager,
                ref leftVarIdent,
                ref leftSymbol,
                ref leftTypeNode,
                ref rightTypeNode))
            {
                return false;
            }

            // Report warning/error if LHS is readonly
            BlockLogicError readOnlyError;
            // The read-only check must follow ProcessLeftAndRightExprTypes, because leftSymbol is
            // only filled in there.
            if (UtilityClass.GetInstance.IsReadOnly(leftSymbol, false, false, out readOnlyError))
            {
                semanticManager.ErrorHandler.ReportSemanticError(readOnlyError, assignStmt);
                return false;
            }

            ISymbol rightSymbol = null;
            GetRightIdentInfoIfAny(semanticManager, rightvalueExpr, out rightSymbol);
            // The uninitialized-output warning for the right side must be issued before the left
            // output is marked as initialized. Otherwise a statement such as "out := out" would
            // hide its own read of an uninitialized value.
            semanticManager.OutputInitializationStateChecker.CheckAndWarnForUnInitializedOutputVariable(rightvalueExpr, rightSymbol);

            // Updating status of output variable is set to initialized in assignment statements
            semanticManager.OutputInitializationStateChecker.InitializedOutputVariable(leftSymbol);

            // Specific checks for Assignment Statement: Report warning/error if any error/warning is raised for assignment validation checks.
            isValidAssignment = SpecificChecksForStatementAssignment(
                                                                    semanticManager,
                                                                    assignStmt,
                                                                    leftVarIdent,
                                                                    leftvalueExpr,
                                                                    rightvalueExpr,
                                                                    leftSymbol,
                                                                    rightSymbol,
                                                                    leftTypeNode,
                                                                    rightTypeNode);
            if (!isValidAssignment)
            {
                return false;
            }

            bool isWeakTyeCheckCandidate = false;
            KeyValuePair<ISCLExpression, ISCLExpression> leftRightTypeExpression = default(KeyValuePair<ISCLExpression, ISCLExpression>);
            bool isSafeConversionAbsoluteAddrBitSlice = false;

            // Type conversion checks run only when the right side has a specified or real
            // category, or when the target is Bool. Any other assignment skips straight to the
            // safe-conversion and extended checks below.
            if (IsSpecifiedOrRealCategory(rightvalueExpr, rightTypeNode) || leftvalueExpr.SplType.Equals(semanticManager.CommonTypes.Bool))
            {
                if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.EnableTypeConversion &&
                   semanticManager.ParserTypeSystem.IsUnaryPlusOrMinusInvalidForCurrentType(rightTypeNode.TypeCategory, rightvalueExpr))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                                                            MessageId.L_ARITHMETIC_EXPR_REQD_OR_UNARYOP_IS_INVALID_FOR_CURRENT_TYPE,
                                                                            assignOp,
                                                                            rightTypeNode.SplType.Name,
                                                                            leftTypeNode.SplType.Name);
                    return false;
                }

                if (!SpecificSemanticsForDBAssignment(
                                                        rightvalueExpr,
                                                        leftTypeNode,
                                                        rightTypeNode,
                                                        leftSymbol,
                                                        rightSymbol,
                                                        AssignmentType.StatementAssignment,
                                                        semanticManager.LegacyIdentInfoTypeTranslator))
                {
                    // A failed data block check is fatal only when the left symbol is a parameter
                    // variable. Any other left side continues into the data type validation.
                    if (leftSymbol.ParameterInfo?.IsVariable ?? false)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(
                                                                            MessageId.L_TYPE_MISMATCH,
                                                                            assignStmt);
                        return false;
                    }
                }

                /* An error message is raised 
                 * if right or left value of an assignment is any and the memory 
                 * area of the associated value is different */
                if (!DBAnyDBLoadMemoryCheck(semanticManager, rightvalueExpr, leftTypeNode, rightSymbol))
                {
                    return false;
                }
                IDataType dataType =
                          DataTypeFactory.GetDataTypeObject(leftTypeNode.SplType);
                // IsImplicitCheckRequired is set to true before IsValid runs, and it is read again
                // afterwards. IsValid may clear it to suppress the implicit conversion check that
                // follows.
                dataType.IsImplicitCheckRequired = true;
                dataType.AssignmentType = AssignmentType.StatementAssignment;
                dataType.SemanticManager = semanticManager;
                dataType.AssignmentNode = assignStmt;
                dataType.LeftNode = leftvalueExpr;
                dataType.RightExpression = rightvalueExpr;
                dataType.LeftSymbol = leftSymbol;
                dataType.RightSymbol = rightSymbol;
                dataType.LeftTypeNode = leftTypeNode;
                dataType.RightTypeNode = rightTypeNode;
                isValidAssignment = dataType.IsValid();
                if (!isValidAssignment)
                {
                    return false;
                }

                // Weak type check is performed in the expression if left and right absolute symbolic are not identical.
                if (IsACandidateForWeakTypeChecking(semanticManager, leftvalueExpr, rightvalueExpr, leftSymbol, rightSymbol, out leftRightTypeExpression))
                {
                    isWeakTyeCheckCandidate = true;
                }
                else if (dataType.IsImplicitCheckRequired && !leftTypeNode.SplType.Equals(rightTypeNode.SplType))
                {
                    // Strong type check is performed in the expression if left and right absolute symbolic are  identical.
                    // BUG_FIX 422680 to 422726 SclCheckAssignmentCompatibility = null) replcaed to FALSE
                    isValidAssignment = semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(
                                                                           leftSymbol,
                                                                           rightSymbol,
                                                                           leftTypeNode.SplType,
                                                                           rightTypeNode.SplType,
                                                                           AssignmentType.StatementAssignment,
                                                                           semanticManager.ParserOptions.CurrentTypeConversionMode,
                                                                           false,
                                                                           null);
                }

                // For TYPE_BIT_STRING, HRM MsgId=20 should be Warning.
                // So, we're manupulating the error messages.
                if (leftTypeNode.SplType.Equals(rightTypeNode.SplType))
                {
                    // Identical Any or DynAny types are still rejected when the right symbol is a
                    // parameter variable. Warnings already on the statement are removed first, so
                    // only the error remains.
                    if (rightTypeNode.SplType.TypeClass == TypeClass.DynAny || rightTypeNode.SplType.TypeClass == TypeClass.Any)
                    {
                        // rightSymbol is dereferenced without a null check, so this branch assumes
                        // an Any or DynAny right side always resolves to a symbol.
                        if (rightSymbol.ParameterInfo?.IsVariable ?? false)
                        {
                            if (assignStmt.HasSemanticWarning)
                            {
                                semanticManager.ErrorHandler.DeleteExistingMessages(assignStmt,
                                        MessageSeverity.SEVERITY_WARNING);
                            }

                            semanticManager.ErrorHandler.ReportSemanticError(
                                                                           MessageId.L_ARITHMETIC_EXPR_REQD_OR_UNARYOP_IS_INVALID_FOR_CURRENT_TYPE,
                                                                           assignStmt,
                                                                           rightTypeNode.SplType.Name,
                                                                           leftTypeNode.SplType.Name);
                            isValidAssignment = false;
                        }
                    }
                }
                if (!isValidAssignment)
                {
                    // This runs only after a failure. A real-type special case may turn the result
                    // back to valid; otherwise it replaces the existing warnings with an error.
                    CheckSemanticWarningAndSpecialChecksForReal(
                                                               semanticManager,
                                                               rightvalueExpr,
                                                               ref isValidAssignment,
                                                               assignStmt,
                                                               ref leftTypeNode,
                                                               ref rightTypeNode);
                }
            }
            // Safe conversion check is performed in the expression if left and right absolute symbolic are not identical.
            if (isWeakTyeCheckCandidate)
            {
                // For Safe conversion, we need type nodes of leftvalueExpr and rightvalueExpr.
                if (IsSpecifiedOrRealCategory(rightvalueExpr, rightTypeNode) || leftvalueExpr.SplType.Equals(semanticManager.CommonTypes.Bool))
                {
                    // From here on the type nodes describe the inner expressions returned by the
                    // weak type check, not the whole left and right sides.
                    leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftRightTypeExpression.Key.SplType);
                    rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftRightTypeExpression.Value.SplType);

                    isValidAssignment = IsSafeConversionForAbsoluteAddressingOrBitSlicing(
                                                                                         semanticManager,
                                                                                         assignStmt,
                                                                                         leftTypeNode,
                                                                                         rightTypeNode,
                                                                                         AssignmentType.StatementAssignment,
                                                                                         out isSafeConversionAbsoluteAddrBitSlice);
                }
            }
            else
            {
                // The classic-CPU and plus-CPU safe-conversion checks are used only when weak type
                // checking did not apply.
                CheckWarningSafeConversionClassicAndPlusCPU(
                                                           semanticManager,
                                                           rightvalueExpr,
                                                           ref isValidAssignment,
                                                           assignStmt,
                                                           ref leftTypeNode,
                                                           ref rightTypeNode,
                                                           rightSymbol,
                                                           ref isSafeConversionAbsoluteAddrBitSlice);
            }

            // Subrange right sides are left out of the extended type check, and so is any
            // assignment where either side has no symbol.
            if (isValidAssignment && leftSymbol != null && rightSymbol != null && rightTypeNode.SIType != SCL_SYNTAXINFOTYPE.SCL_CLIENT_SUBRANGE)
            {
                ExtendedTypeChecker extendedCheck = new AssignmentExtendedTypeChecker(
                                                                                     semanticManager,
                                                                                     leftSymbol,
                                                                                     rightSymbol,
                                                                                     leftvalueExpr.IsSpecifiedConst,
                                                                                     rightvalueExpr.IsSpecifiedConst,
                                                                                     leftVarNodeIdent,
                                                                                     rigtNode);

                IPLLMessage messageToReport;
                bool isExtendedTypeCompatible = extendedCheck.ExtendedTypeCheck(out messageToReport);
                if (!isExtendedTypeCompatible)
                {
                    // A complete message from the checker takes precedence. The id-based report is
                    // only a fallback, and it fills in the extended type names, right side first.
                    if (messageToReport != null)
                    {
                        semanticManager.ErrorHandler.ReportErrorMessage(messageToReport, assignStmt);
                    }
                    else if (extendedCheck.MessageId != null)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(
                                                                         extendedCheck.MessageId,
                                                                         assignStmt,
                                                                         extendedCheck.GetExtendedTypeforErrorReporting(rightSymbol, rightTypeNode).Name,
                                                                         extendedCheck.GetExtendedTypeforErrorReporting(leftSymbol, leftTypeNode).Name);
                    }

                    isValidAssignment = false;
                }
            }

            // FIX 313391 // If either left or Right expressions has an symbol reference with an array with Dynamic dimension types, it is not valid.
            if (isValidAssignment && leftSymbol != null && rightSymbol != null)
            {
                bool isLeftSymbolArrayWithDynDim = leftSymbol.TypeInfo.Type is ISplArrayType && ((ISplArrayType)leftSymbol.TypeInfo.Type).HasDynamicDimension;
                bool isRightArrayWithDynDim = rightSymbol.TypeInfo.Type is ISplArrayType && ((ISplArrayType)rightSymbol.TypeInfo.Type).HasDynamicDimension;
                // An array with a dynamic dimension is rejected only when the expression itself is
                // still of array type. An indexed element of such an array passes.
                if ((isLeftSymbolArrayWithDynDim && leftvalueExpr.SplType.TypeClass == TypeClass.Array)
                || (isRightArrayWithDynDim && rightvalueExpr.SplType.TypeClass == TypeClass.Array))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_CHK_COMPATIBILITY_CHK_ON_EXTD_TYPES, assignStmt);
                    return false;
                }
            }


            ////119001 - Report warning 111 to step back from clear warning-free status.
            if (isValidAssignment & isSafeConversionAbsoluteAddrBitSlice)
            {
                // This warning is added on top of a valid result, so a safe conversion through
                // absolute addressing or bit slicing never leaves the statement warning-free.
                semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.L_LEFT_OPERAND_TYPE_CONV_MAY_BE_MODIFIED, assignStmt);
            }

            return isValidAssignment;
        }

        /// <summary>
        /// Processes the left and right expr types.
        /// </summary>
        /// <param name="leftvalueExpr">The leftvalue expr.</param>
        /// <param name="rightvalueExpr">The rightvalue expr.</param>
        /// <param name="semanticManager">The semantic manager.</param>
        /// <param name="leftVarNodeIdent">The left var node ident.</param>
        /// <param name="leftSymbol">The left symbol.</param>
        /// <param name="leftTypeNode">The left type node.</param>
        /// <param name="rightTypeNode">The right type node.</param>
        /// <returns>
        ///   <c>true</c> if both expression types are valid, <c>false</c> otherwise.
        /// </returns>
        private bool ProcessLeftAndRightExprTypes(
           ISCLExpression leftvalueExpr,
           ISCLExpression rightvalueExpr,
           ISemanticManager semanticManager,
           ref ISCLIdent leftVarNodeIdent,
           ref ISymbol leftSymbol,
           ref SclTypeNode leftTypeNode,
           ref SclTypeNode rightTypeNode)
        {
            {
                bool isValidExpr = true;

                var rightSclType = (rightvalueExpr.SplType as ISclSpecificType);
                // An undefined type with no SCL-specific type, or an SCL type whose data type is
                // UBDData, cannot be assigned from. This error stops all further processing.
                if ((UtilityClass.GetInstance.IsUndefType(rightvalueExpr.SplType) && rightSclType == null)
                    || (rightSclType != null && rightSclType.DataType == DataType.UBDData))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_ILLEGAL_USE_OF_PROCPTR, rightvalueExpr);
                    return false;
                }

                leftVarNodeIdent = TreeTraveller.GetInstance.GetIdentNode(leftvalueExpr, semanticManager.LegacyIdentInfoTypeTranslator) as ISCLIdent;

                if (leftVarNodeIdent == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_EXPECTED_IDENT, leftvalueExpr);
                    return false;
                }

                // TryGetSymbol is expected to report its own error, so no message is issued here.
                if (!TryGetSymbol(semanticManager, leftVarNodeIdent, out leftSymbol))
                {
                    return false;
                }

                leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftvalueExpr.SplType);

                // The type node is built from the expression's type. Differing type classes mean
                // the expression's type could not be mapped, and this is reported as illegal use.
                if (leftTypeNode.SplType.TypeClass != leftvalueExpr.SplType.TypeClass)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_ILLEGAL_USE_OF_PROCPTR, leftvalueExpr);
                    return false;
                }

                // Check the constants and its ranges before proceeding.
                // The respective type is assigned to the identified constant node.
                if (rightvalueExpr.SplType.TypeClass == TypeClass.ConstantExpression
                    && !rightvalueExpr.IsSpecifiedConst)
                {
                    // An unspecified constant expression is given a concrete type, with Bool
                    // passed as the default, before the nil check and the right type node read its
                    // type.
                    TreeTraveller.GetInstance.IdentifyAllConstantNodeAndSetType(
                                                        semanticManager,
                                                        rightvalueExpr,
                                                        LegacyCommonTypesSupport.CommonTypes.Bool);
                }

                CheckForNilConstantAssignment(
                                             semanticManager,
                                             leftTypeNode,
                                             rightvalueExpr,
                                             leftSymbol);

                // The right type node is taken only after the constant nodes were typed above, so
                // it reflects the assigned constant type.
                rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(rightvalueExpr.SplType);

                if (rightTypeNode.SplType.TypeClass != rightvalueExpr.SplType.TypeClass)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_ILLEGAL_USE_OF_PROCPTR, rightvalueExpr);
                    // Unlike the earlier checks this does not return at once. The caller still
                    // receives false, after the nil constant check has already run.
                    isValidExpr = false;
                }

                return isValidExpr;
            }
        }

        /// <summary>
        /// Specifics checks for assignment statement.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="assignStmt">The statement node.</param>
        /// <param name="leftVarNodeIdent">The left variable node identifier.</param>
        /// <param name="leftValueExpr">The leftvalue node.</param>
        /// <param name="rightValueExpr">The rightvalue node.</param>
        /// <param name="leftSymbol">The left side symbol.</param>
        /// <param name="rightSymbol">The right side symbol.</param>
        /// <param name="leftTypeNode">The left side type node.</param>
        /// <param name="rightTypeNode">The right side type node.</param>
        /// <returns> A boolean result to specify whether specific checks are successfully passed.</returns>
        /// <traceability>
        ///   1_DDTM_FS_SCL_V1.6_Compiler_v7.4.doc -> 3.2.4.1.1 Semantic for Assignment with Symbolic Access  &
        ///   3.2.4.1.2 Semantic for Assignment with Absolute Access
        /// </traceability>
        private bool SpecificChecksForStatementAssignment(
                                                         ISemanticManager semanticManager,
                                                         ISCLNode assignStmt,
                                                         ISCLIdent leftVarNodeIdent,
                                                         ISCLExpression leftValueExpr,
                                                         ISCLExpression rightValueExpr,
                                                         ISymbol leftSymbol,
                                                         ISymbol rightSymbol,
                                                         SclTypeNode leftTypeNode,
                                                         SclTypeNode rightTypeNode)
        {
            // Line: 634: if (IsLvalueSubRoutineCall((SclNode)left_var_node) && !IsIndexedAddressIdentifierCall((SclNode)left_var_node, leftCompInfo.SymbolId))
            if (IsLvalueSubRoutineCall(leftVarNodeIdent) && !this.IsIndexedAddressIdentifierCall(leftVarNodeIdent, leftSymbol, semanticManager))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_ILLEGAL_USE_OF_PROCPTR, leftValueExpr);
                return false;
            }

            // Line: 638: else if (!IsLvalueInputParameter((SclNode)left_var_node, leftCompInfo, ParserTypeSystem))
            if (!IsLeftValueInputParameter(semanticManager, leftSymbol, leftValueExpr, assignStmt))
            {
                return false;
            }

            // Line: 641: else if (!IsLvalueThisObject(leftCompInfo))
            if (!IsLvalueThisObject(leftSymbol, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_TYPE_MISMATCH, assignStmt);
                return false;
            }

            // Line: 647: else if(!CheckValidAssignmentForPointerRemoteVariant(assignStmt, leftTypeNode, rightTypeNode, leftCompInfo, rightCompInfo, section))
            if (!this.CheckValidAssignmentForPointerRemoteVariant(semanticManager, assignStmt, leftTypeNode, rightTypeNode, leftSymbol, rightSymbol))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_TYPE_MISMATCH, assignStmt);
                return false;
            }

            // L_64382 Assignment with Symbolic Access for Any 
            // CheckExprForRightTypeAnyOrLeftTypeArray() checks for both left and right types 4th version
            if (!IsValidAssignmentForAnyDataType(semanticManager, leftSymbol.BasicInfo.Section, leftTypeNode, rightValueExpr))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_TYPE_MISMATCH, assignStmt);
                return false;
            }

            // Line: 653: else if (!IsValidAssignmentForComplexDataTypesInInOutSection(leftIdentInfo, leftTypeNode, semanticManager))

            // If 'left' is VAR_IN_OUT and type of 'left' is complex, type of 'right' should be exact same type.
            // this check has been added for DTD_DataStructureTypeRules, specifically chapters.
            // 5.1.4 (Assignment rules for data types which are structured internally)
            // 6.1.3.6 (In VAR_IN_OUT - Effective at the viewpoint of assignment check)
            // DTD_DataStructureTypeRules REV6.9
            if (!IsValidAssignmentForComplexDataTypesInInOutSection(semanticManager, leftSymbol, leftTypeNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_TYPE_MISMATCH, assignStmt);
                return false;
            }

            // The in/out complex-type rule is applied to the right symbol too, but only when the
            // right side resolved to a symbol.
            if (rightSymbol != null && !IsValidAssignmentForComplexDataTypesInInOutSection(semanticManager, rightSymbol, rightTypeNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_TYPE_MISMATCH, assignStmt);
                return false;
            }

            // Line: 658: else if (!IsValidAssignmentForIdentifierWithAddress(rightValueExpr, leftValueExpr, assignStmt, leftCompInfo))
            if (!VariableUtil.GetInstance.IsAddressIdentifierValidForAssignment(semanticManager, leftValueExpr, rightValueExpr))
            {
                return false;
            }
            // Line 661: else if (!IsValidStructuredDTLForAssignment(left_var_node, left_type, rhSideExpr, assignStmt, leftCompInfo))
            if (!ConstantDateTimeUtil.GetInstance.IsValidStructuredDTLForAssignment(leftValueExpr, leftSymbol, rightValueExpr, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_EXPECTED_CONSTANT, rightValueExpr);
                return false;
            }

            // alreadyReported is filled by the memory area check, but the combined condition below
            // still reports the type mismatch.
            BlockLogicError alreadyReported = 0;

            // Line 664: if (!IsValidMemoryAreaForAnyAssignment(left_value_expr, rightvalue_expr, leftCompInfo, semanticExpQueryStrategy, ref alreadyReported))
            if (!IsValidMemoryAreaForAnyAssignment(leftTypeNode, rightValueExpr, semanticManager, ref alreadyReported)

                // Line 668: if (!AreBothSideBlocksStandardOrOpt(leftCompInfo, rightCompInfo, section))
                || !IsValidArrayDbAssignment(leftSymbol, rightSymbol)

                // Line 674: if (!IsValidForPointerTypesToVariantAndAny(left_type, rhSideExpr, leftCompInfo))
                || !IsValidAssignmentForPointerTypesToVariantAndAny(leftTypeNode, rightValueExpr, semanticManager.
                    LegacyIdentInfoTypeTranslator)
                || !IsValidForGlobalAnyAssignment(leftTypeNode, rightValueExpr, semanticManager))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_TYPE_MISMATCH, assignStmt);
                return false;
            }

            // Fail-safe access only produces warnings, so it never changes the result and runs
            // last.
            if (UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                CheckFailsafeAccess(semanticManager, leftSymbol, leftValueExpr);
            }

            return true;
        }

        /// <summary>
        /// An array data block may not be assigned to another array data block. Only one side being
        /// an array data block is allowed. The left symbol must be non-null; the right may be null.
        /// </summary>
        private bool IsValidArrayDbAssignment(ISymbol leftIdentInfo, ISymbol rightIdentInfo)
        {
            if (UtilityClass.GetInstance.IsArrayDB(leftIdentInfo.TypeInfo.Type)
                && rightIdentInfo != null
                && UtilityClass.GetInstance.IsArrayDB(rightIdentInfo.TypeInfo.Type))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method is used to check whether the left side assignment is a routine call or not.
        /// It is used for checking whether it is an Invalid IO assignment.
        /// </summary>
        /// <param name="subNode">The expression node to be checked.</param>
        /// <returns> Returns a boolean value to depict left value is a routine call or not.</returns>
        private bool IsLvalueSubRoutineCall(ISCLIdent subNode)
        {
            // Check for any subroutine call with "Needs RExec=false" property on AS Programs.
            // Check for any subroutine call on global data block.
            return subNode.Parent.ClassType == SCLNodeType.SCL_SUB_CALL
                || subNode.Parent.ClassType == SCLNodeType.SCL_GLOBAL_DATABLOCK_LOCKINGVARIABLE;
        }

        /// <summary>
        /// This method is used to check for valid indexed address identifier calls.
        /// </summary>
        /// <param name="subNode">The expression node to be checked.</param>
        /// <param name="symbol">Symbol object associated with the expression node.</param>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <returns> A boolean result to specify whether its a valid indexed address identifier call.</returns>
        private bool IsIndexedAddressIdentifierCall(ISCLIdent subNode, ISymbol symbol, ISemanticManager semanticManager)
        {
            // Only a built-in direct function called as a standard function can qualify. Any other
            // parent chain returns false.
            if (subNode.Parent.ClassType == SCLNodeType.SCL_SUB_CALL
            && subNode.Parent.Parent.ClassType == SCLNodeType.SCL_STANDARDFUNCTIONCALL
            && SclTypes.BuildInDirectFunction.Equals(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol)))
            {
                StandardFunctionCategory funCategory = StandardFunctionCategory.None;
                // The display name is stripped of quotes and upper-cased with the invariant
                // culture before the table lookup. A single leading "%" is dropped, but only if
                // characters remain after it.
                string sName = symbol.BasicInfo.DisplayName.Trim(new[] { '\"' }).ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                if (sName.StartsWith("%") && sName.Length > 1)
                {
                    sName = sName.Substring(1);
                }

                var stdFunCall = new StandardFunctionCall();
                // The category table must be initialized for the current parser options before it
                // is queried.
                stdFunCall.CheckFunctionCategoryTableAndInitialize(semanticManager.ParserOptions);
                if (stdFunCall.FunNameToFunCategoryMapTable.TryGetValue(sName, out funCategory))
                {
                    // Identifer and its subrange assignment check.
                    if (funCategory == StandardFunctionCategory.AbsoluteIndexedAccessingFunction)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// This method validates the both left and right section types, if any right type is Any, DynAny or ArrayWithDynDims.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="leftIdentSection">The left symbol section. </param>
        /// <param name="leftTypeNode">The left side type node. </param>
        /// <param name="rightExpr">The right side expression.</param>
        /// <returns> A boolean result to specify whether its a valid data conditions for any data type.</returns>
        private bool IsValidAssignmentForAnyDataType(ISemanticManager semanticManager, Section leftIdentSection, SclTypeNode leftTypeNode, ISCLExpression rightExpr)
        {
            // The right type class is taken from the block being compiled, not from the right
            // expression. The expression's own symbol is consulted only in the Static branch.
            ISymbol rightIdentInfo = semanticManager.IdentCacheChecker.GetSelfBlock;
            /* QAC FIX 225243 */
            if (CheckLeftTypeNode(leftTypeNode.SplType))
            {
                // Line: 747:  Types of Static Area Var-VAR_IN_OUT are same as its ParamType-TYPE_ANY/TYPE_DYNAMIC_ANY/ArrayWithDynamicDims
                /*
                 * v5.0 doesn't allow any functions following checks are valid or not.
                 * */
                if (semanticManager.ParserOptions.CurrentCpu == 0 && isFunctionCallNode(rightExpr, semanticManager.LegacyIdentInfoTypeTranslator))
                {
                    return false;
                }

                TypeClass rightTypeClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightIdentInfo).TypeClass;
                ISCLNode rightNode = TreeTraveller.GetInstance.GetIdentNode(rightExpr, semanticManager.LegacyIdentInfoTypeTranslator);

                // Line: 778 - 781
                if (rightTypeClass == TypeClass.Any)
                {
                    // 784 - 785 1500 checking
                    if (leftIdentSection == Section.Static && semanticManager.ParserOptions.CurrentCpu == TargetCpu.AS1500)
                    {
                        // With no ident node on the right side, a Static target on this CPU is
                        // accepted.
                        if (rightNode == null)
                        {
                            return true;
                        }

                        ISymbol right_ident_info = rightNode.Symbol;
                        if (right_ident_info == null)
                        {
                            return false;
                        }

                        // A struct, or an array or elementary FB extended type, is accepted. Other
                        // symbols in InOut, BlockLocalStatic or Input sections are rejected, and
                        // the rest fall through to true.
                        if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(right_ident_info).TypeClass == TypeClass.Struct
                            || semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(right_ident_info).TypeClass == TypeClass.ArrayOrElementaryFBType)
                        {
                            return true;
                        }
                        else if (IsValidAssignment(right_ident_info))
                        {
                            return false;
                        }
                    }
                    else if (leftIdentSection == Section.BlockLocalStatic && semanticManager.ParserOptions.CurrentCpu == TargetCpu.AS1500 && !semanticManager.ParserOptions.OptimizedBlock)
                    {
                        return this.IsNotOptBlockComplexData(rightNode, semanticManager.LegacyIdentInfoTypeTranslator);
                    }

                    // To reduce cyclomatic complexity..
                    else if (CheckLeftIdenSection(leftIdentSection))
                    {
                        // Input and InOut targets cannot receive when the self block type is Any,
                        // except in the cases handled above.
                        return false;
                    }
                }
                else if (rightTypeClass == TypeClass.DynAny)
                {
                    // A DynAny self block can never be assigned to an InOut target.
                    if (leftIdentSection == Section.InOut)
                    {
                        return false;
                    }
                    else if (leftIdentSection == Section.BlockLocalStatic
                        && semanticManager.ParserOptions.CurrentCpu == TargetCpu.AS1500 && !semanticManager.ParserOptions.OptimizedBlock
                        && rightNode != null)
                    {
                        return this.IsNotOptBlockComplexData(rightNode, semanticManager.LegacyIdentInfoTypeTranslator);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// This method is used to check for assignment with real data type.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="rightvalueExpr">The right expression node.</param>
        /// <param name="isValidAssignment">A boolean value to determine whether valid assignment is performed.</param>
        /// <param name="assignStmt">The statement node.</param>
        /// <param name="leftTypeNode">The left side type node.</param>
        /// <param name="rightTypeNode">The right side expression type node.</param>
        private void CheckSemanticWarningAndSpecialChecksForReal(ISemanticManager semanticManager, ISCLExpression rightvalueExpr, ref bool isValidAssignment, ISCLBaseNode assignStmt, ref SclTypeNode leftTypeNode, ref SclTypeNode rightTypeNode)
        {
            // A successful real special case overrides the earlier failure and leaves any existing
            // warnings untouched.
            if (SpecialChecksForReal(leftTypeNode, rightTypeNode, rightvalueExpr))
            {
                isValidAssignment = true;
            }
            else
            {
                if (assignStmt.HasSemanticWarning)
                {
                    semanticManager.ErrorHandler.DeleteExistingMessages(assignStmt, MessageSeverity.SEVERITY_WARNING);
                }

                // Initialization assignments report the error on the right expression. Ordinary
                // statements report it on the whole statement.
                if (assignStmt.SI == SCL_SYNTAXINFOTYPE.SCL_INIT_ASSIGNMENT)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                                                    MessageId.L_ARITHMETIC_EXPR_REQD_OR_UNARYOP_IS_INVALID_FOR_CURRENT_TYPE,
                                                                    rightvalueExpr,
                                                                    rightTypeNode.SplType.Name,
                                                                    leftTypeNode.SplType.Name);
                }
                else
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                                                    MessageId.L_ARITHMETIC_EXPR_REQD_OR_UNARYOP_IS_INVALID_FOR_CURRENT_TYPE,
                                                                    assignStmt,
                                                                    rightTypeNode.SplType.Name,
                                                                    leftTypeNode.SplType.Name);
                }
            }
        }

        /// <summary>
        /// This method is used to check for assignment with classic PLC.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="rightvalueExpr">The right expression node.</param>
        /// <param name="isValidAssignment">A boolean value to determine whether valid assignment is performed.</param>
        /// <param name="assignStmt">The statement node.</param>
        /// <param name="leftTypeNode">The left side type node.</param>
        /// <param name="rightTypeNode">The right side expression type node.</param>
        /// <param name="rightSymbol">The right side Symbol.</param>
        /// <param name="isWarningReported">A field to determine whether warning is reported or not.</param>
        private void CheckWarningSafeConversionClassicAndPlusCPU(
                                                              ISemanticManager semanticManager,
                                                              ISCLExpression rightvalueExpr,
                                                              ref bool isValidAssignment,
                                                              ISCLBaseNode assignStmt,
                                                              ref SclTypeNode leftTypeNode,
                                                              ref SclTypeNode rightTypeNode,
                                                              ISymbol rightSymbol,
                                                              ref bool isWarningReported)
        {
            // The all-CPU safe-conversion check can only turn a valid result invalid. A failure
            // already recorded is never re-checked.
            if (isValidAssignment)
            {
                // To reduce cyclomatic complexity..
                { isValidAssignment = IsSafeConversionForAllCPUs(semanticManager, assignStmt, leftTypeNode, rightTypeNode, rightSymbol); }
            }

            // Classic and plus CPUs are mutually exclusive paths. Other CPUs get only the all-CPU
            // check, and isWarningReported keeps its incoming value.
            if (isValidAssignment && UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                IsSafeConversionClassicCPU(semanticManager, rightvalueExpr, leftTypeNode, rightTypeNode, out isWarningReported);
                return;
            }

            if (isValidAssignment && UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                IsSafeConversionPlusCPU(semanticManager, assignStmt, rightvalueExpr, leftTypeNode, rightTypeNode, out isWarningReported);
                return;
            }
        }

        /// <summary>
        /// Determines whether [is node this object] [the specified left sym].
        /// </summary>
        /// <param name="leftSymbol">The left sym.</param>
        /// <param name="legacyIdentInfoTypeTranslator">Symboltype info</param>
        /// <returns>
        ///   <c>true</c> if [is node this object] [the specified left id]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLvalueThisObject(ISymbol leftSymbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // Only a symbol that is a this-object reference with no section is rejected. A null
            // symbol, or any other type, is allowed.
            if (leftSymbol == null)
            {
                return true;
            }

            if (legacyIdentInfoTypeTranslator.TranslateType(leftSymbol).TypeClass != TypeClass.ThisObjectReference)
            {
                return true;
            }

            if (leftSymbol.BasicInfo.Section != Section.None)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This method validates the assignment for type Pointer, RemoteRef and Variant.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="assignStmtNode">The assignment statement node.</param>
        /// <param name="leftTypeNode">The left side type node. </param>
        /// <param name="rightTypeNode">The right side expression type node. </param>
        /// <param name="leftSymbol">The symbol associated with left expression. </param>
        /// <param name="rightSymbol">The symbol associated with the right expression. </param>
        /// <returns> A boolean result to specify whether valid assignment is performed. </returns>
        private bool CheckValidAssignmentForPointerRemoteVariant(
                                                               ISemanticManager semanticManager,
                                                               ISCLNode assignStmtNode,
                                                               SclTypeNode leftTypeNode,
                                                               SclTypeNode rightTypeNode,
                                                               ISymbol leftSymbol,
                                                               ISymbol rightSymbol)
        {
            // Line: 688: if (!IsValidForPointerOrRemote(leftTypeNode, assignStmt, rightTypeNode, leftCompInfo, rightCompInfo))
            if (!CheckNodeValidForPointerOrRemote(leftTypeNode))
            {
                return false;
            }

            // Line: 690: if (!(IsValidForVariant(leftTypeNode, assignStmt, rightTypeNode, leftCompInfo, rightCompInfo)))
            return CheckNodeValidForVariant(semanticManager, assignStmtNode, leftTypeNode, rightTypeNode, leftSymbol, rightSymbol);
        }

        /// <summary>
        /// This method is used to check for failsafe access of blocks.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="leftSymbol">The left side symbol obtained from expression.</param>
        /// <param name="leftValueExpr">The left side expression node.</param>
        private void CheckFailsafeAccess(ISemanticManager semanticManager, ISymbol leftSymbol, ISCLNode leftValueExpr)
        {
            // Fail-safe checks need a resolved left symbol. Without one, nothing is reported.
            if (leftSymbol == null)
            {
                return;
            }

            ISymbol leftVarIdent = leftSymbol;
            IIdent ident = leftVarIdent.CompileInfo.Ident;
            var selfBlock = semanticManager.IdentCacheChecker.GetSelfBlock;

            // Line: 712 - 715
            if (leftVarIdent.BasicInfo.IsFailsafe)
            {
                var selfBlockName = selfBlock.BasicInfo.DisplayName;
                var syntaxCheckExtensions = semanticManager.IdentCache.SyntaxCheckHelper.IdentSyntaxCheckExtensions.ToList();

                // Line: 717 - 726
                if (ident is IGlobalAccess && syntaxCheckExtensions.Any(t => t.GlobalAccessNotAllowed((IGlobalAccess)ident, true)))
                {
                    // Line: 727 - 728
                    ISymbol dataBlockSymbol = SymbolHelper.GetParentSymbol(leftVarIdent);
                    // When the parent data block cannot be resolved, the name falls back to "DB"
                    // followed by the current block's number, or 0 if it has none. For example,
                    // block 12 gives "DB12".
                    string dataBlockName = "DB" + (uint)(selfBlock.BlockInfo?.BlockNumber ?? 0);
                    if (dataBlockSymbol != null)
                    {
                        dataBlockName = dataBlockSymbol.BasicInfo.DisplayName;
                    }

                    semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.L_DB_FAILSAFE, leftValueExpr, dataBlockName, selfBlockName);
                }
                else if (ident is ISimpleAccess && syntaxCheckExtensions.Any(t => t.SimpleAccessNotAllowed((ISimpleAccess)ident, true)))
                {
                    semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.L_ACCESS_FAILSAFE_VAR, leftValueExpr, ident.Name, selfBlockName);
                }
                else if (ident is IDBBlock && syntaxCheckExtensions.Any(t => t.DbBlockNotAllowed((IDBBlock)ident, true)))
                {
                    semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.L_ACCESS_FAILSAFE_VAR, leftValueExpr, ident.Name, selfBlockName);
                }
            }
        }

        /// <summary>
        /// This method is used to validate right node for function calls.
        /// </summary>
        /// <param name="rightExpr">The right expression node.</param>
        /// <param name="legacyIdentInfoTypeTranslator">The compiler information.</param>
        /// <returns> A boolean value to depict valid right node for function calls.</returns>
        private bool isFunctionCallNode(ISCLExpression rightExpr, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightExpr != null)
            {
                // To reduce cyclomatic complexity..
                if (rightExpr.SI == SCL_SYNTAXINFOTYPE.SCL_EXPRESSION)
                {
                    // For a compound expression the search recurses into the first standard
                    // function call sibling. If there is none, the recursion receives null and
                    // returns false.
                    return isFunctionCallNode((ISCLExpression)rightExpr.FirstChild.GetNextSibOf(SCLNodeType.SCL_STANDARDFUNCTIONCALL), legacyIdentInfoTypeTranslator);
                }

                if (rightExpr.FirstChild != null)
                {
                    var subCall = rightExpr.FirstChild.GetNextSibOf(SCLNodeType.SCL_SUB_CALL);

                    // This method checks the build in direct function with the return value is of type Ptr or RemotePtr.
                    // For such functions the type checking are a bit different.
                    // This function returns the type of the direct function call.
                    if (subCall != null && !isBuildInDirectFunction(subCall, legacyIdentInfoTypeTranslator))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is build in direct function] [the specified SCL function call node node].
        /// </summary>
        /// <param name="sclFctCallnode">The SCL function call node node.</param>
        /// <param name="legacyIdentInfoTypeTranslator">Symboltype info</param>
        /// <returns>
        ///   <c>true</c> if [is build in direct function] [the specified SCL function call node node]; otherwise, <c>false</c>.
        /// </returns>
        private bool isBuildInDirectFunction(ISCLNode sclFctCallnode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // SCLMISRA: Only first child will be of type direct function
            if (sclFctCallnode.FirstChild != null)
            {
                ISCLNode identNode = sclFctCallnode.FirstChild.GetNextSibOf(SCLNodeType.SCL_SCLCATALOG_STANDARD_FUNCTIONNAME);
                if (identNode != null && identNode.Symbol != null &&
                    SclTypes.BuildInDirectFunction.Equals(legacyIdentInfoTypeTranslator.TranslateType(identNode.Symbol)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This method checks whether right identInfo data type is an user defined block or not.
        /// </summary>
        /// <param name="rightNode">The right node.</param>
        /// <param name="legacyIdentInfoTypeTranslator">symbol type info</param>
        /// <returns> A boolean value to depict the validity of right node with user defined block. </returns>
        private bool IsNotOptBlockComplexData(ISCLNode rightNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // eventhough there is a semantic error this function is called from below condition
            //// Since the right node can be null, this check is added.
            if (rightNode != null)
            {
                ISymbol rightIdentInfo = rightNode.Symbol;
                if (this.CheckRightIdentInfoDataTypeComparision(rightIdentInfo, legacyIdentInfoTypeTranslator))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This method checks whether the right identInfo is of Struct/UDT/DB/FB/InstDb/InstFB type.
        /// </summary>
        /// <param name="symbol">The symbol to be checked for Struct/UDT/DB/FB/InstDb/InstFB type.</param>
        /// <param name="legacyIdentInfoTypeTranslator">The translator used to retrieve the type from symbol.</param>
        /// <returns>A boolean result to specify whether its struct or ElementaryFB type.</returns>
        private bool CheckRightIdentInfoDataTypeComparision(ISymbol symbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            TypeClass symbolType = legacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass;
            return symbolType != TypeClass.Array &&
                symbolType != TypeClass.UserDefinedType &&
                symbolType != TypeClass.DataBlockOrHardwareIdentifierHI &&
                symbolType != TypeClass.GenericDataBlock &&
                symbolType != TypeClass.InstanceOfGenericDataBlock;
        }

        /// <summary>
        /// Checks the left type node.
        /// </summary>
        /// <param name="splType">Type of the SPL.</param>
        /// <returns>
        ///   <c>true</c> if the left type requires the further checks, <c>false</c> otherwise.
        /// </returns>
        private bool CheckLeftTypeNode(ISplType splType)
        {
            if (splType.TypeClass == TypeClass.Struct || splType.TypeClass == TypeClass.Pointer)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the type of the left iden section.
        /// </summary>
        /// <param name="leftIdentSection">Section of left identifier node</param>
        /// <returns>
        ///   <c>true</c> if the section is InOut or Input, <c>false</c> otherwise.
        /// </returns>
        private bool CheckLeftIdenSection(Section leftIdentSection)
        {
            if (leftIdentSection == Section.InOut || leftIdentSection == Section.Input)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This method validates the assignment operation based on the identInfo section.
        /// </summary>
        /// <param name="rightSymbol">The right symbol obtained from expression.</param>
        /// <returns> boolean result to represent whether assignment is valid or not. </returns>
        private bool IsValidAssignment(ISymbol rightSymbol)
        {
            Section rightIdentSection = rightSymbol.BasicInfo.Section;
            // This returns true when the right side lives in an InOut, BlockLocalStatic or Input
            // section. The caller treats true as a rejection.
            if (rightIdentSection == Section.InOut || rightIdentSection == Section.BlockLocalStatic || rightIdentSection == Section.Input)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the type of the node valid for pointer or remote.
        /// </summary>
        /// <param name="sclTypeNode">The SCL type node.</param>
        /// <returns>
        /// A Boolean to represent node valid for Pointer and Remote.
        /// </returns>
        /// <traceability>
        /// 1_DDTM_FS_SCL_V1.6_Compiler_v7.4.doc 
        /// 3.2.4.1.1, 3.2.4.1.2 -> Other section one after other
        /// </traceability>
        private bool CheckNodeValidForPointerOrRemote(SclTypeNode sclTypeNode)
        {
            // Pointer and remote reference targets can never be assigned directly.
            if (sclTypeNode.SplType.TypeClass == TypeClass.Pointer || sclTypeNode.SplType.TypeClass == TypeClass.RemoteReference)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the type of the node valid for variant.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="assignStmtNode">The assignment statement node.</param>
        /// <param name="leftTypeNode">The left side type node. </param>
        /// <param name="rightTypeNode">The right side expression type node. </param>
        /// <param name="leftSymbol">The symbol associated with left expression. </param>
        /// <param name="rightSymbol">The symbol associated with the right expression. </param>
        /// <returns>
        /// A boolean result to specify whether the node is valid for variant.
        /// </returns>
        /// <traceability>
        /// 1_DDTM_FS_SCL_V1.6_Compiler_v7.4.docm 
        /// 3.2.4.1.1 Semantic for Assignment with Symbolic Access Chapter.
        /// </traceability>
        private bool CheckNodeValidForVariant(ISemanticManager semanticManager, ISCLNode assignStmtNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ISymbol leftSymbol, ISymbol rightSymbol)
        {
            // The restrictions apply only to Variant targets. Any other left type class passes.
            return leftTypeNode.SplType.TypeClass != TypeClass.Variant || this.CheckNodesIdentInfoValidForVariant(semanticManager, assignStmtNode, rightTypeNode, leftSymbol, rightSymbol);
        }

        /// <summary>
        /// This method is used to verify whether the RHS is Function call.
        /// </summary>
        /// <param name="semanticManager">The sematic manager.</param>
        /// <param name="assignStmtNode">The assignment statement node to be verified.</param>
        /// <param name="rightTypeNode">The right expression type node.</param>
        /// <param name="leftSymbol">Symbol object associated with left expression.</param>
        /// <param name="rightSymbol">Symbol object associated with right expression.</param>
        /// <returns> Returns a boolean value to depict the validity of right function call. </returns>
        private bool CheckNodesIdentInfoValidForVariant(ISemanticManager semanticManager, ISCLNode assignStmtNode, SclTypeNode rightTypeNode, ISymbol leftSymbol, ISymbol rightSymbol)
        {
            ISplType right_ident_info_type = rightSymbol != null ? semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol) : semanticManager.CommonTypes.Undef;
            // A built-in function whose element type is Variant may be assigned to a Variant. If
            // there is no right symbol, the type is Undef and this branch is skipped.
            if (SclTypes.BuildInFunction.Equals(right_ident_info_type) && semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol).TypeClass == TypeClass.Variant)
            {
                return true;
            }

            if (rightTypeNode.SplType.TypeClass == TypeClass.ThisObject)
            {
                // A this-object value outside a Static left section is reported as restricted, yet
                // true is still returned, so the caller adds no type mismatch on top.
                if (leftSymbol == null || leftSymbol.BasicInfo.Section != Section.Static)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.L_ACCESS_TYPE_RESTRICTED, assignStmtNode);
                }

                return true;
            }

            return false;
        }
    }
}
