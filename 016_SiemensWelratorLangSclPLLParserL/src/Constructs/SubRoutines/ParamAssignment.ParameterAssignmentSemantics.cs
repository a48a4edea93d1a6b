/*
 * Validates one actual-to-formal parameter binding in a call and decides whether it is accepted.
 * DoParameterAssignmentSemantics first resolves the callee, caller and formal symbols. It then
 * runs a long chain of checks, and most rejections report an error through the semantic manager
 * before returning false. The method shares state with the Assignment base through fields: the
 * type nodes, RightExpression, the formal's conditions list and the weak-typing flag. Order
 * matters: the type nodes are computed through ref locals and stored in LeftTypeNode and
 * RightTypeNode before any helper or GetAssignmentFactory reads them. The private helpers are
 * predicates that combine static Assignment checks or check one formal condition each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using SclIdents = Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    partial class ParamAssignment : Statement.Assignment
    {
        /// <summary>
        /// Picks a data-type checker from the left type's SplType and copies the current assignment
        /// state into it: nodes, both symbol infos and both type nodes. It reads fields that
        /// DoParameterAssignmentSemantics sets, so it only sees this parameter's data once those
        /// are stored. IsImplicitCheckRequired starts true, and the caller may clear it.
        /// </summary>
        private IDataType GetAssignmentFactory(ISemanticManager semanticManager, ISCLSymPa formalParamNode, ISCLExpression actualParamExpr)
        {
            IDataType dataType = DataTypeFactory.GetDataTypeObject(LeftTypeNode.SplType);
            dataType.IsImplicitCheckRequired = true;
            dataType.AssignmentType = AssignmentType.ParameterAssignment;
            dataType.SemanticManager = semanticManager;
            dataType.AssignmentNode = ParamAssignNode;
            dataType.LeftNode = formalParamNode;
            dataType.RightExpression = actualParamExpr;
            dataType.LeftSymbol = GetLeftSymbolInfo();
            dataType.RightSymbol = GetRightSymbolInfo();
            dataType.LeftTypeNode = LeftTypeNode;
            dataType.RightTypeNode = RightTypeNode;
            return dataType;
        }

        /// <summary>
        /// Returns true when the actual parameter may be bound to the formal. It returns false at
        /// the first rejected check, usually after reporting an error or warning. A formal whose
        /// conditions include no_nstats_no_ntemps returns true early and skips every check that
        /// follows. isAllMultiTypeParametersProcessed goes to the type-processing utility and also
        /// guards the push onto the built-in return type stack.
        /// </summary>
        public bool DoParameterAssignmentSemantics(ISemanticManager semanticManager, ISCLBaseNode paramAssignNode, ISCLSymPa formalParamNode, ISCLExpression actualParamExpr, ISymbol formalParamSymbol, bool isAllMultiTypeParametersProcessed, ISplType formalParamType)
        {
            // These locals are filled through ref by ProcessFormalAndActualParameterTypes and
            // copied into the fields only after that call succeeds.
            SclTypeNode lefttypeNode = new SclTypeNode();
            SclTypeNode rightTypeNode = new SclTypeNode();
            // Reset on each call because the field is passed into later conversion checks, and an
            // earlier parameter's value would otherwise carry over.
            m_IsNotSupportedLossyImplicitConversion = false;
            ISymbol calleeSymbol = null; //param1, param2   This varriable defines for storing List_6_Byte type's Symbols. Both param1 and param2  will be of Type List_6_Byte 
            ISCLNode arrayVariableNode;
            bool isValid = true;
            var isClassicReported = false;
            // Stored before any check so that the base-class helpers and GetAssignmentFactory see
            // the node currently being checked.
            ParamAssignNode = paramAssignNode;

            // Callee info is cached and only resolved from the node when absent. If resolution
            // still yields null, the parameter is rejected here without reporting an error.
            if (GetCalleeIdentInfo() == null)
            {
                // call to corresponding SetCalleeSymbolInfo in Assignment
                SetCalleeIdentInfo(GetCalleeIdentInfo(paramAssignNode, semanticManager), semanticManager.LegacyIdentInfoTypeTranslator);
                if (GetCalleeIdentInfo() == null)
                    return false;
            }

            // For an IEC-typed callee, a callee symbol in the INPUT or OUTPUT section is rejected.
            // The error is attached to the parent of the callee sub-node, not to the parameter
            // node.
            if (UtilityClass.GetInstance.IsIecType(m_CalleeIdentInfoType.TypeClass))
            {
                if (m_CalleeSymbol.BasicInfo.Section == Section.INPUT
                    || m_CalleeSymbol.BasicInfo.Section == Section.OUTPUT
                    )
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_ERR_2201203, m_calleeSubNode.Parent);
                    return false;
                }
            }

            // call to corresponding SetCallerSymbolInfo in Assignment
            SetCallerIdentInfo(semanticManager.IdentCacheChecker.GetSelfBlock, semanticManager.LegacyIdentInfoTypeTranslator);

            // call to corresponding SetLeftSymbolInfo in  current Assignment
            SetLeftSymbolInfo(formalParamSymbol, semanticManager.LegacyIdentInfoTypeTranslator);

            //Extracting conditions (any_Allowed_NotAllowed, Others_NotAllowed)
            m_FormalIdentConditions = GetLeftSymbolInfo().ParameterInfo?.Conditions;

            //Process assignment and conditional checking for variant and formal parameters 
            ProcessIdentConditions(semanticManager, actualParamExpr);

            // CallerForm -> null, if ntemps_nstats is false in identCacheChecker for an formal parameter
            if (m_FormalIdentConditions != null && m_FormalIdentConditions.Contains(DataTypeConditions.no_nstats_no_ntemps))
            {
                // Accepts the parameter without setting RightExpression or running any type, range
                // or access check.
                return true;
            }
            // Read later by GetArrayVariableNode and by the first-child lookup before the extended
            // type check.
            RightExpression = actualParamExpr;

            // Actual Parm -> This condition identifies all constant nodes in the expression 
            if (actualParamExpr.SplType.TypeClass == TypeClass.TC_BOOL
                && !((ISCLNode)actualParamExpr).IsSpecifiedConst)
            {
                // Retypes constant nodes inside a BOOL expression as Bool, unless the whole
                // expression is itself a specified constant.
                TreeTraveller.GetInstance.IdentifyAllConstantNodeAndSetType(semanticManager, actualParamExpr, LegacyCommonTypesSupport.CommonTypes.Bool);
            }

            // identNode is null when the actual parameter has no identifier node. In that case the
            // access check below is skipped, and the null is passed on to the extended type
            // checker.
            ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator);

            if (identNode != null
                && (TreeTraveller.GetInstance.GetPrimdExpression(actualParamExpr) != null)
                && paramAssignNode.SI != SCL_SYNTAXINFOTYPE.PARAM_INPUT)
            {
                // Output bindings are checked as readable; any other non-input binding kind is
                // checked with isReadable false.
                bool isReadable = paramAssignNode.SI == SCL_SYNTAXINFOTYPE.PARAM_OUTPUT;

                if (!VariableUtil.GetInstance.IsValidAssignment(semanticManager, identNode as IVisitable, identNode as ISCLIdent, identNode.Symbol, isReadable))
                    return false;
            }

            // The constant range check needs all of the following: a non-input binding, a formal
            // type eligible for IEC constant validation, zero-conversion mode, a first child that
            // is an SCLConst, and an expression that is not a specified constant.
            if (paramAssignNode.SI != SCL_SYNTAXINFOTYPE.PARAM_INPUT)
            {
                ISplType type = formalParamSymbol.TypeInfo.Type;

                if (ConstantRangeValidator.IsValidTypeForConstantValidationInIecMode(type.TypeClass))
                {

                    SCLConst constValue = actualParamExpr.FirstChild as SCLConst;
                    if (constValue != null && semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ZERO_CONVERSION)
                    {
                        bool isWithinRange;
                        // The accept-or-reject decision comes from IsConstValueOutOfRange on the
                        // returned ident info, evaluated against the formal's type.
                        var constIdentInfo = semanticManager.IdentCacheChecker.GetConstIdentInfo(constValue, new[] { type }, out isWithinRange, false);

                        if (!actualParamExpr.IsSpecifiedConst && ConstantRangeValidator.IsConstValueOutOfRange(type.TypeClass, constIdentInfo))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_E_ATTEMPT_TO_ASSIGN_CONST_TO_VAR_OF_IEC_TYPE, actualParamExpr);
                            return false;
                        }
                    }
                }
            }
            // Computes the left and right type nodes into the ref locals. A false result ends the
            // method.
            if (false == ParamAssignmentUtility.GetInstance.ProcessFormalAndActualParameterTypes(formalParamNode, actualParamExpr, formalParamSymbol, semanticManager, isAllMultiTypeParametersProcessed, formalParamType,
                GetLeftSymbolInfo(), GetCalleeIdentInfo(), m_StandardFunctionCall, m_FormalIdentConditions, m_IsNotSupportedLossyImplicitConversion, ref lefttypeNode, ref rightTypeNode))
            {
                return false;
            }

            // This code identifies the Right expression's symbol info used in assignments is quite complex hence this call is inevitable
            // Check how the identifier variable(identNode) that is passed as parameter is arrived from FD_Assignment
            Statement.Assignment.GetRightIdentInfoIfAny(semanticManager, actualParamExpr, out calleeSymbol);
            // calleeSymbol now holds the right-hand (actual) symbol and can be null; later checks
            // that use it test for null first.
            SetRightSymbolInfo(calleeSymbol, semanticManager.LegacyIdentInfoTypeTranslator);

            // From here on, every helper reads these fields, so they must hold this parameter's
            // types before the checks below run.
            LeftTypeNode = lefttypeNode;
            RightTypeNode = rightTypeNode;

            // Built once and reused both for naming types in error messages and for the final
            // ExtendedTypeCheck.
            ExtendedTypeChecker extendedTypeChecker = new AssignmentExtendedTypeChecker(semanticManager, formalParamSymbol, calleeSymbol, formalParamSymbol.ConstantInfo?.IsSpecifiedConst ?? false, actualParamExpr.IsSpecifiedConst, formalParamNode, identNode);
            extendedTypeChecker.SetAssignmentTypeForClassicAlarmExtendedTypeCheck(AssignmentType.ParameterAssignment);

            // If the memory checks leave this value unchanged, the general STP_ERR_1200100 is
            // reported; otherwise the specific block-logic error they set is reported.
            var blockLogicError = BlockLogicError.BLR_INVALID_CONSTANT_RANGE;    // the default mode

            // Returns true when any of four memory and pointer checks fails. Evaluation
            // short-circuits, so only the first failing check can change blockLogicError.
            if (CheckConditionAnyAssignmentClassicMemory(semanticManager, actualParamExpr, ref blockLogicError))
            {
                if (blockLogicError == BlockLogicError.BLR_INVALID_CONSTANT_RANGE)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_ERR_1200100, paramAssignNode);
                }
                else
                {
                    semanticManager.ErrorHandler.ReportSemanticError(blockLogicError, paramAssignNode);
                }
                return false;
            }

            if (!IsValidPointerAssignment(semanticManager, actualParamExpr, calleeSymbol, formalParamSymbol))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_ERR_2201262, paramAssignNode);
                return false;
            }

            // unary plus use this one
            var typeConversionMode = semanticManager.ParserOptions.CurrentTypeConversionMode;

            // Applies only in zero-conversion mode, where the parser type system judges unary plus
            // or minus against the right type category.
            if (typeConversionMode == TypeConversionMode.ZERO_CONVERSION && semanticManager.ParserTypeSystem.IsUnaryPlusOrMinusInvalidForCurrentType(RightTypeNode.TypeCategory, actualParamExpr))
            {
                var rightExtendedType = extendedTypeChecker.GetExtendedTypeforErrorReporting(GetRightSymbolInfo(), RightTypeNode);

                // For engg customers reporting type name from declaration and not structural type when UDT or struct.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_ERR_2201020, paramAssignNode,
                    ((GetRightSymbolInfo() != null) ? rightExtendedType.Name
                    : RightTypeNode.SplType.Name), extendedTypeChecker.GetExtendedTypeforErrorReporting(GetLeftSymbolInfo(), LeftTypeNode).Name);
                return false;
            }

            //Check for Right Hand Data Block Access
            if (!Statement.Assignment.SpecificSemanticsForDBAssignment(actualParamExpr, LeftTypeNode, RightTypeNode, GetLeftSymbolInfo(), GetRightSymbolInfo(), AssignmentType.ParameterAssignment, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_ERR_1200100, paramAssignNode);
                return false;
            }

            //Check for the right hand absolute address i.e Input output areas and symbolic pointer
            if (!Statement.Assignment.DBAnyDBLoadMemoryCheck(semanticManager, actualParamExpr, LeftTypeNode, GetRightSymbolInfo()))
                return false;

            // The same result feeds IsReadOnly and the later read-only check, so a symbol already
            // handled by the accessibility check is not reported twice.
            bool isAccessibilityChecked = CheckAccessibilityCondition();

            if (!IsReadOnly(semanticManager, isAccessibilityChecked))
                return false;

            KeyValuePair<ISCLExpression, ISCLExpression> typePair;

            //CheckWeakImplicitConversion
            m_IsCandidateForWeakTypeChecking = Statement.Assignment.IsACandidateForWeakTypeChecking(semanticManager, null, actualParamExpr, GetLeftSymbolInfo(), GetRightSymbolInfo(), out typePair);  // defined in Assignment.cs

            // Uses the RightExpression field set earlier, which is the same actual parameter
            // expression.
            arrayVariableNode = TreeTraveller.GetInstance.GetArrayVariableNode(RightExpression);

            var rightVarNode = arrayVariableNode as ISCLIdent;
            bool isDynamicArrayToArray = false;

            // CallForm: MOVE DynamicArray to Array
            if (GetLeftSymbolInfo() != null && GetRightSymbolInfo() != null)
            {
                // When both symbol infos exist, CheckDynamicArray decides, and a false result ends
                // the method. When either is missing, the check is skipped and the flag stays
                // false.
                isDynamicArrayToArray = CheckDynamicArray(semanticManager, GetLeftSymbolInfo(), GetRightSymbolInfo(), actualParamExpr, rightVarNode);
                if (isDynamicArrayToArray == false)
                    return isDynamicArrayToArray;
            }

            if (!ValidateSectionSpecificSemantics(semanticManager, GetRightSymbolInfo(), GetLeftSymbolInfo(), extendedTypeChecker))
                return false;

            // Entered when the right side is a specified constant or real category, or when the
            // formal type is BOOL.
            if (Statement.Assignment.IsSpecifiedOrRealCategory(actualParamExpr, RightTypeNode) || LeftTypeNode.SplType.TypeClass == TypeClass.TC_BOOL)
            {
                IDataType dataTypeChecking = GetAssignmentFactory(semanticManager, formalParamNode, actualParamExpr);

                isValid = dataTypeChecking.IsValid();
                if (isValid == false)
                    return isValid;

                // Clearing the flag here skips the implicit conversion query below.
                if (IsImplicitCheckAlreadyPerformed)
                {
                    dataTypeChecking.IsImplicitCheckRequired = false;
                }

                // The implicit conversion query runs only when all three hold: not a weak-typing
                // candidate, still required, and differing SplTypes. If both types are equal,
                // isValid keeps the value from IsValid.
                if ((m_IsCandidateForWeakTypeChecking == false && dataTypeChecking.IsImplicitCheckRequired && !LeftTypeNode.SplType.Equals(RightTypeNode.SplType)))
                {
                    isValid = semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(
                                GetLeftSymbolInfo(), GetRightSymbolInfo(), LeftTypeNode.SplType, RightTypeNode.SplType, AssignmentType.ParameterAssignment, typeConversionMode, m_IsNotSupportedLossyImplicitConversion, formalParamSymbol);
                }

                // to check the right symbol info for Assign to Any constant
                if (calleeSymbol != null && formalParamSymbol != null && calleeSymbol != null
                    && calleeSymbol.BasicInfo.IsReadOnly
                    && formalParamSymbol.BasicInfo.Section != Section.INPUT && !isAccessibilityChecked)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BLR_R_READ_ONLY_VIOLATION, actualParamExpr);
                    return false;
                }

                // FollowUp: FD_Assignment.Impl->AssignCheckType
                //There is some rules related to comparing datatypes in many scenarios.
                if (isValid == false)
                {
                    // A failed conversion can still be accepted by SpecialChecksForReal. Otherwise
                    // the error is reported with the right type name first and the left type name
                    // second.
                    if (Statement.Assignment.SpecialChecksForReal(LeftTypeNode, RightTypeNode, actualParamExpr))
                        isValid = true;
                    else
                    {
                        /*For Engg, reporting type name from declaration and not structural type*/
                        ISplType leftType = extendedTypeChecker.GetExtendedTypeforErrorReporting(GetLeftSymbolInfo(), LeftTypeNode);
                        ISplType rightType = (GetRightSymbolInfo() != null) ? extendedTypeChecker.GetExtendedTypeforErrorReporting(GetRightSymbolInfo(), RightTypeNode) : RightTypeNode.SplType;

                        // use compare type node category
                        if (CheckCompareTypeNodeCategoriesWithAnyParameter())
                        {
                            // For an OUTPUT formal where either side carries the AnyParameter
                            // category, the names are swapped, so the message lists the left type
                            // first.
                            var tempType = leftType;
                            leftType = rightType;
                            rightType = tempType;
                        }
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_ERR_2201020, paramAssignNode, rightType.Name, leftType.Name);
                        return isValid;
                    }
                }
            }

            //Checks for WSTRING to STRING
            //Checks for LWORD to Pointer
            bool isWarningReported = false;
            // Weak-typing path: for an OUTPUT formal the left type node is replaced by typePair's
            // type, otherwise the right one is. The safe-conversion check for absolute addressing
            // or bit slicing then sets isValid and the warning flag. All other cases go through
            // the CPU-specific checks.
            if (m_IsCandidateForWeakTypeChecking
                && Statement.Assignment.IsSpecifiedOrRealCategory(actualParamExpr, RightTypeNode))
            {
                if (LeftSymbolInfoSection == Section.OUTPUT)
                    LeftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(typePair.Value.SplType);
                else
                    RightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(typePair.Value.SplType);

                isValid = Statement.Assignment.IsSafeConversionForAbsoluteAddressingOrBitSlicing(semanticManager, paramAssignNode, LeftTypeNode, RightTypeNode, AssignmentType.ParameterAssignment, out isWarningReported);
            }
            else
            {
                WarningCheckSafeConversionForClassicAndPlusCPU(semanticManager, paramAssignNode, actualParamExpr, formalParamSymbol, ref isValid, ref isWarningReported);
            }

            if (isValid == false)
                return isValid;

            //To check whether fc input param is assigned to FB input,Output or Inout param.
            if (IsFCInputParamterAssignedToInoutOrOutputParamter(semanticManager, paramAssignNode))
                return false;

            //For error case Constant from Linked block to any and passing it to BuildInFunctions(LWORD_AND)
            if (object.Equals(CalleeIdentInfoType, SclTypes.BuildInFunction) && !isAllMultiTypeParametersProcessed
                && IsFormalTypeBecomesReturnType(GetCalleeIdentInfo().BasicInfo.RawName))
                m_StandardFunctionCall.BuildInFunctionReturnTypeStack.Push(LeftTypeNode.SplType);

            bool isLocalParameterConstant;
            // IsParameterAssignmentRulesCheckRequired also outputs isLocalParameterConstant, and
            // the warning below uses it even when no rule check runs. IsValidParameterAssignment
            // only runs when the rule check is required.
            if (IsParameterAssignmentRulesCheckRequired(lefttypeNode, GetCalleeIdentInfo(), out isLocalParameterConstant) && !IsValidParameterAssignment(semanticManager, paramAssignNode, actualParamExpr))
            {
                return false;
            }

            // On a 1500 CPU, a local parameter constant passed to an ANY or VARIANT formal gets the
            // rule-restriction warning.
            if (isLocalParameterConstant && semanticManager.ParserOptions.CurrentCpu == TargetCpu.AS1500)
            {
                var formalExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(GetLeftSymbolInfo());
                // The warning depends on the formal's translated extended type, not its structural
                // type.
                if (formalExtendedType.TypeClass == TypeClass.TC_ANY || formalExtendedType.TypeClass == TypeClass.TC_VARIANT)
                {
                    semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.W_RULE_RESTRICTION, paramAssignNode, ((ISCLNode)actualParamExpr).DeepText, GetLeftSymbolInfo().BasicInfo.DisplayName);
                }
            }

            // The right expression's first child decides whether the extended type check is
            // skipped for a null constant.
            var firstChild = ((ISCLNode)RightExpression).FirstChild;

            // The extended type check runs only with both symbols present, a valid right type, and
            // a first child that is not a null constant. On failure,
            // CheckErrorForInvalidImplicitConversion's result is returned directly, skipping the
            // warning and condition checks below.
            if (formalParamSymbol != null && calleeSymbol != null && !(RightTypeNode.SIType == SYMTP.SIINVALIDTYPE) && firstChild != null && !ParamAssignmentUtility.GetInstance.IsNullConstant(firstChild as ISCLBaseNode) && !extendedTypeChecker.ExtendedTypeCheck(out var plMessages))
                return ParamAssignmentUtility.GetInstance.CheckErrorForInvalidImplicitConversion(semanticManager, paramAssignNode, formalParamSymbol, ref lefttypeNode, ref rightTypeNode, calleeSymbol, extendedTypeChecker, plMessages);

            //actual OUTPUT symbol info for implicit conversion
            if (isWarningReported)
            {
                // The safe-conversion warning is issued only after every earlier check has passed.
                semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.STP_WRN_2201111, paramAssignNode); //SafeConversion
            }

            ISCLNode varNode = TreeTraveller.GetInstance.GetSclSymVarNode(actualParamExpr, ref isClassicReported, semanticManager.LegacyIdentInfoTypeTranslator);

            // Formal conditions are checked only when the list is non-empty, and this helper
            // returns true on rejection.
            if (m_FormalIdentConditions != null && m_FormalIdentConditions.Count > 0 && CheckActualParameterIsValidConditions(semanticManager, actualParamExpr, varNode))
            {
                return false;
            }

            if (!IsValidVariantParameterAssignment(semanticManager))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only for an OUTPUT formal where either type node has the AnyParameter flag. It
        /// decides whether the type names in the mismatch error are swapped.
        /// </summary>
        private bool CheckCompareTypeNodeCategoriesWithAnyParameter()
        {
            if (GetLeftSymbolInfo().BasicInfo.Section == Section.OUTPUT)
            {
                if ((RightTypeNode.TypeCategory.HasFlag(TypeCategories.AnyParameter)) || (LeftTypeNode.TypeCategory.HasFlag(TypeCategories.AnyParameter)))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True means rejection. The four checks run in order and stop at the first failure, and
        /// only the first one can write blockLogicError.
        /// </summary>
        private bool CheckConditionAnyAssignmentClassicMemory(ISemanticManager semanticManager, ISCLExpression actualParamExpr, ref BlockLogicError blockLogicError)
        {
            return !Statement.Assignment.IsValidMemoryAreaForAnyAssignment(LeftTypeNode, actualParamExpr, semanticManager, ref blockLogicError)
                || !Statement.Assignment.IsValidAssignmentForNullEquivalentstoPointerTypes(LeftTypeNode, actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator)
                || !Statement.Assignment.IsValidAssignmentForPointerTypesToVariantAndAny(LeftTypeNode, actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator)
                || !Statement.Assignment.IsValidForGlobalAnyAssignment(LeftTypeNode, actualParamExpr, semanticManager);

        }

        /// <summary>
        /// Returns true when any of seven condition checks fails, stopping at the first. Most read
        /// the m_RightSymbol and m_RightExpression fields rather than the parameter expression.
        /// </summary>
        private bool CheckActualParameterIsValidConditions(ISemanticManager semanticManager, ISCLExpression actualParamExpr, ISCLNode rightVarNode)
        {
            return !CheckActualParameterIsValidDataTypeCondition(semanticManager, GetLeftSymbolInfo(), m_RightSymbol, m_RightExpression, rightVarNode)
                || !CheckActualParameterIsValidOnlyArrayOfCharWCharConditions(semanticManager, m_RightSymbol, m_RightExpression)
                || !CheckActualParameterIsValidNoConstantCondition(semanticManager, GetLeftSymbolInfo(), m_RightExpression)
                || !CheckVariantRelatedConditions(semanticManager, m_RightSymbol, m_RightExpression, rightVarNode)
                || !IsValidActualParameterAssignmentForDynamicSection(semanticManager, actualParamExpr)
                || !IsValidDynamicArrayBounds(semanticManager, actualParamExpr)
                || !IsVariantNotNullFlagSet(semanticManager, actualParamExpr);
        }

        /// <summary>
        /// Under the variable_dynamicbounds condition, an actual parameter with symbol info must be
        /// an array with a dynamic dimension and must not be a null constant. A fixed-size array,
        /// for example, gets STP_ERR_2201121. Without right symbol info the check passes.
        /// </summary>
        private bool IsValidDynamicArrayBounds(ISemanticManager semanticManager, ISCLExpression actualParamExpr)
        {
            if ((m_FormalIdentConditions != null) && (m_FormalIdentConditions.Contains(DataTypeConditions.variable_dynamicbounds)))
            {
                // Any non-array right type counts as not dynamic.
                var isDynamic = GetRightSymbolInfo()?.TypeInfo.Type is ISplArrayType arrayType ? arrayType.HasDynamicDimension : false;

                if (GetRightSymbolInfo() != null && (!isDynamic || CheckIfNullConstant((actualParamExpr as ISCLNode)?.FirstChild as ISCLBaseNode)))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_ERR_2201121, actualParamExpr);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True only for a non-null node of class SCLConst that the utility also recognizes as a
        /// null constant.
        /// </summary>
        bool CheckIfNullConstant(ISCLBaseNode firstChild)
        {
            if (firstChild != null && firstChild.ClassType == SCLNodeType.SCLConst && ParamAssignmentUtility.GetInstance.IsNullConstant(firstChild))
                return true;

            return false;
        }

        /// <summary>
        /// Under the variant_notnullenough condition, a null constant as the actual parameter is
        /// rejected with an error; all other cases pass.
        /// </summary>
        private bool IsVariantNotNullFlagSet(ISemanticManager semanticManager, ISCLExpression actualParamExpr)
        {
            if ((m_FormalIdentConditions != null)
                && (m_FormalIdentConditions.Contains(DataTypeConditions.variant_notnullenough))
                && (ParamAssignmentUtility.GetInstance.IsNullConstant((actualParamExpr as ISCLNode).FirstChild as ISCLBaseNode)))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.EPL_E_NULL_CONSTANT_OR_NIL_POINTER, actualParamExpr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Chains safe-conversion checks through isValid. The all-CPU check runs first, then at
        /// most one CPU-family check, with classic CPUs tested before plus CPUs. For an INOUT
        /// formal with no warning so far, the family check is repeated with left and right swapped,
        /// covering the reverse direction of the in-out data flow.
        /// </summary>
        private void WarningCheckSafeConversionForClassicAndPlusCPU(ISemanticManager semanticManager, ISCLBaseNode paramAssignNode, ISCLExpression actualParamExpr, ISymbol formalParamSymbol, ref bool isValid, ref bool isWarningReported)
        {
            if (isValid)
            {
                isValid = Statement.Assignment.IsSafeConversionForAllCPUs(semanticManager, paramAssignNode, LeftTypeNode, RightTypeNode, GetRightSymbolInfo());
            }

            if (isValid && UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                Statement.Assignment.IsSafeConversionClassicCPU(semanticManager, actualParamExpr, LeftTypeNode, RightTypeNode, out isWarningReported);
                if (formalParamSymbol.BasicInfo.Section == Section.INOUT && isWarningReported == false)
                {
                    Statement.Assignment.IsSafeConversionClassicCPU(semanticManager, actualParamExpr, RightTypeNode, LeftTypeNode, out isWarningReported);
                }
            }
            else if (isValid && UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                Statement.Assignment.IsSafeConversionPlusCPU(semanticManager, paramAssignNode, actualParamExpr, LeftTypeNode, RightTypeNode, out isWarningReported);
                if (formalParamSymbol.BasicInfo.Section == Section.INOUT && isWarningReported == false)
                {
                    Statement.Assignment.IsSafeConversionPlusCPU(semanticManager, paramAssignNode, actualParamExpr, RightTypeNode, LeftTypeNode, out isWarningReported);
                }
            }
        }
    }
}
