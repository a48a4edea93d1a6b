/*
 * Checks whether the actual argument of a parameter assignment may be bound to its formal
 * parameter, and reports semantic errors or returns false when it may not. Separate entry checks
 * handle array shapes, SEL/slice expressions, address-of expressions and plain expressions. Each
 * entry check branches on the formal's type category: elementary, derived, parameter-type or
 * reference. For parameter-type formals, ExpressionToParameterTypeRules walks a rule tree through
 * GetRuleType, narrowing by the formal's type, then the caller's type, then the callee's type. A
 * per-section method then decides by expression kind, the formal's section and the target CPU,
 * reading instance members of the partial class rather than arguments.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal partial class ParamAssignment : Statement.Assignment
    {
        /// <summary>
        /// Returns false after reporting exactly one semantic error against rightArrayNode, and
        /// true otherwise. The deep check runs only when the formal array has a dynamic dimension
        /// and the actual expression is an array. Otherwise the else-if rejects a dynamic-dimension
        /// right array bound to a fixed-size array formal.
        /// </summary>
        private bool CheckDynamicArray(ISemanticManager semanticManager, ISymbol leftSymbol, 
            ISymbol rightSymbol, ISCLExpression actualParamExpr, ISCLIdent rightArrayNode)
        {
            // The && short-circuits, so the cast is reached only after the is-test succeeds; a
            // non-array left type yields false rather than an invalid-cast exception.
            bool leftArrayHasDynamicDimension = leftSymbol.TypeInfo.Type is ISplArrayType && ((ISplArrayType)leftSymbol.TypeInfo.Type).HasDynamicDimension;
            // All three translations are computed before any branch runs, including for paths that
            // never read them.
            var rightArrayTypeInfo = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            var rightArrayElementTypeInfo = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
            var leftArrayElementTypeInfo = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftSymbol);

            // If either condition fails, control goes to the else-if, which tests the left
            // symbol's translated type class instead of the dynamic flag.
            if (leftArrayHasDynamicDimension && actualParamExpr.SplType.TypeClass == TypeClass.Array)
            {
                // With a null rightSymbol the dynamic branch reports nothing, and the method
                // reaches the final return true.
                if (rightSymbol != null)
                {
                    // An elementary right type cannot fill an array formal, so it is reported as
                    // not assignable and the remaining array checks are skipped.
                    if (rightArrayTypeInfo.TypeClass == TypeClass.ElementarySplType)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.CMsgERR_NOT_ASIGNABLE, rightArrayNode);
                        return false;
                    }

                    // Right types that are neither elementary nor array report nothing here and
                    // end at the final return true.
                    if (rightArrayTypeInfo.TypeClass == TypeClass.Array)
                    {
                        /* Bool array does not have dynamic array check.*/
                        if (rightArrayElementTypeInfo.TypeClass == TypeClass.Bool)
                        {
                            // A bool element type returns true before the element-class and
                            // dimension comparisons, so a bool array is accepted whatever its
                            // shape.
                            return true;
                        }

                        // Element types must have the same TypeClass; two arrays whose element
                        // classes differ get a type-assign error even when their dimensions agree.
                        if (leftArrayElementTypeInfo.TypeClass != rightArrayElementTypeInfo.TypeClass)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.CMsgERR_TYPE_ASSIGN, rightArrayNode);
                            return false;
                        }

                        /* If any of the dimensions is dynamic
                          [0..6,1..3] is of type [0..6,3..6]
                          TArray := ARRAY [0..6,1..3] OF INT; <---- valid through supress constant
                          TargetArray' : TI_1 (Length := 3 );
                          */
                        if (rightSymbol.TypeInfo.Type is ISplArrayType && ((ISplArrayType)rightSymbol.TypeInfo.Type).HasDynamicDimension)
                        {
                            // Only the number of dimensions is compared, not their bounds. A
                            // two-dimensional dynamic actual passes against a two-dimensional
                            // formal whatever its ranges, while a one-dimensional actual against
                            // the same formal is reported.
                            if (((ISplArrayType)leftSymbol.TypeInfo.Type).Dimensions.Length != ((ISplArrayType)rightSymbol.TypeInfo.Type).Dimensions.Length)
                            {
                                semanticManager.ErrorHandler.ReportSemanticError(
                                    MessageId.CMsgERR_INVALID_INSTANCE_RIGHT_ARRAY_UNDEFINED,
                                    rightArrayNode);
                                return false;
                            }
                        }
                    }
                }
            }
            else if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftSymbol).TypeClass == TypeClass.Array)
            {
                // The left side is an array without the dynamic path above, so any right array
                // type carrying a dynamic dimension cannot be bound to it and is reported as not
                // assignable.
                if (rightSymbol.TypeInfo.Type is ISplArrayType && ((ISplArrayType)rightSymbol.TypeInfo.Type).HasDynamicDimension)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                        MessageId.CMsgERR_NOT_ASIGNABLE,
                        rightArrayNode);
                    return false;
                }
            }

            // Every branch that has not already returned false accepts the assignment.
            return true;
        }

        /// <summary>
        /// Check if the left side of parameter assignment contains Supress constant.
        ///  Supress should be valid, if condition contains DataTypeCondition::DCondPointee
        /// </summary>
        /// <returns>return true, if condition match. Else false</returns>
        private bool CheckAccessibilityCondition()
        {
            // A null condition list is treated the same as a list that lacks DCondPointee, so both
            // give false.
            if (m_FormalIdentConditions != null)
            {
                if (m_FormalIdentConditions.Contains(DataTypeConditions.DCondPointee))
                {
                    return true; 
                }
            }
            return false;
        }

        /// <summary>
        /// Matches the name exactly but case-insensitively against three built-ins. For example
        /// "abs" or "Sqrt" give true, while "SQRTX" gives false. A null name compares unequal to
        /// each literal and also gives false.
        /// </summary>
        public bool IsFormalTypeBecomesReturnType(string buildInFunctionName)
        {
            bool isFormalType = false;
            if (string.Compare(buildInFunctionName, "ABS", System.StringComparison.InvariantCultureIgnoreCase) == 0 ||
               string.Compare(buildInFunctionName, "SQR", System.StringComparison.InvariantCultureIgnoreCase) == 0 ||
               string.Compare(buildInFunctionName, "SQRT", System.StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isFormalType = true;
            }
            return isFormalType;
        }

        /// <summary>
        /// Handles a SEL or slice actual. It first resolves the identifier the right expression
        /// refers to, then judges by the formal's type category. A failed symbol lookup returns
        /// false without this method reporting an error.
        /// </summary>
        private bool CheckSelSliceExpressionParamAssignmentRules(ISemanticManager semanticManager, ISCLExpression rightExpression)
        {
            TargetCpu currentCPU = semanticManager.ParserOptions.CurrentCpu;
            bool isValid = true;
            ISCLIdent identNodeForRightArray = null;
            ISymbol rightSymbol = null;

            // Without a first child there is no node to search for the sliced identifier, so the
            // expression is reported as not assignable.
            if (rightExpression.FirstChild == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                   MessageId.CMsgERR_NOT_ASIGNABLE,
                   rightExpression);

                // The assignment inside return sets isValid and returns false in one step.
                return isValid = false;    
            }

            // TreeTraveller is searched starting from the first child for an SCL_IDENT node. The
            // as-cast leaves the variable null when the node found is not an ISCLIdent.
            identNodeForRightArray = TreeTraveller.GetInstance.GetNextSiblingOf(rightExpression.FirstChild, SCLNodeType.SCL_IDENT) as ISCLIdent;

            // Only the success of the lookup matters past this point; a failed lookup ends the
            // check with false.
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, identNodeForRightArray, out rightSymbol))
            {
                return isValid = false;
            }

            // TIA-29482 || TIA-31077 || TIA-31076
            if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
            {
                // Category bits are tested as full-mask matches in the order elementary, derived,
                // parameter. A category matching none of them leaves isValid at its initial true.
                // For an elementary formal, the result depends only on whether IsValidSection
                // accepts the formal's section.
                if (ParamAssignmentUtility.GetInstance.IsValidSection(LeftSymbolInfoSection))
                {
                    isValid = true;
                }
                else
                {
                    isValid = false;
                }
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
            {
                // for selslice no test case available, treat as error 
                isValid = false;
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                // A parameter-type formal is judged by the rule tree, tagged as a SEL/slice
                // expression so that the final per-section check picks the matching case.
                isValid = ExpressionToParameterTypeRules(semanticManager, new RulesParameterType(), ExpressionType.SelSlice);
            }
            return isValid;
        }
        
        /// <summary>
        /// Handles an address-of actual with the same structure as the SEL/slice check. The
        /// difference is that the identifier comes from GetIdentNode, which uses the type
        /// translator, and a missing identifier is reported as not assignable.
        /// </summary>
        private bool CheckAddOffExpressionParamAssignmentRules(ISemanticManager semanticManager, ISCLExpression rightExpression)
        {
            bool isValid = true;
            ISCLNode cslNode = null;
            ISymbol rightSymbol = null;

            //TIA-32211(.0 variant & .0 any both are allowed)
            cslNode = TreeTraveller.GetInstance.GetIdentNode(rightExpression, semanticManager.LegacyIdentInfoTypeTranslator);
            if (cslNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.CMsgERR_NOT_ASIGNABLE, rightExpression);
                return isValid = false;
            }


            // The node is passed on with an as-cast, so a node that is not an ISCLIdent reaches
            // TryGetSymbol as null.
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, cslNode as ISCLIdent, out rightSymbol))
            {
                return isValid = false;
            }

            // TIA-29383(.0 variant & .0 any both are allowed)

            if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
            {

                // Elementary formal: as in the SEL/slice check, validity depends only on
                // IsValidSection for the formal's section.
                if (ParamAssignmentUtility.GetInstance.IsValidSection(LeftSymbolInfoSection))
                {
                    isValid = true;
                }
                else
                {
                    isValid = false;
                }
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
            {
                // for addoff no test case available, set to false treat as error
                isValid = false;
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                // A parameter-type formal is judged by the rule tree, tagged as an address-of
                // expression.
                isValid = ExpressionToParameterTypeRules(semanticManager, new RulesParameterType(), ExpressionType.AddOff);
            }
            return isValid;
        }

        /// <summary>
        /// Judges a plain expression actual without any tree lookup. It adds a reference-category
        /// branch that the SEL/slice and address-of checks lack. A category matching none of the
        /// four masks returns true.
        /// </summary>
        private bool CheckExpressionParamAssignmentRules(ISemanticManager semanticManager)
        {
            bool isValid = true;

            if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
            {
                // An elementary formal accepts a plain expression only in the LOCAL section or
                // when IsInputSection reports an input formal.
                if (LeftSymbolInfoSection == Section.LOCAL || IsInputSection())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
            {
                // A derived-category formal never accepts a plain expression.
                return isValid = false;
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                // A parameter-type formal is judged by the rule tree, tagged PrimeC, which is the
                // plain-expression case in every per-section switch.
                return isValid = ExpressionToParameterTypeRules(semanticManager, new RulesParameterType(), ExpressionType.PrimeC);
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyRef) == TypeCategories.AnyRef)
            {
                // This branch reads the section from GetLeftSymbolInfo().BasicInfo rather than
                // from LeftSymbolInfoSection. A reference formal in LOCAL accepts only a right
                // expression containing the null constant, and every other section is rejected.
                if (GetLeftSymbolInfo().BasicInfo.Section == Section.LOCAL)
                {
                    isValid = UtilityClass.GetInstance.IsNullConstantPresent(RightExpression);
                }
                else { isValid = false; }
            }
            return isValid;
        }

        /// <summary>
        /// This function checks Expression to Parameter type parameter assignment
        /// </summary>
        /// <param name="rulesParameterType">RulesParameterType</param>
        /// <param name="expressionType">ExpressionType</param>
        /// <returns>true, if the assignment is valid</returns>
        private bool ExpressionToParameterTypeRules(ISemanticManager semanticManager, RulesParameterType rulesParameterType, ExpressionType expressionType)
        {
            bool isValid = true;
            TargetCpu currentCPU = semanticManager.ParserOptions.CurrentCpu;
            // First level of the rule tree: GetRuleType selects the rules for the formal's SPL
            // type. A null result means no rule exists, and the assignment is rejected.
            object expressionToParameterType = GetRuleType(rulesParameterType, LeftTypeNode.SplType);
            if (expressionToParameterType == null)
            {
                return false;
            }
            // Dispatch compares exact runtime types with GetType()==typeof. A subclass of one of
            // these rule types therefore matches no branch and lands in the final else, which
            // rejects it.
            if (expressionToParameterType.GetType() == typeof(ExpressionToNumberType))
            {
                isValid = CheckExpToNumberTypeParamAssignment(expressionToParameterType as ExpressionToNumberType, expressionType);
            }
            else if(expressionToParameterType.GetType() == typeof(ExpressionToDB_AnyType))
            {
                // The DB_Any and Instance checks receive neither the expression kind nor the CPU;
                // the VariantRef check receives only the CPU.
                isValid = CheckExpToDB_AnyTypeParamAssignment(expressionToParameterType as ExpressionToDB_AnyType);
            }
            else if (expressionToParameterType.GetType() == typeof(ExpressionToInstanceType))
            {
                isValid = CheckExpToInstanceTypeParamAssignment(expressionToParameterType as ExpressionToInstanceType);
            }
            else if (expressionToParameterType.GetType() == typeof(ExpressionToVariantRefType))
            {
                isValid = CheckExpToVariantRefTypeParamAssignment(currentCPU, expressionToParameterType as ExpressionToVariantRefType);
            }
            else if (expressionToParameterType.GetType() == typeof(ExpressionToPointerType))
            {
                isValid = CheckExpToPointerTypeParamAssignment(semanticManager, expressionToParameterType as ExpressionToPointerType, expressionType);
            }
            else if (expressionToParameterType.GetType() == typeof(ExpressionToAnyType))
            {
                isValid = CheckExpToAnyTypeParamAssignment(semanticManager, expressionToParameterType as ExpressionToAnyType, expressionType);
            }
            else if (expressionToParameterType.GetType() == typeof(ExpressionToRemoteType))
            {
                isValid = CheckExpToRemoteTypeParamAssignment(currentCPU, expressionToParameterType as ExpressionToRemoteType, expressionType);
            }
            else if (expressionToParameterType.GetType() == typeof(ExpressionToVariantType))
            {
                isValid = CheckExpToVariantTypeParamAssignment(currentCPU, expressionToParameterType as ExpressionToVariantType, expressionType);
            }
            else if (expressionToParameterType.GetType() == typeof(ExpressionToParameterType))
            {
                // The generic parameter-type rule accepts every expression kind without further
                // checks.
                isValid = true;
            }
            else
            {
                // A rule object of any unlisted type rejects the assignment.
                return false;
            }
            return isValid;
        }
        
        /// <summary>
        /// Second level for number-type formals: narrows by the caller's type. Null input or no
        /// matching rule gives false.
        /// </summary>
        private bool CheckExpToNumberTypeParamAssignment(ExpressionToNumberType expressionToNumberType, ExpressionType expType)
        {
            if (expressionToNumberType == null)
            {
                return false;
            }
            bool isValid = true;
            object expressionToNumberTypeForCallee = GetRuleType(expressionToNumberType, CallerIdentInfoType);
            if (expressionToNumberTypeForCallee == null)
            {
                return false;
            }

            // If the caller-level rule has some other runtime type, isValid keeps its initial
            // true, so the assignment is accepted without reaching the section check.
            if (expressionToNumberTypeForCallee.GetType() == typeof(ExpressionToNumberTypeForCallee))
            {
                isValid = CheckExpToNumberTypeParamAssignmentForCallee(expressionToNumberTypeForCallee as ExpressionToNumberTypeForCallee, expType);
            }
            return isValid;
        }

        private bool CheckExpToNumberTypeParamAssignmentForCallee(ExpressionToNumberTypeForCallee expressionToNumberTypeForCallee, ExpressionType expType)
        {
            if (expressionToNumberTypeForCallee == null)
            {
                return false;
            }
            bool isValid = true;
            // Third level: narrows by the callee's type. The same pattern applies, with null
            // rejected and an unexpected rule type accepted.
            object rulesForNumber = GetRuleType(expressionToNumberTypeForCallee, CalleeIdentInfoType);
            if (rulesForNumber == null)
            {
                return false;
            }

            if (rulesForNumber.GetType() == typeof(RulesForNumber))
            {
                isValid = CheckExpToNumberTypeParamAssignmentForSection(rulesForNumber as RulesForNumber, expType);
            }
            return isValid;
        }
        
        /// <summary>
        /// Last level for number-type formals, deciding by expression kind and the formal's
        /// section. A plain expression is accepted in LOCAL or as a valid output/in-out constant
        /// assignment. An address-of expression is accepted only for an output formal. SEL/slice is
        /// always rejected.
        /// </summary>
        private bool CheckExpToNumberTypeParamAssignmentForSection(RulesForNumber rulesForNumber, ExpressionType expType)
        {
            if (rulesForNumber == null)
            {
                return false;
            }
            switch (expType)
            {
                case ExpressionType.PrimeC:
                    if (LeftSymbolInfoSection == Section.LOCAL)
                    {
                            return true;
                    }
                    else if (IsValidOutputOrInoutSectionConstantAssignment())
                    {
                        return true;
                    }
                    else {return false;
                    }
                case ExpressionType.AddOff:
                    if (IsOutputSection())
                    {
                        return true;
                    }else { return false; }
                case ExpressionType.SelSlice:
                    // return selslice not allowed to Int paramAssignment
                    return false;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Second level for variant formals: narrows by caller type and passes the CPU on. An
        /// unexpected rule type keeps isValid true.
        /// </summary>
        private bool CheckExpToVariantTypeParamAssignment(TargetCpu currentCPU, ExpressionToVariantType expressionToVariantType, ExpressionType expType)
        {
            if (expressionToVariantType == null)
            {
                return false;
            }
            bool isValid = true;
            object expressionToVariantTypeForCallee = GetRuleType(expressionToVariantType, CallerIdentInfoType);
            if (expressionToVariantTypeForCallee == null)
            {
                return false;
            }
            if (expressionToVariantTypeForCallee.GetType() == typeof(ExpressionToVariantTypeForCallee))
            {
                isValid = CheckExpToVariantTypeParamAssignmentForCallee(currentCPU, expressionToVariantTypeForCallee as ExpressionToVariantTypeForCallee, expType);
            }
            return isValid;
        }
        
        /// <summary>
        /// Third level for variant formals: narrows by callee type before the section check.
        /// </summary>
        private bool CheckExpToVariantTypeParamAssignmentForCallee(TargetCpu currentCPU, ExpressionToVariantTypeForCallee expressionToVariantTypeForCallee, ExpressionType expType)
        {
            if (expressionToVariantTypeForCallee == null)
            {
                return false;
            }
            bool isValid = true;
            object rulesForVariant = GetRuleType(expressionToVariantTypeForCallee, CalleeIdentInfoType);
            if (rulesForVariant == null)
            {
                return false;
            }
            if (rulesForVariant.GetType() == typeof(RulesForVariant))
            {
                isValid = CheckExpToVariantTypeParamAssignmentForSection(currentCPU, rulesForVariant as RulesForVariant, expType);
            }
            return isValid;
        }
        
        /// <summary>
        /// Last level for variant formals. The outcome depends on the CPU only for a LOCAL plain
        /// expression and for address-of or SEL/slice expressions.
        /// </summary>
        private bool CheckExpToVariantTypeParamAssignmentForSection(TargetCpu currentCPU, RulesForVariant rulesForVariant, ExpressionType expType)
        {
            if (rulesForVariant == null)
            {
                return false;
            }
            switch (expType)
            {
                case ExpressionType.PrimeC:
                    if (LeftSymbolInfoSection == Section.LOCAL)
                    {
                        // A LOCAL plain expression needs both an AS1200 or AS1500 target and
                        // IsValidExpAssignmentToVariant. On any other CPU it is rejected without
                        // consulting that check.
                        return ((currentCPU == TargetCpu.AS1200 || currentCPU == TargetCpu.AS1500) && IsValidExpAssignmentToVariant());
                    }
                    else if (LeftSymbolInfoSection == Section.OUTPUT || LeftSymbolInfoSection == Section.INPUT)
                    {
                        // The comparison is against the exact text "NULL", so it is
                        // case-sensitive. The null-conditional operators make a right side without
                        // symbol or constant info compare unequal, which rejects it.
                        if (GetRightSymbolInfo()?.ConstantInfo?.ValueText == "NULL")
                        {
                            return true;
                        }
                        else { return false; }
                    }
                    // Plain expressions for sections other than LOCAL, OUTPUT and INPUT, such as
                    // an in-out formal, are rejected.
                    return false;

                case ExpressionType.AddOff:
                case ExpressionType.SelSlice:
                    // Address-of and SEL/slice expressions are judged only by the target CPU,
                    // whatever the formal's section.
                    if (currentCPU == TargetCpu.AS1200 || currentCPU == TargetCpu.AS1500)
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Second level for remote-type formals: narrows by caller type; an unexpected rule type
        /// keeps isValid true.
        /// </summary>
        private bool CheckExpToRemoteTypeParamAssignment(TargetCpu currentCPU, ExpressionToRemoteType expressionToRemoteType, ExpressionType expType)
        {
            if (expressionToRemoteType == null)
            {
                return false;
            }
            bool isValid = true;
            object expressionToRemoteTypeForCallee = GetRuleType(expressionToRemoteType, CallerIdentInfoType);
            if (expressionToRemoteTypeForCallee == null)
            {
                return false;
            }
            if (expressionToRemoteTypeForCallee.GetType() == typeof(ExpressionToRemoteTypeForCallee))
            {
                isValid = CheckExpToRemoteTypeParamAssignmentForCallee(currentCPU, expressionToRemoteTypeForCallee as ExpressionToRemoteTypeForCallee, expType);
            }
            return isValid;
        }
        
        /// <summary>
        /// Third level for remote-type formals: narrows by callee type before the section check.
        /// </summary>
        private bool CheckExpToRemoteTypeParamAssignmentForCallee(TargetCpu currentCPU, ExpressionToRemoteTypeForCallee expressionToRemoteTypeForCallee, ExpressionType expType)
        {
            if (expressionToRemoteTypeForCallee == null)
            {
                return false;
            }
            bool isValid = true;
            object rulesForRemote = GetRuleType(expressionToRemoteTypeForCallee, CalleeIdentInfoType);
            if (rulesForRemote == null)
            {
                return false;
            }

            if (rulesForRemote.GetType() == typeof(RulesForRemote))
            {
                isValid = CheckExpToRemoteTypeParamAssignmentForSection(currentCPU, rulesForRemote as RulesForRemote, expType);
            }
            return isValid;
        }

        /// <summary>
        /// Last level for remote-type formals. A LOCAL plain expression follows the same CPU and
        /// variant test as variant formals. Other sections accept only a valid output/in-out
        /// constant assignment. Address-of and SEL/slice are always rejected.
        /// </summary>
        private bool CheckExpToRemoteTypeParamAssignmentForSection(TargetCpu currentCPU, RulesForRemote rulesForRemote, ExpressionType expType)
        {
            if (rulesForRemote == null)
            {
                return false;
            }
            switch (expType)
            {
                case ExpressionType.PrimeC:
                    if (LeftSymbolInfoSection == Section.LOCAL)
                    {
                        return ((currentCPU == TargetCpu.AS1200 || currentCPU == TargetCpu.AS1500) && IsValidExpAssignmentToVariant());
                    }
                    else if (IsValidOutputOrInoutSectionConstantAssignment())
                    {
                        return true;
                    }
                    return false;
                case ExpressionType.AddOff:
                case ExpressionType.SelSlice:
                     return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Second level for ANY-type formals: narrows by caller type; an unexpected rule type keeps
        /// isValid true.
        /// </summary>
        private bool CheckExpToAnyTypeParamAssignment(ISemanticManager semanticManager, ExpressionToAnyType expressionToAnyType, ExpressionType expType)
        {
            if (expressionToAnyType == null)
            {
                return false;
            }
            bool isValid = true;
            object expressionToAnyTypeForCallee = GetRuleType(expressionToAnyType, CallerIdentInfoType);
            if (expressionToAnyTypeForCallee == null)
            {
                return false;

            }
            if (expressionToAnyTypeForCallee.GetType() == typeof(ExpressionToAnyTypeForCallee))
            {
                isValid = CheckExpToAnyTypeParamAssignmentForCallee(semanticManager, expressionToAnyTypeForCallee as ExpressionToAnyTypeForCallee, expType);
            }
            return isValid;
        }
        
        /// <summary>
        /// Third level for ANY-type formals: narrows by callee type before the section check.
        /// </summary>
        private bool CheckExpToAnyTypeParamAssignmentForCallee(ISemanticManager semanticManager, ExpressionToAnyTypeForCallee expressionToAnyTypeForCallee, ExpressionType expType)
        {
            if (expressionToAnyTypeForCallee == null)
            {
                return false;
            }
            bool isValid = true;
            object rulesForAny = GetRuleType(expressionToAnyTypeForCallee, CalleeIdentInfoType);
            if (rulesForAny == null)
            {
                return false;
            }

            if (rulesForAny.GetType() == typeof(RulesForAny))
            {
                isValid = CheckExpToAnyTypeParamAssignmentForSection(semanticManager, rulesForAny as RulesForAny, expType);
            }
            return isValid;
        }

        /// <summary>
        /// Last level for ANY-type formals. A plain expression in LOCAL is delegated to
        /// IsValidPrimCAssignmentToAny, and in other sections it is accepted only as a valid
        /// output/in-out constant assignment.
        /// </summary>
        private bool CheckExpToAnyTypeParamAssignmentForSection(ISemanticManager semanticManager, RulesForAny rulesForAny, ExpressionType expType)
        {
            if (rulesForAny == null)
            {
                return false;
            }
            switch (expType)
            {
                case ExpressionType.PrimeC:
                    if (LeftSymbolInfoSection == Section.LOCAL)
                    {
                        return IsValidPrimCAssignmentToAny(semanticManager);
                    }
                    else if (IsValidOutputOrInoutSectionConstantAssignment())
                    {
                        return true;
                    }
                    return false;
                case ExpressionType.AddOff:
                    // Address-of into a LOCAL or OUTPUT formal always goes to the shared
                    // address-of check. An INPUT formal goes there only when the callee is an SCL
                    // function, an SCL function block or the built-in-function type. Any other
                    // section or callee is rejected.
                    if (LeftSymbolInfoSection == Section.LOCAL || LeftSymbolInfoSection == Section.OUTPUT)
                    {
                        return IsValidAddOffExpressionToAnyAndPointerTypeParamAssignmentForAllCalls();
                    }
                    else if (LeftSymbolInfoSection == Section.INPUT && (CalleeIdentInfoType.TypeClass == TypeClass.SclFunction ||
                        CalleeIdentInfoType.TypeClass == TypeClass.SclFunctionBlock || Equals(CalleeIdentInfoType, SclTypes.BuildInFunction)))
                    {
                        return IsValidAddOffExpressionToAnyAndPointerTypeParamAssignmentForAllCalls();
                    }
                    return false;
                case ExpressionType.SelSlice:
                    // SEL/slice into an ANY formal uses its own decision table rather than the
                    // address-of check used for pointer formals.
                    return CheckSelSliceExpressionToAnyTypeParamAssignmentRules();
                default:
                    return false;
            }
        }
        /// <summary>
        /// Decision table for SEL/slice into an ANY formal, evaluated in order so that earlier
        /// tests win. For LOCAL or OUTPUT formals: a TEMP right operand is accepted with a warning,
        /// an FC caller is rejected and an FB caller is accepted. For INPUT formals: an FB callee
        /// is rejected, and an FC callee applies the same three tests. Everything unmatched returns
        /// false.
        /// </summary>
        private bool CheckSelSliceExpressionToAnyTypeParamAssignmentRules()
        {
            if (LeftSymbolInfoSection == Section.LOCAL || LeftSymbolInfoSection == Section.OUTPUT)
            {
                if (RightSymbolInfoSection == Section.TEMP)
                {
                    // Sets IsThrowWarning and returns true in one expression. Because the TEMP
                    // test comes first, a TEMP operand inside an FC caller yields the warning
                    // rather than a rejection.
                    return IsThrowWarning = true;
                }
                else if (ParamAssignmentUtility.GetInstance.IsCallerFCType(CallerIdentInfoType))
                {
                    // A non-TEMP operand is rejected when the caller is an FC.
                    return false;
                }
                else if (ParamAssignmentUtility.GetInstance.IsCallerFBType(CallerIdentInfoType))
                {
                    return true;
                }
            }
            else if (LeftSymbolInfoSection == Section.INPUT)
            {
                // For input formals the callee kind is tested before the right operand's section,
                // so an FB callee rejects even a TEMP operand.
                if (ParamAssignmentUtility.GetInstance.IsCalleeFBType(CalleeIdentInfoType))
                {
                    return false;
                }
                else if (ParamAssignmentUtility.GetInstance.IsCalleeFCType(CalleeIdentInfoType))
                {
                    if (RightSymbolInfoSection == Section.TEMP)
                    {
                        return IsThrowWarning = true;
                    }
                    else if (ParamAssignmentUtility.GetInstance.IsCallerFCType(CallerIdentInfoType))
                    {
                        return false;
                    }
                    else if (ParamAssignmentUtility.GetInstance.IsCallerFBType(CallerIdentInfoType))
                    {
                        return true;
                    }
                }
            }
            // Reached for sections other than LOCAL, OUTPUT and INPUT, and for callers or callees
            // that are neither FC nor FB.
            return false;
        }
        private bool CheckExpToPointerTypeParamAssignment(ISemanticManager semanticManager, ExpressionToPointerType expressionToPointerType, ExpressionType expType)
        {
            if (expressionToPointerType == null)
            {
                return false;
            }
            bool isValid = true;
            // Second level for pointer formals: narrows by caller type; a rule of another runtime
            // type leaves isValid true.
            object expressionToPointerTypeForCallee = GetRuleType(expressionToPointerType, CallerIdentInfoType);
            if (expressionToPointerTypeForCallee == null)
            {
                return false;
            }
            if (expressionToPointerTypeForCallee.GetType() == typeof(ExpressionToPointerTypeForCallee) ||
                expressionToPointerTypeForCallee.GetType() == typeof(ExpressionToPointerTypeForCallee))
            {
                isValid = CheckExpToPointerTypeParamAssignmentForCallee(semanticManager, expressionToPointerTypeForCallee as ExpressionToPointerTypeForCallee, expType);
            }
            return isValid;
        }
        
        private bool CheckExpToPointerTypeParamAssignmentForCallee(ISemanticManager semanticManager, ExpressionToPointerTypeForCallee expressionToPointerTypeForCallee, ExpressionType expType)
        {
            if (expressionToPointerTypeForCallee == null)
            {
                return false;
            }
            bool isValid = true;
            // Third level for pointer formals: narrows by callee type before the section check.
            object rulesForPointer = GetRuleType(expressionToPointerTypeForCallee, CalleeIdentInfoType);
            if (rulesForPointer == null)
            {
                return false;
            }

            if (rulesForPointer.GetType() == typeof(RulesForPointer))
            {
                isValid = CheckExpToPointerTypeParamAssignmentForSection(semanticManager, rulesForPointer as RulesForPointer, expType);
            }
            return isValid;
        }
        
        /// <summary>
        /// Last level for pointer formals. Unlike ANY formals, SEL/slice shares the address-of
        /// rules here.
        /// </summary>
        private bool CheckExpToPointerTypeParamAssignmentForSection(ISemanticManager semanticManager, RulesForPointer rulesForPointer, ExpressionType expType)
        {
            if (rulesForPointer == null)
            {
                return false;
            }
            switch (expType)
            {
                case ExpressionType.PrimeC:
                    if (LeftSymbolInfoSection == Section.LOCAL)
                    {
                        // A LOCAL plain expression is judged by the right operand's type and
                        // literal kind in IsValidPrimCAssignmentToPointer.
                        return IsValidPrimCAssignmentToPointer(semanticManager);
                    }
                    else if (IsValidOutputOrInoutSectionConstantAssignment())
                    {
                        return true;
                    }
                    return false;
                case ExpressionType.AddOff:
                case ExpressionType.SelSlice:
                    // A LOCAL or OUTPUT formal delegates to the shared address-of check. An INPUT
                    // formal does so only for an SCL function, SCL function block or
                    // built-in-function callee, and other INPUT callees fall through to false.
                    if (LeftSymbolInfoSection == Section.LOCAL || LeftSymbolInfoSection == Section.OUTPUT)
                    {
                        return IsValidAddOffExpressionToAnyAndPointerTypeParamAssignmentForAllCalls();
                    }
                    else if (LeftSymbolInfoSection == Section.INPUT)
                    {
                        if (CalleeIdentInfoType.TypeClass == TypeClass.SclFunction ||
                        CalleeIdentInfoType.TypeClass == TypeClass.SclFunctionBlock || Equals(CalleeIdentInfoType, SclTypes.BuildInFunction))
                        {
                            return IsValidAddOffExpressionToAnyAndPointerTypeParamAssignmentForAllCalls();
                        }
                    }
                    return false; 
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Accepts a plain expression for a pointer formal in two stages. First it checks the right
        /// symbol's element type. If that fails, it checks the literal kind of the right
        /// expression's first child, where the accepted kinds depend on whether the target is a
        /// classic CPU.
        /// </summary>
        private bool IsValidPrimCAssignmentToPointer(ISemanticManager semanticManager)
        {
            if (IsValidPrimCAssignmentToPointerForRightIndentElementTypeCheck(semanticManager.LegacyIdentInfoTypeTranslator))
            {
                return true;
            }
            else
            {
                TargetCpu currentCPU = semanticManager.ParserOptions.CurrentCpu;
                if (UtilityClass.GetInstance.IsClassicCPU(currentCPU))
                {
                    // On a classic CPU, string, char and numeric constants and the null constant
                    // are accepted, while bool constants are not.
                    if ((RightExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.CSLSI_STRCONST ||
                        (RightExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.CSLSI_CHRCONST ||
                        (RightExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.CSLSI_NUMCONST ||
                        ParamAssignmentUtility.GetInstance.IsNullConstant(RightExpression.FirstChild as ISCLBaseNode))
                    {
                        return true;
                    }
                    else { return false; }
                }
                else if ((RightExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.CSLSI_BOOLCONST ||
                    (RightExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.CSLSI_NUMCONST ||
                    ParamAssignmentUtility.GetInstance.IsNullConstant(RightExpression.FirstChild as ISCLBaseNode))
                {
                    return true;
                }
                return false;
            }
        }
        
        /// <summary>
        /// True when a right symbol exists and its element type class is Char, BoolStruct, Pointer
        /// or Void, or when the right symbol's own type, not its element type, is an SCL function.
        /// A missing right symbol gives false.
        /// </summary>
        private bool IsValidPrimCAssignmentToPointerForRightIndentElementTypeCheck(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (GetRightSymbolInfo() != null)
            {
                ISplType rightIdentElementType = legacyIdentInfoTypeTranslator.TranslateElementType(GetRightSymbolInfo());
                if (rightIdentElementType.TypeClass == TypeClass.Char || rightIdentElementType.TypeClass == TypeClass.BoolStruct ||
                    RightSymbolInfoType.TypeClass == TypeClass.SclFunction || rightIdentElementType.TypeClass == TypeClass.Pointer || 
                    rightIdentElementType.TypeClass == TypeClass.Void)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Second level for variant-reference formals: narrows by caller type and passes only the
        /// CPU on, since no expression kind reaches this chain. An unexpected rule type leaves
        /// isValid true.
        /// </summary>
        private bool CheckExpToVariantRefTypeParamAssignment(TargetCpu currentCPU, ExpressionToVariantRefType expressionToVariantRefType)
        {
            if (expressionToVariantRefType == null)
            {
                return false;
            }
            bool isValid = true;
            object expressionToVariantRefTypeForCallee = GetRuleType(expressionToVariantRefType, CallerIdentInfoType);
            if (expressionToVariantRefTypeForCallee == null)
            {
                return false;
            }

            if (expressionToVariantRefTypeForCallee.GetType() == typeof(ExpressionToVariantRefTypeForCallee))
            {
                isValid = CheckExpToVariantRefTypeParamAssignmentForCallee(currentCPU, expressionToVariantRefTypeForCallee as ExpressionToVariantRefTypeForCallee);
            }
            return isValid;
        }
    }
}
