namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.Lang.Model.Idents;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.PLInterface;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The Class ParamAssignment.
    /// </summary>
    internal partial class ParamAssignment : Assignment
    {
        /// <summary>
        /// Determines whether the current Const to Var type assignment is valid or not.
        /// </summary>
        /// <param name="semanticManager">The semantic manager instance.</param>
        /// <returns>
        ///   <c>True</c> if assignment is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsValidVarParamAssignment(ISemanticManager semanticManager)
        {
            TargetCpu cpuArea = semanticManager.ParserOptions.CurrentCpu;
            bool isValidAssignmentType = true;

            // The right side is classified first as elementary, then derived, then parameter type.
            // A right type that belongs to none of these is checked as a reference expression. The
            // category flags are tested with a full mask match, so a type has to carry every bit
            // of the category to fall into it.
            if ((RightTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
            {
                switch (RightTypeNode.SplType.TypeClass)
                {
                    // If constant is Struct/Error/Error_Any/Array then left hand side symbol type should be derived type (User Defined Type) – UDTs, Structures.
                    case TypeClass.Error_Any:
                    // Struct, Array and Error_Any values in the elementary category are still
                    // validated as derived values against the left side.
                    case TypeClass.Struct:
                    case TypeClass.Array:
                        isValidAssignmentType = IsValidVarArrayVarStructParamAssignment(semanticManager);
                        break;
                    // When the left category matches none of the three branches, the result stays
                    // true and the assignment is accepted.
                    default:
                        // If constant is any elementary type then left hand side symbol could be any type [need to check the same rule applied in derive to derived type
                        // because for some tests we doesn’t have typed declarations that’s why adding these checks as left hand side symbol can be any type]
                        if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
                        {
                            isValidAssignmentType = CheckElementaryToElementaryTypeParamAssignment(cpuArea);
                        }
                        else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
                        {
                            // An elementary actual value is never accepted by a derived formal
                            // parameter, such as a structure or UDT.
                            isValidAssignmentType = false;
                        }
                        else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
                        {
                            isValidAssignmentType = CheckElementaryToParametersTypeRule(semanticManager, new RulesElementaryToParameterType());
                        }
                        break;
                }
            }
            // For derived type on RHS
            else if ((RightTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
            {
                // A derived actual value is never accepted by an elementary formal parameter,
                // regardless of the concrete types.
                if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
                {
                    isValidAssignmentType = false;
                }
                else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
                {
                    isValidAssignmentType = CheckDerivedToDerivedTypeParamAssignment(semanticManager, new RulesDerivedToDerivedType());
                }
                else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
                {
                    // The value is assigned twice to the same variable. The result is the same as
                    // a single assignment.
                    isValidAssignmentType = isValidAssignmentType = CheckDerivedToParameterTypeRules(semanticManager, new RulesDerivedToParameterType());
                }
            }
            else if ((RightTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
                {
                    isValidAssignmentType = IsValidParametersToElementaryAndDerivedTypesParamAssignment(semanticManager.LegacyIdentInfoTypeTranslator);
                }
                else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
                {
                    // A parameter-type actual value is never accepted by a derived formal
                    // parameter.
                    isValidAssignmentType = false;
                }
                else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
                {
                    isValidAssignmentType = CheckParametersToParamtersTypesParamAssignment(semanticManager, new RulesParameterToParameterType());
                }
            }
            else
            {
                isValidAssignmentType = IsValidReferenceExpressionParamAssignment();
            }

            return isValidAssignmentType;
        }

        /// <summary>
        /// Determines whether the symbolic variable parameter assignment is valid or not.
        /// </summary>
        /// <param name="rightNode">The right node.</param>
        /// <param name="semanticManager">The semantic manager.</param>
        /// <param name="errorHandler">The error handler.</param>
        /// <param name="rightExpression">The right expression.</param>
        /// <param name="isErrorReported">if set to <c>true</c> [is error reported].</param>
        /// <returns>
        ///   <c>True</c> if assignment is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsValidSymVarParamAssignment(ISCLNode rightNode, ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression, ref bool isErrorReported)
        {
            TargetCpu cpuArea = semanticManager.ParserOptions.CurrentCpu;
            bool isValidAssignment = true;

            // To avoid duplicate error message.
            if (GetRightSymbolInfo() == null)
            {
                return isValidAssignment = false;
            }

            // The right node is expected to be an ISCLIdent. Any other node makes the cast produce
            // null, and reading SI then throws.
            switch (((ISCLBaseNode)(rightNode as ISCLIdent)).SI)
            {
                // Const to Var assignment
                case SCL_SYNTAXINFOTYPE.SYM_PRIM_VAR:
                        isValidAssignment = IsValidVarParamAssignment(semanticManager);
                        break;

                // &Var assignment
                case SCL_SYNTAXINFOTYPE.SYM_PRIM_VARABS:
                        isValidAssignment = IsValidVarAbsParameterAssignment(cpuArea);
                    break;

                // Var(i)/Var[i] assignment
                case SCL_SYNTAXINFOTYPE.SYM_PRIM_VARVAL:
                case SCL_SYNTAXINFOTYPE.SYM_PRIM_SV:
                    // An indexed or structured access whose left symbol is in VarTemp gets the
                    // plain variable rules. In every other section it gets the array and struct
                    // rules.
                    if (GetLeftSymbolInfo().BasicInfo.Section == Section.VarTemp)
                    {
                        isValidAssignment = IsValidVarParamAssignment(semanticManager);
                    }
                    else
                    {
                        isValidAssignment = IsValidVarArrayVarStructParamAssignment(semanticManager);
                    }
                    break;

                // Var_DB assignment
                case SCL_SYNTAXINFOTYPE.SYM_PRIM_VARDB:
                    isValidAssignment = IsValidVarDBParameterAssignment(semanticManager, errorHandler, rightExpression, ref isErrorReported);
                    break;
                // Any other syntax kind keeps the initial true and is accepted.
                default:
                    break;
            }

            return isValidAssignment;
        }

        /// <summary>
        /// Determines whether this instance is valid prim expression param assignment.
        /// </summary>
        /// <param name="semanticManager">The semantic manager instance.</param>
        /// <param name="rightExpression">The Right Expression node.</param>
        /// <param name="isErrorReported">if set to <c>true</c> [is error reported].</param>
        /// <returns>
        ///   <c>True</c> if assignment is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsValidPrimDExpressionParamAssignment(ISemanticManager semanticManager, ISCLExpression rightExpression, ref bool isErrorReported)
        {
            bool isValidPrimeAssignment = true;
            ISCLNode exprChildNode = null;

            exprChildNode = ((ISCLNode)rightExpression).FirstChild;

            // A right expression with no child is reported as missing and rejected. This is the
            // only error this method reports itself.
            if (exprChildNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STF_S_RightExpressionMissing,
                    (ISCLNode)rightExpression);
                return isValidPrimeAssignment = false;
            }

            switch (exprChildNode.ClassType)
            {
                case SCLNodeType.Idef:
                    // Symbolic constant is not valid as it can be any type and logic doesn’t know the left side symbol type.
                    if (UtilityClass.GetInstance.IsSymbolicConstant(((ISCLBaseNode)exprChildNode as ISCLBaseNode).SI))
                    {
                        isValidPrimeAssignment = CheckExpressionParamAssignmentRules(semanticManager);
                    }
                    else
                    {
                        isValidPrimeAssignment = IsValidSymVarParamAssignment(exprChildNode, semanticManager, semanticManager.ErrorHandler, rightExpression, ref isErrorReported);
                    }

                    break;
                // Constant literals and VvonMupLu nodes are always accepted at this level.
                case SCLNodeType.DCONST:
                case SCLNodeType.VvonMupLu:
                     isValidPrimeAssignment = true;
                    break;
                case SCLNodeType.ExprFC:
                     isValidPrimeAssignment = IsValidFunctionCallAssignment(semanticManager.LegacyIdentInfoTypeTranslator);
                    break;
                // An expression list is never a valid actual parameter here.
                case SCLNodeType.ExpressionLst:
                     isValidPrimeAssignment = false;
                    break;
                // Other node kinds keep the initial true.
                default:
                    break;
            }

            return isValidPrimeAssignment;
        }

        /// <summary>
        /// Determines whether the current Const. Var. Array to Var. Struct type assignment is valid or not.
        /// </summary>
        /// <param name="semanticManager">The semantic manager instance.</param>
        /// <returns>
        ///   <c>True</c> if assignment is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsValidVarArrayVarStructParamAssignment(ISemanticManager semanticManager)
        {
            bool isValidAssignmentType = true;

            // With an elementary left side, only Struct, Array or Error_Any right types can pass,
            // through the derived-to-derived rules. Every other right type is rejected.
            if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
            {
                switch (RightTypeNode.SplType.TypeClass)
                {
                    // For derived type Only if left is elementary type then Error/Error_Any/Struct/Array only user defined struct allowed
                    case TypeClass.Error_Any:
                    case TypeClass.Struct:
                    case TypeClass.Array:
                        isValidAssignmentType = CheckDerivedToDerivedTypeParamAssignment(semanticManager, new RulesDerivedToDerivedType());
                        break;
                    default:
                        isValidAssignmentType = false;
                        break;
                }
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
            {
                isValidAssignmentType = CheckDerivedToDerivedTypeParamAssignment(semanticManager, new RulesDerivedToDerivedType());
            }
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                isValidAssignmentType = CheckDerivedToParameterTypeRules(semanticManager, new RulesDerivedToParameterType());
            }

            return isValidAssignmentType;
        }

        /// <summary>
        /// Determines whether the current right hand side symbol is FB name.
        /// </summary>
        /// <returns>
        ///   <c>True</c> if Fb name is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsFunctionBlockName()
        {
            // A right symbol in Section.Temp counts as a block name. It is accepted if its basic
            // info is invalid, or if it is valid but declares no parameters.
            if (GetRightSymbolInfo() != null
                && RightSymbolInfoSection == Section.Temp)
            {
                if (!GetRightSymbolInfo().BasicInfo.IsValid)
                {
                    return true;
                }
                else if (GetRightSymbolInfo().BasicInfo.IsValid && ParamAssignmentUtility.GetInstance.GetParamCount(GetRightSymbolInfo()) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the current right hand side symbol is FC name.
        /// </summary>
        /// <param name="legacyIdentInfoTypeTranslator">The legacy identifier information type translator.</param>
        /// <returns>
        ///   <c>True</c> if Fb name is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsFunctionName(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (GetRightSymbolInfo() != null
                && RightSymbolInfoSection == Section.Temp)
            {
                if (!GetRightSymbolInfo().BasicInfo.IsValid)
                {
                    return true;
                }
                else if (GetRightSymbolInfo().BasicInfo.IsValid)
                {
                    // A function with parameters is accepted as a function name only if it is a
                    // void FC. A function without parameters is always accepted.
                    if (ParamAssignmentUtility.GetInstance.GetParamCount(GetRightSymbolInfo()) != 0)
                    {
                        return IsVoidFC(GetRightSymbolInfo(), legacyIdentInfoTypeTranslator);
                    }

                    return true;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the current right hand side symbol is DB name.
        /// </summary>
        /// <returns>
        ///   <c>True</c> if Fb name is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsDataBlockName()
        {
            if (GetRightSymbolInfo() != null 
                && RightSymbolInfoSection == Section.Temp)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the current right hand side symbol is Void function
        /// </summary>
        /// <param name="actualParamInfo">The actual paramr identifier information type.</param>
        /// <param name="legacyIdentInfoTypeTranslator">The legacy identifier info type translator.</param>
        /// <returns>
        ///   <c>True</c> if Fb name is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsVoidFC(ISymbol actualParamInfo, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // The element type of the symbol is translated, and only a Void result counts as a
            // void FC.
            if (legacyIdentInfoTypeTranslator.TranslateElementType(actualParamInfo).TypeClass != TypeClass.Void)
            {
                return false;
            }

            return true;
        }

        private bool IsFCInputParamterAssignedToInoutOrOutputParamter(ISemanticManager semanticManager, ISCLBaseNode paramAssignNode)
        {
            bool isError = false;
            // This rule applies only to classic CPUs, and only inside a function call. On those it
            // is an error to pass an FC input parameter on to an InOut or Output parameter. The
            // method returns true when it has reported that error.
            if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu)
                && CallerIdentInfoType.TypeClass == TypeClass.FunctionCall
                 && GetRightSymbolInfo() != null
                && IsValidInputParamterAssignedToInoutOrOutputParamter())
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                                    MessageId.STF_S_AssignInputParamToOutput_InoutClsC, (ISCLNode)paramAssignNode);
                return isError = true;
            }

            return isError;
        }

        /// <summary>
        /// Determines whether input parameter assignment to output or static parameter section is valid or not.
        /// </summary>
        /// <returns>True or false.</returns>
        private bool IsValidInputParamterAssignedToInoutOrOutputParamter()
        {
            // Only a right symbol from VarInput can trigger the error. The target must be VarInOut
            // or an output section.
            if (RightSymbolInfoSection == Section.VarInput)
            {
                if (LeftSymbolInfoSection == Section.VarInOut || IsOutputSection())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is parameter assignment rules applications check required].
        /// </summary>
        /// <param name="formalParaTypeNode">The formal parameter type node.</param>
        /// <returns>
        ///   <c>true</c> if [is parameter assignment rules applications check required]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsParameterAssignmentRulesCheckRequired(SclTypeNode formalParaTypeNode, ISymbol calleeSymbol, out bool isLocalParameterConstant)
        {
            isLocalParameterConstant = false;

            // The && operators bind tighter than ||. The check is skipped for any of three cases:
            // a built-in STRING_TO_ conversion, a PointerComplex formal parameter, or a TYPEOF
            // right expression. The name comparison uses the invariant culture, so it does not
            // depend on the locale.
            if (calleeSymbol != null
                && SclTypes.BuildInFunction.Equals(CalleeIdentInfoType)
                && calleeSymbol.BasicInfo.RawName.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Contains("STRING_TO_")
                || formalParaTypeNode.SplType.TypeClass == TypeClass.PointerComplex || (RightExpression as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.SYM_PRIM_TYPEOF)
            {
                return false;
            }

            ISCLExpression primcExpr = TreeTraveller.GetInstance.GetPrimcExpression(RightExpression);

            // Only a parenthesised primary expression can skip the rules. Every other shape
            // requires them.
            if ((primcExpr != null) && ((ISCLBaseNode)primcExpr).SI == SCL_SYNTAXINFOTYPE.P_PARENTH)
            {
                //Expression (Right Expr)
                ISCLBaseNode actualParamNode = ((ISCLNode)primcExpr).FirstChild as ISCLBaseNode;

                // NULL, ANY or VOID passed to a parameter-type formal parameter skips the rules.
                // If that constant lives in the ConstProgram area, the out flag reports a local
                // parameter constant.
                if (ParamAssignmentUtility.GetInstance.IsParameterType(formalParaTypeNode.SplType) && IsConstantSIType(actualParamNode))
                {
                    if (((ISCLNode)actualParamNode).Symbol?.ConstantInfo?.PointerArea == OperandRange.ConstProgram)
                    {
                        isLocalParameterConstant = true;
                    }

                    return false;
                }

                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Determines whether the constant is of type SCL_SYNTAXINFOTYPE.K_NULL, SCL_SYNTAXINFOTYPE.KT_ANY, SCL_SYNTAXINFOTYPE.KT_VOID.
        /// </summary>
        /// <param name="constNode">The constant node.</param>
        /// <returns>
        ///   <c>True</c> if SI types are of mentioned types, otherwise <c>False</c>.
        /// </returns>
        private bool IsConstantSIType(ISCLBaseNode constNode)
        {
            // Only ConstIdAssign nodes qualify. A NULL, ANY or VOID keyword on any other node kind
            // returns false.
            if (((ISCLNode)constNode).ClassType == SCLNodeType.ConstIdAssign)
            {
                switch (constNode.SI)
                {
                    case SCL_SYNTAXINFOTYPE.K_NULL:
                    case SCL_SYNTAXINFOTYPE.KT_ANY:
                    case SCL_SYNTAXINFOTYPE.KT_VOID:
                        return true;

                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the assignment of FC to any variable is valid or not.
        /// </summary>
        /// <param name="legacyIdentInfoTypeTranslator">The legacy identifier information type translator.</param>
        /// <returns>
        ///   <c>True</c> if assignment is valid other-wise <c>False</c>.
        /// </returns>
        private bool IsValidFunctionCallAssignment(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            bool isValidCalleAssignment = true;

            if (GetLeftSymbolInfo() == null)
            {
                return isValidCalleAssignment = false;
            }

            // This is to handle RETVAL assignment - bypass FC call validation if the assignment is for RETVAL.
            if (GetLeftSymbolInfo().ParameterInfo.ONr == -2)
            {
                return isValidCalleAssignment;
            }

            // For PLC Enumeration. LeftSymbolInfoType properties redefines the type when symbols are from a module.
            ISplType baseLeftSymbolInfoType = LeftSymbolInfoType;
            // Library and built-in parameter symbols are re-translated to their element type.
            // LeftSymbolInfoType may redefine the type for symbols that come from a module.
            if (SymbolHelper.IsLibraryOrBuiltInParameterSymbol(GetLeftSymbolInfo()))
            {
                baseLeftSymbolInfoType = legacyIdentInfoTypeTranslator.TranslateElementType(GetLeftSymbolInfo());
            }

            // Assigning value to actual parameter in caller section causes error.
            // Sample - FC call "Temp" variable assignment [Temp := FC(var := 2);]
            if (baseLeftSymbolInfoType.TypeClass == TypeClass.BlockFC || baseLeftSymbolInfoType.TypeClass == TypeClass.BlockFB
                || baseLeftSymbolInfoType.TypeClass == TypeClass.DynamicParameterType)
            {
                isValidCalleAssignment = false;
            }

            if (GetRightSymbolInfo() != null
                && SclTypes.BuildInDirectFunction.Equals(RightSymbolInfoType))
            {
                return isValidCalleAssignment = true;
            }

            // Apart from built-in direct functions, an FC result can only be passed to a VarInput
            // parameter. The DB check runs only if the block-type check above passed.
            if (LeftSymbolInfoSection != Section.VarInput)
            {
                return isValidCalleAssignment = false;
            }
            else if (isValidCalleAssignment)
            {
                isValidCalleAssignment = IsValidBlockDBAssignment(legacyIdentInfoTypeTranslator);
            }

            return isValidCalleAssignment;
        }

        /// <summary>
        /// Determines whether Extended Parameters to elementary or non parameters type rules are correct or not.
        /// </summary>
        /// <param name="legacyIdentInfoTypeTranslator">The legacy identifier information type translator.</param>
        /// <returns>
        ///   <c>True</c> if I/O constants is correct otherwise <c>False</c>.
        /// </returns>
        private bool IsValidParametersToElementaryAndDerivedTypesParamAssignment(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            SclTypeNode rightTypeNode = RightTypeNode;

            // A block or DB name passed by its name is accepted only by a VarInput formal
            // parameter. Every other right type is accepted here.
            switch (rightTypeNode.SplType.TypeClass)
            {
                case TypeClass.FunctionBlock:
                    if (IsFunctionBlockName())
                    {
                        return LeftSymbolInfoSection == Section.VarInput;
                    }
                    break;
                case TypeClass.FunctionCall:
                    if (IsFunctionName(legacyIdentInfoTypeTranslator))
                    {
                        return LeftSymbolInfoSection == Section.VarInput;
                    }
                    break;
                case TypeClass.DBAny:
                    if (IsDataBlockName())
                    {
                        return LeftSymbolInfoSection == Section.VarInput;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Is valid pointer assignment or not.
        /// </summary>
        /// <param name="semanticManager">The semantic manager instance.</param>
        /// <param name="actualParameter">The Actual Parameter.</param>
        /// <param name="actualParamSymbol">The Actual Parameter Symbol.</param>
        /// <param name="formalParamSymbol">The Formal Parameter Symbol.</param>
        /// <returns><c>true</c> if it is valid otherwise false.</returns>
        private bool IsValidPointerAssignment(ISemanticManager semanticManager, ISCLExpression actualParameter, ISymbol actualParamSymbol, ISymbol formalParamSymbol)
        {
            // Global DB's are not allowed.
            TypeClass actualParameterType = actualParameter.SplType.TypeClass;

            // A TYPECONST actual value fails against a GlobalDB pointer formal in two cases. One
            // is ANY under an Error_Any parent. The other is GlobalDB under an ObjectProperty
            // parent. These two cases are how DBAny void shows up.
            if (((ISCLBaseNode)actualParameter).SI == SCL_SYNTAXINFOTYPE.SYM_PRIM_TYPECONST &&
               ((actualParameterType == TypeClass.Any && SymbolHelper.GetParentSymbol(actualParamSymbol)?.TypeInfo.Type.TypeClass == TypeClass.Error_Any) ||
               (actualParameterType == TypeClass.GlobalDB && SymbolHelper.GetParentSymbol(actualParamSymbol)?.TypeInfo.Type.TypeClass == TypeClass.ObjectProperty)))
            {
                // Global DB's are not allowed.
                // FC and DBAny Void is not allowed as Pointer actual parameter.
                // Here DBAny void treated in two cases GLOBAL_DB and OBJECTPROPERTY through TYPECONST SI type.
                if (formalParamSymbol.TypeInfo.Type.IsOfCategory(TypeCategory.GlobalDB_Pointer))
                {
                    return false;
                }
            }

            // On 1200 CPUs, a ConstString formal parameter rejects a symbol from the Temp or
            // VarTemp range. Every guard in this chain has to pass before the symbol is read.
            if (UtilityClass.GetInstance.Is1200CPU(semanticManager.ParserOptions.CurrentCpu) && GetLeftSymbolInfo() != null && semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(GetLeftSymbolInfo()).TypeClass == TypeClass.ConstString && actualParameter != null && ((ISCLNode)actualParameter).FirstChild != null && ((ISCLNode)actualParameter).FirstChild.Symbol != null)
            {
                var rightSymbol = ((ISCLNode)actualParameter).FirstChild.Symbol;
                if (rightSymbol.TypeInfo.Range == OperandRange.Temp || rightSymbol.TypeInfo.Range == OperandRange.VarTemp)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether ParameterAssignment In Dynamic Section is valid or not.
        /// </summary>
        /// <param name="semanticManager">The Semantic Manager.</param>
        /// <param name="actualParameter">The actual parameter.</param>
        /// <returns>True or False.</returns>
        private bool IsValidActualParameterAssignmentForDynamicSection(ISemanticManager semanticManager, ISCLExpression actualParameter)
        {
            //parameter assignment in dynamics not allowed
            //FC1200Dynamic.SetPointer(pDB := dynamicSection.pObject); ss3 :=pDB.OBJECTPROPERTY _SCRIPT_INITIALIZER();
            //here SetPointer FC can have any in pointer complex and both ps ObjectProperty, or typeOf i.e., void can be assgined.
            //&DB::DYNAMICSECTION illegal with primary expression.
            //&DB::ss3 illegal primary expression.
            if (m_FormalIdentConditions.Contains(DataTypeConditions.D_PointerComplex)
                && !IsValidParameterAssignmentForDynamicSection(actualParameter, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                           MessageId.STF_S_DynamicSectionNotAllowed, (ISCLNode)actualParameter);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether actual parameter not allowed or not.
        /// </summary>
        /// <param name="actualParameter">The actual parameter.</param>
        /// <returns>True or false.</returns>
        private bool IsValidParameterAssignmentForDynamicSection(ISCLExpression actualParameter, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            ISCLExpression actualParamExpression = actualParameter;
            // Nested SYM_PRIM_EXPR wrappers are peeled off until the first inner Expression
            // sibling is reached. A null at any point ends the loop, and the result is false.
            while (actualParamExpression != null && ((ISCLBaseNode)actualParamExpression).SI == SCL_SYNTAXINFOTYPE.SYM_PRIM_EXPR)
            {
                actualParamExpression = ((ISCLNode)actualParamExpression).FirstChild.GetNextSibOf(SCLNodeType.Expression) as ISCLExpression;
            }

            if (actualParamExpression != null)
            {
                // Only dynamic-section, parenthesised and object-property expressions can be
                // valid. Any other syntax kind returns false.
                if (((ISCLBaseNode)actualParamExpression).SI == SCL_SYNTAXINFOTYPE.KC_DYNAMIC_SECTION || ((ISCLBaseNode)actualParamExpression).SI == SCL_SYNTAXINFOTYPE.P_PARENTH || ((ISCLBaseNode)actualParamExpression).SI == SCL_SYNTAXINFOTYPE.SYM_PRIM_OBJECT_PROPERTY)
                {
                    // A function call inside the expression is never allowed.
                    if (((ISCLNode)actualParamExpression).FirstChild != null && ((ISCLNode)actualParamExpression).FirstChild.GetNextSibOf(SCLNodeType.ExprFC) != null)
                    {
                        return false;
                    }

                    ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpression, legacyIdentInfoTypeTranslator);
                    // An InOut symbol is allowed only when an Instance is passed to a
                    // PointerComplex left parameter.
                    if (identNode != null && identNode.Symbol != null
                        && identNode.Symbol.BasicInfo.Section == Section.InOut)
                    {
                        if (GetLeftSymbolInfo()?.TypeInfo.Type.TypeClass == TypeClass.PointerComplex && identNode.Symbol.TypeInfo.Type.TypeClass == TypeClass.Instance)
                        {
                            return true;
                        }

                        return false;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// If left side has lossy conversion not supported, then we need to perform an explicit conversion.
        /// </summary>
        /// <param name="semanticManager">The Semantic manager instance.</param>
        /// <param name="actualParamExpr">The Actual parameter Expression.</param>
        private void ProcessIdentConditions(ISemanticManager semanticManager, ISCLExpression actualParamExpr)
        {
            // The field is only ever set to true here, never reset when the condition is absent. A
            // value set earlier therefore persists into later calls.
            if (m_FormalIdentConditions != null && m_FormalIdentConditions.Contains(DataTypeConditions.D_SupportedLossyImplicitConversion))
            {
                m_IsNotSupportedLossyImplicitConversion = true;
            }

            if (m_IsNotSupportedLossyImplicitConversion)
            {
                // When the actual value resolves to an identifier, a BIT or BYTE sub-expression on
                // that symbol clears the flag.
                ISCLNode rightParamNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator);
                if (rightParamNode != null)
                {
                    ISymbol rightElementSymbol = rightParamNode.Symbol;
                    IList<SCL_SYNTAXINFOTYPE> typeIdList = new List<SCL_SYNTAXINFOTYPE>();
                    typeIdList.Add(SCL_SYNTAXINFOTYPE.KR_BIT);
                    typeIdList.Add(SCL_SYNTAXINFOTYPE.KR_BYTE);

                    if (actualParamExpr != null && TreeTraveller.GetInstance.GetExpressionOfGivenSIType(semanticManager, typeIdList, actualParamExpr, rightElementSymbol) != null)
                    {
                        m_IsNotSupportedLossyImplicitConversion = false;
                    }
                }
                else
                {
                    ISCLExpression primObj = null;
                    // When there is no identifier, a primary constant inside an expression that is
                    // not a specified constant clears the flag.
                    if ((primObj = TreeTraveller.GetInstance.IsExpressionContainsPrimC(actualParamExpr)) != null && !((ISCLNode)actualParamExpr).IsSpecifiedConst)
                    {
                        m_IsNotSupportedLossyImplicitConversion = false;
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether Left Side Variable is of Read Only Type and the code is not under read only section.
        /// </summary>
        /// <param name="semanticManager">The semantic  manager instance.</param>
        /// <param name="ignoreAccessibilityCheck">Flag indicating whether to ignore accessibility check.</param>
        /// <returns>False if ReadOnly data is used on the Left Side otherwise true.</returns>
        protected virtual bool IsReadOnly(ISemanticManager semanticManager, bool ignoreAccessibilityCheck)
        {
            BlockLogicError bLogicError;
            // Accessibility is skipped only when the caller asks for it. The error that comes back
            // is reported on the parameter assignment node.
            if (UtilityClass.GetInstance.IsReadOnly(GetLeftSymbolInfo(), ignoreAccessibilityCheck, false, out bLogicError))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                    bLogicError, (ISCLNode)ParamAssignNode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check whether passed parameter is supported on the Managed Object or not.
        /// </summary>
        /// <param name="semanticManager">The Semantic Manager.</param>
        protected virtual bool CheckParameterType(ISemanticManager semanticManager)
        {
            return true;
        }

        /// <summary>
        /// Validates the section specific semantics.
        /// </summary>
        /// <param name="semanticManager">The semantic  manager instance.</param>
        /// <param name="rightSymbol">The Right symbol.</param>
        /// <param name="leftSymbol">The Left symbol.</param>
        /// <param name="extendedTypeChecker">The extended type checker.</param>
        protected virtual bool ValidateSectionSpecificSemantics(ISemanticManager semanticManager, ISymbol rightSymbol, ISymbol leftSymbol, ExtendedTypeChecker extendedTypeChecker)
        {
            // The base version resets the implicit-check flag, so later steps still perform the
            // implicit check. Overrides that set it to true make them skip it.
            IsImplicitCheckAlreadyPerformed = false;
            return true;
        }

        /// <summary>
        /// Validates the parameter types.
        /// </summary>
        /// <param name="semanticManager">The semantic  manager instance.</param>
        /// <returns>
        /// True or False.
        /// </returns>
        protected bool ValidateParameterTypes(ISemanticManager semanticManager)
        {
            ISCLExpression primeExpr = null;
            // Only a primary constant on the right is restricted. It must be NULL, ANY, VOID or
            // POINTER. Any other constant is reported with the classic input-to-output message.
            if ((primeExpr = TreeTraveller.GetInstance.GetPrimcExpression(m_RightExpression)) != null)
            {
                // The "as" cast is not checked for null. The first child of the primary expression
                // must be an SCLBaseNode.
                SCLBaseNode actualParamNode = ((ISCLNode)primeExpr).FirstChild as SCLBaseNode;

                if (actualParamNode.SI != SCL_SYNTAXINFOTYPE.K_NULL && actualParamNode.SI != SCL_SYNTAXINFOTYPE.KT_ANY
                    && actualParamNode.SI != SCL_SYNTAXINFOTYPE.KT_VOID && actualParamNode.SI != SCL_SYNTAXINFOTYPE.KT_POINTER)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                                    MessageId.STF_S_AssignInputParamToOutput_InoutClsC, (ISCLNode)ParamAssignNode);
                    return false;
                }
            }

            return true;
        }
    }
}
