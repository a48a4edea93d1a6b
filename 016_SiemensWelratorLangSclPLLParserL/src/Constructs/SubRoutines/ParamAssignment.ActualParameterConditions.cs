/*
 * Checks, during semantic analysis of a parameter assignment in a call, whether the actual
 * parameter on the right side meets the conditions stored in m_FormalIdentConditions for the
 * formal parameter on the left. It also checks the DB, variant and absolute-variable assignment
 * rules, which depend on CPU and call kind. Each check reads the shared condition set and the
 * assignment's left and right symbol info. On a broken rule it reports a semantic error through
 * semanticManager.ErrorHandler and returns false; true means the value was accepted or the
 * condition did not apply. The FC/FB entry points delegate to IsValidDBToParameterTypes or
 * IsValidDBToParameterTypesforPlusPlcs, and the tree helpers find the symbol node beneath an
 * expression.
 */
using System;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Implements Param_Assignment
    /// </summary>
    internal partial class ParamAssignment : Assignment
    {
        #region Compile Checks
        
        #region actual parameter condition check
        /// <summary>
        /// The else-if chain means only the first matching condition family is checked: pointer
        /// conformity, then BLOCK on an INPUT formal, then NOT_FLATTENED_BLOCK. Any other condition
        /// set falls through to true at the end.
        /// </summary>
        private bool CheckActualParameterIsValidDataTypeCondition(ISemanticManager semanticManager , ISymbol leftSymbol, ISymbol rightSymbol ,ISCLExpression rightNode, ISCLNode rightVarNode)
        {
            // Without a formal symbol there is nothing to compare against, so the actual parameter
            // is accepted.
            if (leftSymbol == null)
            {
                return true;
            }
            // Under pointer conformity, an actual parameter whose parent symbol translates to a
            // Pointer is accepted at once, for example a member reached through a pointer.
            if(m_FormalIdentConditions.Contains(DataTypeConditions.POINTERCONFORMITY))
            {
                if(rightSymbol != null && SymbolHelper.GetParentSymbol(rightSymbol)!=null 
                    && semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(SymbolHelper.GetParentSymbol(rightSymbol)).TypeClass == TypeClass.Pointer
                    )
                {
                    return true;
                }
                // With the symbolic-assignment or elementwise variant, an element of a Byte array
                // is also accepted. The parent must translate to Array and the element type to
                // Byte.
                if (m_FormalIdentConditions.Contains(DataTypeConditions.POINTERCONFORMITYSYMBOLICASSIGNMENT)
                    || m_FormalIdentConditions.Contains(DataTypeConditions.POINTERCONFORMITYELEMENTWISE))
                {
                    if (rightSymbol != null && SymbolHelper.GetParentSymbol(rightSymbol) != null
                       && semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(SymbolHelper.GetParentSymbol(rightSymbol)).TypeClass == TypeClass.Array
                       && semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol).TypeClass == TypeClass.Byte)
                    {
                        // For symbolic assignment the formal type must pass
                        // TypeContainsOnlyBoolMembers as well. That helper reports its own error,
                        // so this path returns false without a second report.
                        if (m_FormalIdentConditions.Contains(DataTypeConditions.POINTERCONFORMITYSYMBOLICASSIGNMENT)
                            && !TypeContainsOnlyBoolMembers(semanticManager , leftSymbol, rightNode))
                        {
                            return false;
                        }
                        return true;
                    }
                }
                // Reached by every pointer-conformity case not accepted above, so exactly one
                // Parameter_PointerConformity error is reported.
                semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.Parameter_PointerConformity, rightNode);
                return false;
            }
            else if(m_FormalIdentConditions.Contains(DataTypeConditions.BLOCK) 
                && LeftSymbolInfoSection == Section.INPUT) //(also blockTyp)
            {
                // A BLOCK formal needs a resolved symbol; a missing one is reported as a
                // pointer-conformity error.
                if (rightSymbol == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.Parameter_PointerConformity, rightNode);
                    return false;   
                }
                // For an array actual parameter, the symbol checked is the one found under the
                // expression by GetArrayInvisibleSymVarNode. If no node is found, arrSymNode stays
                // null and is passed on as null.
                ISymbol arrSymNode = null;
                if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass == TypeClass.Array)
                {
                    ISCLNode tmpNode = GetArrayInvisibleSymVarNode(rightNode);
                    if (tmpNode != null)
                        arrSymNode = tmpNode.Symbol;
                }
                else
                    arrSymNode = rightSymbol;
                
                ErrorInfo Info;
                // FitsToOnlyArrayElements fills Info on failure, and its HelpId becomes the
                // reported error.
                if(!semanticManager.IdentCache.SyntaxCheckHelper.FitsToOnlyArrayElements(arrSymNode, new []{DataTypeConditions.BLOCK}, Section.INPUT, 11, out Info))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(Info.HelpId, rightNode);
                    return false;
                }
                return true;
            }
            else if (m_FormalIdentConditions.Contains(DataTypeConditions.NOT_FLATTENED_BLOCK))
            {
                // isError collects the rejecting cases so the single Parameter_NotFlattenedArray
                // report at the end covers both the library case and the non-block case.
                bool isError = false;
                if (rightVarNode == null)
                {
                    // constants are accepted
                    return true;
                }
                // Actual parameters whose type IsParameterType recognises are accepted without
                // looking at allocation.
                if (ParamAssignmentUtility.GetInstance.IsParameterType(RightSymbolInfoType))
                {
                    return true;
                }
                // A LIBRARY-section actual parameter is rejected only when the parser options mark
                // the block as optimized; otherwise the allocation check below decides.
                if (RightSymbolInfoSection == Section.LIBRARY
                    && semanticManager.ParserOptions.OptimizedBlock)
                {
                    isError = true;
                }
                else if (rightSymbol.CompileInfo.AllocationType != AllocationType.Untagged)
                {
                    // antecedent symbols are accepted
                    if (UtilityClass.GetInstance.IsAntecedentSymbol(rightVarNode))
                    {
                        // Among tagged, non-library symbols, antecedent symbols and symbols whose
                        // element type passes IsBlockType are accepted. Everything else is an
                        // error.
                        return true;
                    }
                    if (IsBlockType(semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol), RightSymbolInfoType))
                    {
                        return true;
                    }
                    else
                    {
                        isError = true;
                    }
                }
                else//fixed
                {
                    // Untagged allocation is accepted without further checks.
                    return true;
                }
                if (isError)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.Parameter_NotFlattenedArray, rightNode);
                    return false;
                }
            }
            // Reached when no condition family applied, or when a NOT_FLATTENED_BLOCK case set no
            // error.
            return true;
        }

        /// <summary>
        /// Delegates to FitsToOnlyArrayElements with the POINTERCONFORMITYSYMBOLICASSIGNMENT
        /// condition. It passes the formal symbol's section, the ident node's UId and the formal's
        /// type class, and reports the helper's error on failure.
        /// </summary>
        private bool TypeContainsOnlyBoolMembers(ISemanticManager semanticManager , ISymbol symPaSymbol, ISCLExpression experesssionNode)
        {
            ErrorInfo info;
            var leftDataType = symPaSymbol.TypeInfo.Type.TypeClass;
            // The ident node is taken from the expression, so the check runs on the symbol named
            // in the expression, not on the expression's own type.
            ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(experesssionNode
                                ,semanticManager.LegacyIdentInfoTypeTranslator);

            if (!semanticManager.IdentCache.SyntaxCheckHelper.FitsToOnlyArrayElements(identNode.Symbol, new[] { DataTypeConditions.POINTERCONFORMITYSYMBOLICASSIGNMENT }
                , symPaSymbol.BasicInfo.Section, identNode.UId, out info, leftDataType))
            {
                BlockLogicError blockLogicError;
                // HelpId is a string here. If it does not parse as a BlockLogicError, TryParse
                // leaves blockLogicError at the enum's default value, and that value is still
                // reported.
                Enum.TryParse(info.HelpId, out blockLogicError);
                semanticManager.ErrorHandler.ReportSemanticError(blockLogicError, experesssionNode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks down from an expression node to a symbol node. When the node is an ISCLBaseNode
        /// whose SI equals RELATIONSHIP_OP, it recurses into the AuxiliaryNodes sibling returned
        /// for the first child. Otherwise it returns the next SclSymbol sibling starting at the
        /// first child.
        /// </summary>
        private ISCLNode GetArrayInvisibleSymVarNode(ISCLNode node)
        {            
            if(node != null && node.FirstChild != null)
            {
                var relOpNode = node as ISCLBaseNode;
                if(relOpNode!=null && relOpNode.SI == SCL_SYNTAXINFOTYPE.RELATIONSHIP_OP)
                    return GetArrayInvisibleSymVarNode(node.FirstChild.GetNextSibOf(SCLNodeType.AuxiliaryNodes));                 
                else
                    return TreeTraveller.GetInstance.GetNextSiblingOf(node.FirstChild
                                         ,SCLNodeType.SclSymbol);               
            } 
            // A null node, or one without children, yields null, which the BLOCK check passes on
            // as a null symbol.
            return null;
        }
        #endregion
        #region actual parameter condition OnlyCharWCharConditions check
        /// <summary>
        /// Applies only when the formal carries ONLYCHARCONDITION or ONLYWCHARCONDITION and the
        /// actual parameter has a symbol. Without a symbol, as for a literal, the check is skipped
        /// and true is returned.
        /// </summary>
        private bool CheckActualParameterIsValidOnlyArrayOfCharWCharConditions(ISemanticManager semanticManager, ISymbol rightSymbol, ISCLExpression rightNode)
        {
            if (m_FormalIdentConditions.Contains(DataTypeConditions.ONLYCHARCONDITION)
                || m_FormalIdentConditions.Contains(DataTypeConditions.ONLYWCHARCONDITION))
            {
                if (rightSymbol != null)
                {
                    // The outer type comes from the expression, while the element type is
                    // translated from the symbol. An indexed or nested expression can therefore be
                    // judged by its expression type and its symbol's element type together.
                    ISplType rightType = rightNode.SplType;
                    ISplType rightElementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
                    if (isValidFormalIdentCondition(rightType, rightElementType))
                    {
                        return true;
                    }
                    else
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.Parameter_PointerConformity, rightNode);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Example: a formal with ONLYCHARCONDITION and an actual Array of WChar fails, because
        /// only Char or ECharE elements match that condition. If both conditions are present,
        /// either element family passes. Any non-array, non-Variant type fails.
        /// </summary>
        private bool isValidFormalIdentCondition(ISplType rightType, ISplType rightElementType)
        {
            // Variant is also considered valid
            if (rightType.TypeClass == TypeClass.Variant ||
                (rightType.TypeClass == TypeClass.Array
                && ((m_FormalIdentConditions.Contains(DataTypeConditions.ONLYCHARCONDITION)
                        && (rightElementType.TypeClass == TypeClass.Char || rightElementType.TypeClass == TypeClass.ECharE))
                    || (m_FormalIdentConditions.Contains(DataTypeConditions.ONLYWCHARCONDITION)
                        && (rightElementType.TypeClass == TypeClass.WChar || rightElementType.TypeClass == TypeClass.EWCharE))
                    )
                ))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region actual parameter condition NoConstant check
        /// <summary>
        /// Both flags start true, and at most one of them is cleared by the first matching test in
        /// the chain. That order decides which of the two errors is reported.
        /// </summary>
        private bool CheckActualParameterIsValidNoConstantCondition(ISemanticManager semanticManager , ISymbol leftSymbol, ISCLExpression rightNode)
        {
            bool functionCall = true;
            bool constant = true;
            if (m_FormalIdentConditions.Contains(DataTypeConditions.NoConstant))
            {
                ISCLExpression exp = null;
                // When IsExpressionContainsPrimC returns a node, the expression is treated as a
                // constant, and this test runs before any variable test.
                if ((exp = TreeTraveller.GetInstance.IsExpressionContainsPrimC(rightNode)) != null)
                {
                    constant = false; // constant Expression
                }
                else if (!UtilityClass.GetInstance.IsValidVariable(semanticManager,rightNode, out exp))
                {
                    // An expression that IsValidVariable rejects, such as "a.b[i];" per the note,
                    // is treated as a function call.
                    functionCall = false; // Invalid variable like "a.b[i];" means functioncall
                }
                else if(IsInstructionCall(rightNode, semanticManager.LegacyIdentInfoTypeTranslator))
                {
                    // An expression whose symbol node is an instruction call, or has SYMTAB SI, is
                    // rejected the same way as a function call.
                    functionCall = false;
                }
                else if (rightNode.IsSpecifiedConst)
                {
                    // For a specified constant, constant ends false when the symbol is a global or
                    // a local constant. Example: a local constant gives true after the global
                    // test, then false after the local test, so SCL_10363 is reported.
                    ISymbol symbol = null;                    
                    GetRightIdentInfoIfAny(semanticManager, rightNode, out symbol);
                    constant = !UtilityClass.GetInstance.IsGlobalConst(symbol); // Not global constant
                    //if constant is TRUE, it means its constant
                    if (constant)
                        constant = !UtilityClass.GetInstance.IsLocalConst(symbol); // Not local constant
                }
            }
            if (!constant) // if Expression is constant, then error
            {
                // The constant error is checked first, so an expression marked as both constant
                // and function call reports only SCL_10363.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_10363_Param_AssignIllegal, rightNode);
                return false;
            }
            // if its not functioncall
            if (!functionCall)
            {
                // The function-call error is looked up through MessageId_Hash and carries the
                // formal's raw name as a message argument.
                var msgInfo = MessageId_Hash.GetMessageInfo(BlockLogicError.Parameter_NoConstant_FunctionCallError);
                semanticManager.ErrorHandler.ReportSemanticError(msgInfo.MessageId, rightNode, msgInfo.MessageNumber
                                                           , leftSymbol.BasicInfo.RawName);
                return false;
            }
            // Every false case has already returned, so this always returns true.
            return functionCall;
        }

        /// <summary>
        /// Reads the right symbol of this assignment, not a parameter. It returns true for
        /// struct-like, string, timer, counter, DTL, DB and Any type classes of the extended type.
        /// </summary>
        private bool CheckIfExtendedTypeIsStruct(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            var TypeClass = legacyIdentInfoTypeTranslator.TranslateExtendedType(GetRightSymbolInfo()).TypeClass;
            switch (TypeClass)
            {
                case TypeClass.Struct:
                case TypeClass.Timer:
                case TypeClass.EStructE:
                case TypeClass.UDT:
                case TypeClass.DTL:
                case TypeClass.Counter:
                case TypeClass.String:
                case TypeClass.WString:
                case TypeClass.ESTRUCTE:
                case TypeClass.DBWithoutODB:
                case TypeClass.DBWithODB:
                case TypeClass.AnyClassic:
                case TypeClass.AnyPlus:
                    return true;
            }
            return false;
        }
        #endregion
        #region actual parameter condition variant condition
        /// <summary>
        /// READONLY_OR_CONSTANT and NO_VARIANT are mutually exclusive here, and either sets
        /// conditionResult first. NO_REF_TO_COMP can then only clear it, and NO_REAL_CONSTANT is
        /// checked only on a result that is still true.
        /// </summary>
        private bool CheckVariantRelatedConditions(ISemanticManager semanticManager, ISymbol rightSymbol, ISCLExpression rightNode, ISCLNode rightVarNode)
        {
            bool conditionResult = true;
            if (m_FormalIdentConditions.Contains(DataTypeConditions.READONLY_OR_CONSTANT))
            {                
                // READONLY_OR_CONSTANT accepts only a Variant-typed variable; a constant, which
                // has no var node, or a non-Variant fails.
                if ((rightVarNode != null) && (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass == TypeClass.Variant))
                {
                    conditionResult = true;
                }
                else
                {
                    conditionResult = false;
                }
            }
            else if (m_FormalIdentConditions.Contains(DataTypeConditions.NO_VARIANT))
            {
                // NO_VARIANT rejects a Variant actual parameter, and also a constant symbol used
                // without a var node.
                if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass == TypeClass.Variant
                    || (rightVarNode == null && SymbolHelper.IsConstSymbol(rightSymbol)))
                {
                    conditionResult = false;
                }
                else
                {
                    conditionResult = true;
                }
            }

            // This check runs whatever the two conditions above decided, and only when there is a
            // rightSymbol.
            if (m_FormalIdentConditions.Contains(DataTypeConditions.NO_REF_TO_COMP))
            {
               // always write condition
               if (rightSymbol != null && (UtilityClass.GetInstance.IsArrayDB(rightSymbol.TypeInfo.Type) || (rightNode != null
                    &&   (rightNode.SplType.TypeClass == TypeClass.Array
                     &&   CheckIfExtendedTypeIsStruct(semanticManager.LegacyIdentInfoTypeTranslator)))))
               {
                    // An array DB, or an array expression whose extended type is struct-like per
                    // CheckIfExtendedTypeIsStruct, is rejected under NO_REF_TO_COMP.
                    conditionResult = false;
               }
            }
            BlockLogicError bLError;
            // IsReadOnly supplies its own error code in bLError. The error is reported on the
            // parent of the right node, the same place as the variant error below.
            if(conditionResult && m_FormalIdentConditions.Contains(DataTypeConditions.NO_REAL_CONSTANT) && UtilityClass.GetInstance.IsReadOnly(rightSymbol, CheckAccessibilityCondition(), true,out bLError))
            {
                semanticManager.ErrorHandler.ReportSemanticError(bLError, rightNode.Parent);
                return false;
            }
            if (!conditionResult)
            {
                // One common SCL_10394 error covers every variant-condition failure.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_10394_Variant_InvalidAssign, rightNode.Parent);
                return false;
            }
            return conditionResult;
        }
        #endregion

        #region Call Instance Related

        /// <summary>
        /// helper function to check whether an InstructionalCall exists as first child of sclsymvarnode
        /// </summary>
        private bool IsInstructionCall(ISCLExpression expression, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {

            // Returns true when the symbol node found under the expression is an SclSymbol whose
            // SI is INSTRUCTIONAL_CALL or SYMTAB. It returns false when no ISCLIdent is found.
            bool isCallInstance = false;
            bool isArrayDB = false;

            // GetSclSymVarNode also sets isArrayDB through ref; only the returned node is examined
            // here.
            ISCLIdent rightVarNode = TreeTraveller.GetInstance.GetSclSymVarNode(expression, ref isArrayDB, legacyIdentInfoTypeTranslator) as ISCLIdent;
            if (rightVarNode == null)
                return isCallInstance = false;

            //Check the if instructionalCall node exists
            if (rightVarNode.ClassType == SCLNodeType.SclSymbol)
                if (rightVarNode.SI == SCL_SYNTAXINFOTYPE.INSTRUCTIONAL_CALL || rightVarNode.SI == SCL_SYNTAXINFOTYPE.SYMTAB)
                    return isCallInstance = true;
            return isCallInstance;
        }
        #endregion
        #region ParameterAssignmentConditionTableCheck
        /// <summary>
        /// Applies only to a Variant formal receiving a read-only right symbol; all other
        /// assignments stay valid. A callee that is not a system variable always makes it invalid.
        /// </summary>
        private bool IsValidVariantParameterAssignment(ISemanticManager semanticManager)
        {
            bool isValid = true;
            if (LeftTypeNode.SplType.TypeClass == TypeClass.Variant)
            {
                if (GetRightSymbolInfo()?.BasicInfo != null && GetRightSymbolInfo().BasicInfo.IsReadOnly)
                {
                    // For a system-variable callee, a TEMP formal stays valid. Any other section
                    // needs READONLY_OR_CONSTANT among the formal conditions, and a null condition
                    // set counts as absent.
                    if (GetCalleeIdentInfo().SymbolKind != SymbolKind.SystemVariable)
                        isValid = false;
                    else if (LeftSymbolInfoSection != Section.TEMP)
                        isValid = m_FormalIdentConditions != null && m_FormalIdentConditions.Contains(DataTypeConditions.READONLY_OR_CONSTANT);
                    
                    if(!isValid)
                        semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.Variant_InvalidAssign,m_RightExpression?.Parent);
                }
                   
            }
            return isValid;
        }
        /// <summary>
        /// FC-to-FC calls follow the same classic/plus DB rules as FB-to-FC calls.
        /// </summary>
        private bool IsValidVarDBParameterAssignmentForFCToFCCall(ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression,
            ref bool isErrorReported)
        {
            return IsValidDBToParameterTypes(semanticManager, errorHandler, rightExpression, ref isErrorReported);
        }
        private bool IsValidVarDBParameterAssignmentForFCToFBCall(ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression,
            ref bool isErrorReported)
        {
            // On that single CPU target the DB assignment is accepted without checks, and the
            // short-circuit skips the plus-PLC check entirely.
            return semanticManager.ParserOptions.CurrentCpu == TargetCpu.S7_1200
                    || IsValidDBToParameterTypesforPlusPlcs(semanticManager, errorHandler, rightExpression, ref isErrorReported);
        }
        private bool IsValidVarDBParameterAssignmentForFBToFCCall(ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression,
            ref bool isErrorReported)
        {
            return IsValidDBToParameterTypes(semanticManager, errorHandler, rightExpression, ref isErrorReported);
        }
        /// <summary>
        /// Decides by the formal's type class; type classes not listed are accepted.
        /// isErrorReported tells the caller when an error was already reported here, so it need not
        /// report another.
        /// </summary>
        private bool IsValidDBToParameterTypesforPlusPlcs(ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression,
            ref bool isErrorReported)
        {
            var rightSymbolInfoType = RightSymbolInfoType;

            // GenericType formals always fail, without an error being reported here.
            switch (LeftTypeNode.SplType.TypeClass)// testing with technology objects in some library (Param node doesn't have type info)
            {
                case TypeClass.GenericType:
                    return false;
                case TypeClass.UDT:
                case TypeClass.Struct:
                case TypeClass.Variant:
                    // Right symbols of a special DB-like type are accepted immediately for UDT,
                    // Struct and Variant formals.
                    if (CheckIfDBofSpecialType(semanticManager.LegacyIdentInfoTypeTranslator))
                    {
                        return true;
                    }

                    // GET SYMBOL INFO PART
                    IBlockInfo objType = null;
                    ISplType type = null;
                    ISclInstanceType instanceType = null;
                    bool isValidCondition = false;
                    if (GetRightSymbolInfo() != null)
                    {
                        objType = GetRightSymbolInfo().BlockInfo;
                        type = GetRightSymbolInfo().TypeInfo?.Type;
                        instanceType = type as ISclInstanceType;
                    }
                    // Valid when the block allows more than symbolic access. With no block info,
                    // the symbol must exist.
                    if ((objType != null && !objType.OnlySymbolicAccess)
                       || (objType == null && GetRightSymbolInfo() != null && GetRightSymbolInfo().BasicInfo.IsExisting))
                    {
                        isValidCondition = true;
                    }
                    if (LeftTypeNode.SplType.TypeClass == TypeClass.Variant)
                    {
                        // For a Variant formal, an array DB is valid even in a symbolic-only
                        // block, which overrides the result above.
                        if (UtilityClass.GetInstance.IsArrayDB(type))
                        {
                            isValidCondition = true;
                        }
                        else if ((instanceType?.InstanceOf != null && instanceType.InstanceOf.TypeClass == TypeClass.FunctionBlock)
                    || ((GetRightSymbolInfo() == null ? null : SymbolHelper.GetTypeSymbol(GetRightSymbolInfo())) == null
                        && objType != null && objType.OnlySymbolicAccess))
                        {
                            errorHandler.ReportSemanticError(BlockLogicError.Parameter_NonDereferenceableType, rightExpression);
                            isErrorReported = true;
                            isValidCondition = false;
                        }
                    }
                    return isValidCondition;
                case TypeClass.Pointer:
                    // A STATIC or INPUT Pointer formal rejects AnyDB and DBAny actual parameters.
                    // Other sections and types fall through to true.
                    if (LeftSymbolInfoSection == Section.STATIC || LeftSymbolInfoSection == Section.INPUT)
                    {
                        if (rightSymbolInfoType.TypeClass == TypeClass.AnyDB || rightSymbolInfoType.TypeClass == TypeClass.DBAny)
                        {
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when a right symbol exists and its extended type class is one of the
        /// listed DB, string, timer, counter, UDT, DTL or Struct classes.
        /// </summary>
        private bool CheckIfDBofSpecialType(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (GetRightSymbolInfo() != null)
            {
                var rightSymbolType = legacyIdentInfoTypeTranslator.TranslateExtendedType(GetRightSymbolInfo());
                switch (rightSymbolType.TypeClass)
                {
                    case TypeClass.DBWithoutODB:
                    case TypeClass.DBWithODB:
                    case TypeClass.String:
                    case TypeClass.WString:
                    case TypeClass.DBAny:
                    case TypeClass.Timer:
                    case TypeClass.Counter:
                    case TypeClass.UDT:
                    case TypeClass.DTL:
                    case TypeClass.Struct:
                        return true;
                }
            }
            return false;
        }
        
        private bool IsValidDBToParameterTypes(ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression,
            ref bool isErrorReported)
        {
            var currentCpu = semanticManager.ParserOptions.CurrentCpu;
            // Classic CPUs check only variable right-side parameters; non-variable ones fall
            // through to true. All other CPUs use the plus-PLC rules.
            if (UtilityClass.GetInstance.IsClassicCPU(currentCpu))
            {
                //Assignment of variable expression to variable parameter
                if (GetRightSymbolInfo().ParameterInfo?.IsVariable ?? false)
                {
                    // The library test guards only the AnyDB/DBAny rejection below.
                    // IsValidBlockDBAssignment runs for every variable parameter that was not
                    // rejected.
                    if (!SymbolHelper.IsLibraryOrBuiltInParameterSymbol(GetLeftSymbolInfo()))
                        //The Symboltable array types are the same for Fb1.i1 as well as FB1.IN1
                        //check if the type is AnyDB for FB1.IN1
                        if (LeftSymbolInfoType.TypeClass == TypeClass.AnyDB && RightSymbolInfoType.TypeClass == TypeClass.AnyDB
                            || LeftSymbolInfoType.TypeClass == TypeClass.DBAny && RightSymbolInfoType.TypeClass == TypeClass.DBAny)
                            return false;
                    // This is reached for a library or built-in formal even when both sides are
                    // AnyDB, so the block-DB rule decides those cases.
                    return IsValidBlockDBAssignment(semanticManager.LegacyIdentInfoTypeTranslator);
                }
            }
            else // PLUS
            {
                return IsValidDBToParameterTypesforPlusPlcs(semanticManager, errorHandler, rightExpression,
                    ref isErrorReported);
            }
            return true;
        }

        /// <summary>
        /// Checks whether right side symbol in block DB 
        /// Returns False only when its a DB to InOut or DB to into assignment 
        /// </summary>
        /// <returns>validity</returns>
        private bool IsValidBlockDBAssignment(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // Both element types must be AnyDB, or both DBAny, before the left symbol's parent is
            // examined. Any other pairing is valid.
            var leftElementType = legacyIdentInfoTypeTranslator.TranslateElementType(GetLeftSymbolInfo());
            var rightElementType = legacyIdentInfoTypeTranslator.TranslateElementType(GetRightSymbolInfo());
            if ((leftElementType.TypeClass == TypeClass.AnyDB && rightElementType.TypeClass == TypeClass.AnyDB)
                || (leftElementType.TypeClass == TypeClass.DBAny && rightElementType.TypeClass == TypeClass.DBAny))
            {
                var typeSym = legacyIdentInfoTypeTranslator.TranslateType(SymbolHelper.GetParentSymbol(GetLeftSymbolInfo()));
                // Example from the note: assigning one ANY_POINTER input element to another fails,
                // because the parent translates to AnyPointer.
                if (typeSym.TypeClass == TypeClass.InOut || typeSym.TypeClass == TypeClass.AnyPointer)//*case : FB21 P003-input Type- ANY_POINTER- fb21.SAmountPointer := fb21.ElaspedTimePointer *
                    return false;
            }
            return true;
        }
        private bool IsValidVarDBParameterAssignmentForFBToFBCall(ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression,
            ref bool isErrorReported)
        {
            // FB-to-FB calls share the FC-to-FB rule: accepted on that one CPU target, otherwise
            // checked by the plus-PLC rules.
            return semanticManager.ParserOptions.CurrentCpu == TargetCpu.S7_1200
                    || IsValidDBToParameterTypesforPlusPlcs(semanticManager, errorHandler, rightExpression,
                        ref isErrorReported);
        }
        private bool IsValidVarAbsParameterAssignment(TargetCpu currentCpu)
        {
            // If the formal's category matches none of the three tests below, the assignment is
            // accepted.
            bool isValidVarAbs = true;
            //if LHS is ElementaryType and RHS is not an Area Parameter, i.e., RHS should not be INPUT,OUTPUT,IN_OUT.
            if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
            {
                isValidVarAbs = CheckVarAbsToElementaryTypesParamAssignRules();//No difference for PLUS or Classic
            }//if LHS is DerivedType
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
            {
                // Only the derived-type rules depend on the CPU; the elementary and parameter
                // rules ignore currentCpu.
                isValidVarAbs = CheckVarAbsToDerivedTypesParamAssignRules(currentCpu);
            }//if LHS is a AreaParameter, i.e., is already declared in Interface section of a previous call it can be INPUT,OUTPUT OR IN_OUT.
            else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                // A new RulesVarAbsToParameterType instance is created for each check.
                isValidVarAbs = CheckVarAbsToParametersTypeRule(new RulesVarAbsToParameterType());
            }
            return isValidVarAbs;
        }
        #endregion
        #endregion
    }    
}
