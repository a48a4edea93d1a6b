/*
 * Performs the semantic checks for SCL assignment statements. Static helpers inspect the parsed
 * left and right expressions, their symbols and their SclTypeNode type data. Each one returns a
 * verdict, reports an error or warning through semanticManager.ErrorHandler, or rewrites tree
 * state such as a node's SI tag, SplType or resolved constant Symbol. Most helpers take the
 * ISemanticManager, which supplies the type translator, parser options (CPU and conversion mode),
 * the type system and the ident cache. Conversion safety is split three ways: a classic-CPU rule
 * set, a plus-CPU rule set that first maps time, date and character types to integer equivalents,
 * and a strict/extended rule for absolute addressing or bit slicing.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.API.TypeSystem;

using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

using Siemens.Welrator.Lang.Model.Idents;

using Siemens.Welrator.PlcLanguages.BlockLogic;


namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// The static members return true when the assignment passes the given check and false when it
    /// fails. Some of them report the diagnostic themselves; others leave reporting to the caller
    /// through an out or ref value such as msgId, isWarningReported or blockLogicError.
    /// </summary>
    class Assignment : SclTreeNodeOperatorBase
    {
        /// <summary>
        /// Performs no checks of its own for the visited node and always reports success.
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return true;
        }
        /// <summary>
        /// Finds the symbol behind the right operand. It first asks for an ident node; if there is
        /// none it falls back to the primary expression and takes its first child. It returns false
        /// when neither exists or when TryGetSymbol cannot resolve a symbol. A resolved FC call
        /// whose result is a UDT, struct or Sdt is replaced by its Return parameter.
        /// </summary>
        public static bool GetRightIdentInfoIfAny(ISemanticManager semanticManager, ISCLExpression rightExpression, out ISymbol rightSymbol)
        {
            rightSymbol = null;
            var rightValue = TreeTraveller.GetInstance.GetIdentNode(rightExpression, semanticManager.LegacyIdentInfoTypeTranslator);
            if (rightValue == null)
            {
                rightValue = TreeTraveller.GetInstance.GetPrimcExpression(rightExpression);
                if (rightValue != null)
                {
                    // The primary expression wraps the operand, so its first child is the
                    // candidate ident; the as-cast below passes null to TryGetSymbol when that
                    // child is not an ISCLIdent.
                    rightValue = rightValue.FirstChild;
                }
                else
                {
                    return false;
                }
            }
            if (!TryGetSymbol(semanticManager, rightValue as ISCLIdent, out rightSymbol))
            {
                return false;
            }
            // Runs only after a successful lookup; any symbol that is not an FC returning a
            // structured type comes back unchanged.
            rightSymbol = IsFcReturningUdt(rightSymbol, semanticManager.LegacyIdentInfoTypeTranslator);
            return true;
        }

        /// <summary>
        /// Steps from an FC call symbol to its result parameter. When the symbol translates to
        /// FcCall and its element type is Udt, Struct or Sdt, the first parameter in the Return
        /// section is returned. In every other case the input symbol is returned as is, including
        /// an FC with no structural info, no parameters or no Return parameter.
        /// </summary>
        private static ISymbol IsFcReturningUdt(ISymbol symbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            //Also step inside if it is a FC returning Udt.
            if (legacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass == TypeClass.FcCall)
            {
                var fcTypeClass = legacyIdentInfoTypeTranslator.TranslateElementType(symbol);
                if (fcTypeClass.TypeClass == TypeClass.Udt || fcTypeClass.TypeClass == TypeClass.Struct || fcTypeClass.TypeClass == TypeClass.Sdt)
                {
                    var parameters = symbol.StructuralInfo?.GetParameters();
                    if (parameters != null)
                    {
                        foreach (ISymbol s in parameters)
                        {
                            if (s.BasicInfo.Section == Section.Return)
                            {
                                return s;
                            }
                        }
                    }
                }
            }
            return symbol;
        }

        /// <summary>
        /// Decides whether the expression's ident can stand as an operand. A missing ident fails,
        /// and anything that is not a symbol variable (SCLSymVar) passes. A symbol variable passes
        /// only in four cases: an FC call typed as the built-in direct function, an FC call typed
        /// as the built-in function, an FC call when the whole expression is SST_PRIMARY, or an
        /// SST_DB_DEREF.
        /// </summary>
        public static bool IsValidIdentExpression(ISCLExpression expression, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            var identNodeRight = TreeTraveller.GetInstance.GetIdentNode(expression, legacyIdentInfoTypeTranslator) as ISCLIdent;
            if (identNodeRight == null)
            {
                return false;
            }
            if (identNodeRight.ClassType == SCLNodeType.SCLSymVar)
            {
                var rightDataType = legacyIdentInfoTypeTranslator.TranslateType(identNodeRight.Symbol);
                // && binds tighter than ||, so each FC-call test pairs with its own second
                // condition, while the DB-dereference test stands alone without the FC-call
                // requirement.
                if (identNodeRight.SI == SCL_SYNTAXINFOTYPE.SST_FC_CALL && SclTypes.BuildInDirectFunction.Equals(rightDataType) ||
                (identNodeRight.SI == SCL_SYNTAXINFOTYPE.SST_FC_CALL && SclTypes.BuildInFunction.Equals(rightDataType) ||
                (identNodeRight.SI == SCL_SYNTAXINFOTYPE.SST_FC_CALL && expression.SI == SCL_SYNTAXINFOTYPE.SST_PRIMARY ||
                identNodeRight.SI == SCL_SYNTAXINFOTYPE.SST_DB_DEREF)))
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Types a constant on the right when the left side is pointer-like. Only an SST_EXPRESSION
        /// node whose first child is a constant tagged SST_CONSTANT is touched; any other right
        /// side leaves the tree unchanged. The right expression's SplType is set from the left
        /// type, and for Any and Pointer targets the constant's SI tag is changed as well.
        /// </summary>
        public static void CheckForNilConstantAssignment(ISemanticManager semanticManager, SclTypeNode leftTypeNode, ISCLExpression rightExpression, ISymbol leftSymbol)
        {
            // The pattern match below requires the SST_CONSTANT tag, so constants carrying any
            // other SI are left alone.
            ISCLConst varConst = null;
            //if the right Expression is an expression, its first child is primc, therfore it is const value hence check.
            if (rightExpression.SI == SCL_SYNTAXINFOTYPE.SST_EXPRESSION)
            {
                if (rightExpression.FirstChild is ISCLConst varConstTemp && varConstTemp.SI == SCL_SYNTAXINFOTYPE.SST_CONSTANT)
                {
                    varConst = varConstTemp;
                    //For Variant, there is need to categorize the allowed nil to the other data-types. Actual type will be assigned later by typecasting, if typecasting is not required then will remain as Variant.
                    if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftSymbol).TypeClass == TypeClass.Void)
                    {
                        // For a left symbol translating to Void, the first valid parameter type
                        // that is Variant or VariantRef becomes the right expression's type;
                        // Array.Find gives null when none matches. A branch further down may
                        // overwrite this type.
                        ISplType variantType = System.Array.Find<ISplType>(leftSymbol.ParameterInfo.ValidTypes, delegate (ISplType element) { return (element.TypeClass == TypeClass.Variant || Equals(element, SclTypes.VariantRef)); });
                        if (variantType != null && (variantType.TypeClass == TypeClass.Variant || Equals(variantType, SclTypes.VariantRef)))
                        {
                            rightExpression.SplType = variantType;
                        }

                    }
                    // The branches are exclusive and ordered. Any takes the common Any type and
                    // SCT_NIL_ANY, Pointer takes the common Pointer type and SCT_NIL_POINTER, and
                    // Ref, Variant, DirectFBCall, RefAny, VariantRef and Struct_Pointer copy the
                    // left type unchanged. Any other left type leaves the right expression's type
                    // as it was.
                    if (leftTypeNode.SplType.TypeClass == TypeClass.AnyPointer)
                    {
                        rightExpression.SplType = semanticManager.CommonTypes.Any;
                        varConst.SI = SCL_SYNTAXINFOTYPE.SCT_NIL_ANY;
                    }
                    else if (leftTypeNode.SplType.TypeClass == TypeClass.Pointer)
                    {
                        rightExpression.SplType = semanticManager.CommonTypes.Pointer;
                        varConst.SI = SCL_SYNTAXINFOTYPE.SCT_NIL_POINTER;
                    }
                    else if (leftTypeNode.SplType.TypeClass == TypeClass.Ref ||
                        leftTypeNode.SplType.TypeClass == TypeClass.Variant ||
                        leftTypeNode.SplType.TypeClass == TypeClass.DirectFBCall ||
                        leftTypeNode.SplType.TypeClass == TypeClass.RefAny ||
                        (leftTypeNode.SplType != null && leftTypeNode.SplType.Equals(SclTypes.VariantRef)) ||
                        leftTypeNode.SplType.TypeClass == TypeClass.Struct_Pointer)
                    {
                        rightExpression.SplType = leftTypeNode.SplType;
                    }
                }
            }
        }

        /// <summary>
        /// Inside FB or FC bodies only, rejects writes to InOut parameters of another FB when the
        /// value is structured or string-like. The left symbol counts as structured if it is an
        /// array or sits inside arrays, structs, UDTs or Sdts. The owner is found by climbing past
        /// those containers, then past a data block and any instance or DirectFBCall levels.
        /// Outside FB/FC blocks, or when no FB owner is found, the method returns true.
        /// </summary>
        protected static bool IsValidAssignmentForComplexDataTypesInInOutSection(ISemanticManager semanticManager, ISymbol symbol, SclTypeNode typeNode)
        {
            bool isFeildOfComplexDataTypeInOut = false;
            var currentSymbol = symbol;
            // The self block is the block whose body is being checked; its type class gates the
            // whole check.
            var selfblock = semanticManager.IdentCacheChecker.GetSelfBlock;
            var blockType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(selfblock);
            if (blockType.TypeClass == TypeClass.FbIec ||
                blockType.TypeClass == TypeClass.FbNonIec ||
                blockType.TypeClass == TypeClass.FcCall ||
                blockType.TypeClass == TypeClass.FcNonIec ||
                blockType.TypeClass == TypeClass.FcMathLib)
            {
                // parentSymbol and typClass move together: every climb re-translates the new
                // parent's type, so each loop test sees the current parent.
                var parentSymbol = SymbolHelper.GetParentSymbol(symbol);
                ISymbol iidentType = null;
                if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass == TypeClass.Array)
                {
                    isFeildOfComplexDataTypeInOut = true;
                }
                // Example: if x's parents are a struct and then an array, the loop below passes
                // both, sets the structured flag, and stops at the first parent that is neither.
                // That parent then decides the owner search.
                TypeClass typClass = TypeClass.Undef;
                if (parentSymbol != null)
                {
                    typClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol).TypeClass;
                }
                //Walk up through nested arrays and structures.
                while (parentSymbol != null && (typClass == TypeClass.Struct ||
                        (typClass == TypeClass.Array ||
                        (typClass == TypeClass.Udt ||
                        typClass == TypeClass.Sdt))))
                {
                    isFeildOfComplexDataTypeInOut = true;
                    currentSymbol = parentSymbol;
                    parentSymbol = SymbolHelper.GetParentSymbol(parentSymbol);
                    if (parentSymbol != null)
                    {
                        typClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol).TypeClass;
                    }
                }
                if (parentSymbol != null)
                {
                    typClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol).TypeClass;
                }

                //Check for data block and instance parents.
                if (parentSymbol != null)
                {
                    // Only a parent that is a data block, DirectFBCall or Inst leads to an owner.
                    // Any other parent type leaves iidentType null, and the check passes.
                    if (typClass == TypeClass.DataBlock || typClass == TypeClass.DirectFBCall || typClass == TypeClass.Inst)
                    {
                        currentSymbol = parentSymbol;
                        parentSymbol = SymbolHelper.GetParentSymbol(parentSymbol);
                        if (parentSymbol != null)
                        {
                            typClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol).TypeClass;
                        }
                        // Climbs through nested instance levels so that a chain of instances
                        // resolves to its outermost level.
                        while (parentSymbol != null && (typClass == TypeClass.DirectFBCall ||
                                     typClass == TypeClass.Inst))
                        {
                            currentSymbol = parentSymbol;
                            parentSymbol = SymbolHelper.GetParentSymbol(parentSymbol);
                            if (parentSymbol != null)
                            {
                                typClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol).TypeClass;
                            }
                        }
                        //iidentType is the owning instance or its type
                        if (parentSymbol == null)
                        {
                            // With no further parent, the type symbol of the last instance level
                            // is the owner; otherwise the first non-instance parent itself is
                            // used.
                            iidentType = SymbolHelper.GetTypeSymbol(currentSymbol);

                        }
                        else
                        {
                            iidentType = parentSymbol;
                        }
                    }
                }
                if (iidentType != null)
                {
                    typClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(iidentType).TypeClass;
                }

                if (iidentType != null)
                {
                    if (typClass == TypeClass.FbNonIec || typClass == TypeClass.FbIec)
                    {
                        // Names are compared case-insensitively with surrounding double quotes
                        // trimmed, so "Motor" and motor count as the same block. Only an owner
                        // different from the block being compiled is restricted.
                        if (string.Compare(iidentType.BasicInfo.DisplayName.Trim('"'), selfblock.BasicInfo.DisplayName.Trim('"'),
                            StringComparison.InvariantCultureIgnoreCase) != 0)
                        {
                            // Rejected values are InOut members that are structured per the walk
                            // above, derived types, date-and-time types, and string types other
                            // than single Char or WChar.
                            if ((symbol.BasicInfo.Section == Model.Idents.Section.InOut)
                            && (isFeildOfComplexDataTypeInOut ||
                                   (typeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived ||
                                   (typeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime ||
                                   ((typeNode.TypeCategory & TypeCategories.AnyString) == TypeCategories.AnyString &&
                                       typeNode.SplType.TypeClass != TypeClass.Char &&
                                        typeNode.SplType.TypeClass != TypeClass.WChar)))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Asks UtilityClass whether the left value is an input parameter of the block being
        /// compiled. If it is but is not a value input, an invalid-constant-assignment error is
        /// reported and false returned. If it is a value input, the assignment is allowed with a
        /// double-assignment warning. If the utility returns false, nothing is reported and true is
        /// returned.
        /// </summary>
        protected static bool IsLeftValueInputParameter(ISemanticManager semanticManager, ISymbol leftSymbol, ISCLNode leftValueExpr, ISCLNode assignStmt)
        {
            bool isValueInputParam = true;
            var result = UtilityClass.GetInstance.IsLvalueSelfBlockInputParamter(semanticManager,
                leftSymbol,
                leftValueExpr,
                out isValueInputParam);
            if (result)
            {
                string symbolName = null;
                if (!isValueInputParam)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLP_GRM_INVALID_CONSTANT_ASSIGNMENT,
                        assignStmt);
                    return false;
                }
                // The warning names the symbol. When its display name is empty, the parent
                // symbol's name from its data source is used; if there is no parent, the name
                // stays as found.
                symbolName = leftSymbol.BasicInfo.DisplayName;
                var parentSymbol = (((ISymbolInternal)leftSymbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
                if (string.IsNullOrEmpty(symbolName) && parentSymbol != null)
                {
                    symbolName = parentSymbol.BasicInfo.DisplayName;
                }
                semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.SCLP_GRM_DOUBLE_ASSIGNMENT, assignStmt, symbolName);
            }
            return true;
        }
        /// <summary>
        /// Handles data-block operands in two steps. First it may retag the right operand's
        /// symbol-variable node as SCT_DB_ACCESS. Then, when the left symbol is itself a DataBlock
        /// and not a library or built-in parameter, it fails unless the right expression is tagged
        /// SST_SCL_DB_ACCESS. In that case the right symbol must also be a DataBlock, or a built-in
        /// function whose element type is DataBlock.
        /// </summary>
        protected static bool SpecificSemanticsForDBAssignment(ISCLExpression rightExpression, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ISymbol leftSymbol, ISymbol rightSymbol, AssignmentType assignmentType, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            bool result = true;
            bool isAccessThroughDBTrue = false;
            var dataType = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            var leftType = leftTypeNode.SplType.TypeClass;
            // The first retagging case is a non-DB left side fed from an existing DataBlock-typed
            // right side.
            var rightType = rightTypeNode.SplType.TypeClass;
            //needed to identify accessing symbol via DB or directly
            if (leftType != TypeClass.DataBlock &&
                rightType == TypeClass.DataBlock && rightSymbol != null && rightSymbol.BasicInfo.IsExisting)
            {
                var symnode = TreeTraveller.GetInstance.GetSclSymVarNode(rightExpression, ref isAccessThroughDBTrue, legacyIdentInfoTypeTranslator);
                {
                    if (symnode != null)
                    {
                        ((ISCLBaseNode)symnode).SI = SCL_SYNTAXINFOTYPE.SCT_DB_ACCESS;
                    }
                }
            }
            else if ((rightSymbol != null &&
                    (leftType == TypeClass.DataBlock || leftType == TypeClass.DbAny)
                    && (rightType == TypeClass.DataBlock || rightType == TypeClass.DbAny)
                    && (rightSymbol.ParameterInfo?.IsVariable ?? false)
                    && dataType.TypeClass != TypeClass.Array && dataType.TypeClass != TypeClass.Struct)
                    || (leftSymbol != null && (leftType == TypeClass.DataBlock || leftType == TypeClass.DbAny)
                       && (rightType == TypeClass.DataBlock || rightType == TypeClass.DbAny) &&
                       !(leftSymbol.ParameterInfo?.IsVariable ?? false) &&
                       assignmentType == AssignmentType.OpenAssignment
                       && rightSymbol != null && rightSymbol.BasicInfo.IsExisting))
            {
                // The second retagging case requires both sides to be DataBlock or DbAny. It
                // applies when the right symbol is a variable that is neither array nor struct. It
                // also applies when the left symbol is not a variable, the assignment is an
                // OpenAssignment and the right symbol exists.
                var symnode = TreeTraveller.GetInstance.GetSclSymVarNode(rightExpression, ref isAccessThroughDBTrue, legacyIdentInfoTypeTranslator);
                {
                    if (symnode != null)
                    {
                        ((ISCLBaseNode)symnode).SI = SCL_SYNTAXINFOTYPE.SCT_DB_ACCESS;
                    }
                }
            }
            if (legacyIdentInfoTypeTranslator.TranslateType(leftSymbol).TypeClass == TypeClass.DataBlock &&
                !SymbolHelper.IsLibraryOrBuiltInParameterSymbol(leftSymbol))
            {
                // Any one of three conditions fails the assignment: a right expression not tagged
                // as DB access, a right symbol that is neither DataBlock nor built-in function, or
                // a built-in function whose element type is not DataBlock.
                if (rightExpression.SI != SCL_SYNTAXINFOTYPE.SST_SCL_DB_ACCESS ||
                    (dataType.TypeClass != TypeClass.DataBlock && !SclTypes.BuildInFunction.Equals(dataType)) ||
                    (SclTypes.BuildInFunction.Equals(dataType) && legacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol).TypeClass != TypeClass.DataBlock))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Fails, reporting CFBL_SYMBOL_ONLY_IN_LOADMEMORY, when a DbAny left side receives an
        /// existing symbol that lives only in load memory and is not itself a DataBlock. The
        /// message parameters carry the error code as an int followed by the symbol's display name.
        /// </summary>
        protected static bool DBAnyDBLoadMemoryCheck(ISemanticManager semanticManager, ISCLExpression rightExpression, SclTypeNode leftTypeNode, ISymbol rightSymbol)
        {
            if (leftTypeNode.SplType.TypeClass == TypeClass.DbAny && rightSymbol != null && rightSymbol.BasicInfo.IsOnlyInLoadMemory && rightSymbol.TypeInfo.Type.TypeClass != TypeClass.DataBlock)
            {
                var paramMessage = new object[]
                {
                                    (int)BlockLogicError.CFBL_SYMBOL_ONLY_IN_LOADMEMORY,
                                    rightSymbol.BasicInfo.DisplayName
                };

                semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.CFBL_SYMBOL_ONLY_IN_LOADMEMORY, rightExpression, paramMessage);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses and applies the type of a constant right operand. The candidate in
        /// allowedTypes[0] is the left type itself for generic sets and t# literals, and
        /// UNSignedMax for base-prefixed literals on plus CPUs. Otherwise it is ArithmeticMax for
        /// numeric, bit and DbAny targets. The ident cache resolves the constant against that
        /// candidate, with a LogicalMax retry for bit targets, and the final type is pushed up the
        /// constant's parent expressions.
        /// </summary>
        public static bool SetTypeForRightConstant(ISemanticManager semanticManager, ISplType leftType, ISplType extendedLeftType, ISCLNode rightConstantNode, ISCLExpression rightvalueExpr)
        {
            // Set whenever the candidate is the left type itself (a generic set or a t# literal),
            // and passed on to every constant lookup below.
            bool isEnumConstCaseHandled = false;
            string constantValue = rightConstantNode?.TEBase;
            var leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftType);
            // A single-slot array because the constant lookup takes a list of allowed types; only
            // index 0 is ever filled.
            ISplType[] allowedTypes = new ISplType[1];
            bool isConstCandidate;
            ISymbol constantSymbol;
            if (extendedLeftType != null && extendedLeftType.TypeClass == TypeClass.GenericSet)
            {
                allowedTypes[0] = leftType;
                isEnumConstCaseHandled = true;
            }
            else
            {
                bool isBasedConstant = false;
                // Constants written with a base prefix take the largest unsigned type on plus CPUs.
                if (UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu))
                {
                    if (rightConstantNode != null && constantValue != null)
                    {
                        // Example: on a plus CPU, 16#FF gets UNSignedMax whatever the left
                        // category, and the category switch is skipped. The prefix tests are
                        // case-sensitive and run only when the node and its text exist.
                        if (constantValue.StartsWith("2#") || constantValue.StartsWith("8#") || constantValue.StartsWith("16#"))
                        {
                            allowedTypes[0] = semanticManager.ParserOptions.UNSignedMax;
                            isBasedConstant = true;
                        }
                    }
                }

                if (!isBasedConstant)
                {
                    // GetTypeCategoryOfLhs reduces the left category to one value, so its first
                    // match drives this switch. Time, date and string categories fall into default
                    // and return false.
                    switch (GetTypeCategoryOfLhs(leftTypeNode.TypeCategory))
                    {
                        case TypeCategories.AnyUnsignedInt:
                        case TypeCategories.AnyNum:
                        case TypeCategories.AnyBit:
                            allowedTypes[0] = semanticManager.ParserOptions.ArithmeticMax;
                            break;

                        // Among parameter types only DbAny accepts a plain constant, typed as
                        // ArithmeticMax. Every other AnyParameter target returns false without a
                        // lookup.
                        case TypeCategories.AnyParameter:
                            {
                                if (leftType.TypeClass == TypeClass.DbAny)
                                {
                                    allowedTypes[0] = semanticManager.ParserOptions.ArithmeticMax;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            break;

                        // For BCD-time targets, a missing constant node, or one not starting with
                        // t# in any case, returns without resolving anything. The result is true
                        // when the right expression already has a defined type and false
                        // otherwise. A t# constant is resolved against the left type itself.
                        case TypeCategories.AnyBcdTime:
                            {
                                if (rightConstantNode == null)
                                {
                                    if (!UtilityClass.GetInstance.IsUndefType(rightvalueExpr.SplType))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                                else
                                {
                                    if (constantValue != null && constantValue.StartsWith("t#", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        allowedTypes[0] = leftType;
                                        isEnumConstCaseHandled = true;
                                        break;
                                    }
                                    if (!UtilityClass.GetInstance.IsUndefType(rightvalueExpr.SplType))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                            }
                        default:
                            {
                                return false;
                            }
                    }
                }
            }

            // isConstCandidate reports whether the constant fits the candidate type. The returned
            // symbol is stored on the node even when the lookup fails.
            constantSymbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(rightConstantNode,
                        allowedTypes, extendedLeftType,
                        out isConstCandidate, isEnumConstCaseHandled);
            rightConstantNode.Symbol = constantSymbol;

            // A failed lookup ends the method with false, except for bit targets, which get
            // exactly one retry with LogicalMax before failing.
            if (constantSymbol == null || !isConstCandidate)
            {
                //Special case for Bool, where 0 and 1 is allowed. But constant table will always have bool with higher priority.
                if (GetTypeCategoryOfLhs(leftTypeNode.TypeCategory) == TypeCategories.AnyBit)
                {
                    allowedTypes[0] = semanticManager.ParserOptions.LogicalMax;
                    constantSymbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(rightConstantNode,
                    allowedTypes, extendedLeftType,
                    out isConstCandidate, isEnumConstCaseHandled);
                    rightConstantNode.Symbol = constantSymbol;
                    if (constantSymbol == null || !isConstCandidate)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // For BCD-time targets, the resolved constant's value text is range-checked together
            // with the source text, and an out-of-range value fails.
            var valueText = constantSymbol.ConstantInfo?.ValueText;
            if (GetTypeCategoryOfLhs(leftTypeNode.TypeCategory) == TypeCategories.AnyBcdTime && !ConstantDateTimeUtil.GetInstance.ValidateRangeForS5Time(valueText, constantValue))
            {
                return false;
            }

            // The final type comes from successive overrides. It starts as the candidate; a Real
            // or LReal constant keeps its own type; the parser's change-type rule may replace
            // that; and a BOOL target whose value text is 0 or 1 ends as Bool. Example: BOOL := 1
            // resolves either against ArithmeticMax or on the LogicalMax retry, and then becomes
            // Bool.
            var allowTypeForConstant = allowedTypes[0];
            var constType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(constantSymbol);
            if (constType.TypeClass == TypeClass.Real || constType.TypeClass == TypeClass.LReal)
            {
                allowTypeForConstant = constType;
            }
            // Starts as Undef and changes only if IsParserHasToChangeTheType supplies a type. It
            // is also what tags the primary constant's SI at the end.
            var parserChangeType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;
            if (UtilityClass.GetInstance.IsParserHasToChangeTheType(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(constantSymbol), ref parserChangeType, allowedTypes[0], valueText, semanticManager.ParserOptions.CurrentCpu))
            {
                allowTypeForConstant = parserChangeType;
            }

            if (GetTypeCategoryOfLhs(leftTypeNode.TypeCategory) == TypeCategories.AnyBit && leftTypeNode.SplType.TypeClass == TypeClass.Bool)
            {
                if (valueText.Equals("0", StringComparison.InvariantCultureIgnoreCase) || valueText.Equals("1", StringComparison.InvariantCultureIgnoreCase))
                {
                    allowTypeForConstant = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Bool;
                }
            }

            // Type propagation runs first, then the symbol is written to the node again, then the
            // SI tag is set from parserChangeType.
            semanticManager.ParserTypeSystem.SetTypeForChildAndItsParentsOfConstExpression(semanticManager, allowTypeForConstant, rightConstantNode.Parent as ISCLExpression, rightvalueExpr, rightConstantNode);
            rightConstantNode.Symbol = constantSymbol;
            semanticManager.ParserTypeSystem.SetSiTypeOfPrimcConstant(rightConstantNode, parserChangeType);
            return true;
        }

        /// <summary>
        /// Maps a left-side category bit set to one representative category. It tests in a fixed
        /// order and returns the first category whose bits are all present, or None when nothing
        /// matches. Unsigned integers are tested before bit strings, and bit strings before general
        /// numbers, so a type carrying several of these flags is classified by the earliest. This
        /// order decides which branch SetTypeForRightConstant takes.
        /// </summary>
        private static TypeCategories GetTypeCategoryOfLhs(TypeCategories leftTypeCategory)
        {
            var typeCategories = TypeCategories.None;
            if ((leftTypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)
            {
                typeCategories = TypeCategories.AnyUnsignedInt;
            }
            else if ((leftTypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
            {
                typeCategories = TypeCategories.AnyBit;
            }
            else if ((leftTypeCategory & TypeCategories.AnyNum) == TypeCategories.AnyNum)
            {
                typeCategories = TypeCategories.AnyNum;
            }
            else if ((leftTypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime)
            {
                typeCategories = TypeCategories.AnyBcdTime;
            }
            else if ((leftTypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)
            {
                typeCategories = TypeCategories.AnyNumericTime;
            }
            else if ((leftTypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime)
            {
                typeCategories = TypeCategories.AnyTime;
            }
            else if ((leftTypeCategory & TypeCategories.AnyDate) == TypeCategories.AnyDate)
            {
                typeCategories = TypeCategories.AnyDate;
            }
            else if ((leftTypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString)
            {
                typeCategories = TypeCategories.AnyByteAlignedString;
            }
            else if ((leftTypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                typeCategories = TypeCategories.AnyParameter;
            }
            else if ((leftTypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString)
            {
                typeCategories = TypeCategories.AnyWordAlignedString;
            }
            return typeCategories;
        }

        /// <summary>
        /// True for any defined left type whose category contains neither AnyNum nor AnyBit; Undef
        /// always gives false.
        /// </summary>
        public static bool IsSpecialType(ISemanticManager semanticManager, ISplType leftType)
        {
            if (leftType.TypeClass == TypeClass.Undef)
            {
                return false;
            }
            var leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftType);
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyNum) == TypeCategories.AnyNum ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when the left type's category includes every bit of AnyBcdTime.
        /// </summary>
        public static bool IsS5TimeType(ISemanticManager semanticManager, ISplType leftType)
        {
            var leftTypeCategory = semanticManager.ParserTypeSystem.GetSclTypeNode(leftType);
            if ((leftTypeCategory.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lists the eight alarm, warning and error type classes. IsValidConstantAssignment lets
        /// these special types take right sides that are not specified constants.
        /// </summary>
        public static bool IsAlarmType(ISplType type)
        {
            switch (type.TypeClass)
            {
                case TypeClass.DiscreteAlarmType:
                case TypeClass.DiscreteWarningType:
                case TypeClass.DiscreteErrorType:
                case TypeClass.AnalogAlarmType:
                case TypeClass.AnalogWarningType:
                case TypeClass.AnalogErrorType:
                case TypeClass.SyncAlarmType:
                case TypeClass.SyncErrorType:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks a constant-like right side against the left type and types it where needed. For a
        /// right side that is not a specified constant, special left types other than DbAny are
        /// rejected unless the target is Variant fed with NIL or an alarm type. In StrictMode,
        /// IEC-validated types also reject an out-of-range constant. Then SetTypeForRightConstant
        /// decides whenever the right type is still undefined or the left is BCD-time. msgId stays
        /// UNDEFINED unless this method chose the error itself.
        /// </summary>
        public static bool IsValidConstantAssignment(ISemanticManager semanticManager, ISplType leftType, ISplType extendedLeftType, ISCLExpression rightvalueExpr, out MessageId msgId)
        {
            msgId = MessageId.UNDEFINED;
            //if right value is not specified constant and LHS is special but not a DB_ANY, give error
            if (!rightvalueExpr.IsSpecifiedConst)
            {
                var leftTypeClass = leftType.TypeClass;
                if (IsSpecialType(semanticManager, leftType) && leftTypeClass != TypeClass.DbAny)
                {
                    if (CheckLeftTypeVariant(leftTypeClass, rightvalueExpr))
                    {
                        return true;
                    }
                    if (!IsAlarmType(leftType))
                    {
                        msgId = MessageId.SCLP_GRM_INVALID_CONSTANT_ASSIGNMENT;
                        return false;
                    }
                }
                // The range check only looks at a right expression whose first child is an
                // SCLConst, and only in StrictMode. The verdict comes from ConstantRangeValidator
                // applied to the resolved symbol.
                if (ConstantRangeValidator.IsValidTypeForConstantValidationInIecMode(leftType.TypeClass))
                {
                    var constantNode = rightvalueExpr.FirstChild as SCLConst;
                    if (constantNode != null && semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.StrictMode)
                    {
                        var constantSymbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(constantNode, new ISplType[] { leftType }, out bool isWithinRange, false);
                        if (ConstantRangeValidator.IsConstValueOutOfRange(leftType.TypeClass, constantSymbol))
                        {
                            msgId = MessageId.SCLP_GRM_CONSTANT_OUT_OF_RANGE;
                            return false;
                        }
                    }
                }
            }
            var lhsIsS5TimeType = IsS5TimeType(semanticManager, leftType);
            if (CheckRightValueExpr(leftType.TypeClass, rightvalueExpr, lhsIsS5TimeType))
            {
                // When no primary constant is found, a non-BCD-time left side fails. A BCD-time
                // left side continues with a null node, which SetTypeForRightConstant handles in
                // its AnyBcdTime branch.
                ISCLNode rightValue = TreeTraveller.GetInstance.GetPrimcExpression(rightvalueExpr);
                rightValue = rightValue?.FirstChild;
                if (rightValue == null && !lhsIsS5TimeType)
                {
                    return false;
                }
                return SetTypeForRightConstant(semanticManager, leftType, extendedLeftType, rightValue, rightvalueExpr);
            }
            // A right side whose type is already defined, with a non-BCD-time left side, needs no
            // constant typing and passes.
            return true;
        }

        /// <summary>
        /// True when the left type is defined but the right expression's type is still undefined,
        /// or whenever the left is BCD-time.
        /// </summary>
        private static bool CheckRightValueExpr(TypeClass leftType, ISCLExpression rightvalueExpr, bool lhsIsS5TimeType)
        {
            var firstCheck = leftType != TypeClass.Undef && UtilityClass.GetInstance.IsUndefType(rightvalueExpr.SplType);
            var secondCheck = lhsIsS5TimeType;
            return firstCheck || secondCheck;
        }

        /// <summary>
        /// True only for a Variant target whose right expression's first child is a NIL node.
        /// </summary>
        private static bool CheckLeftTypeVariant(TypeClass leftType, ISCLExpression rightvalueExpr)
        {
            if (leftType == TypeClass.Variant)
            {
                var firstChildNode = rightvalueExpr.FirstChild;
                if (firstChildNode != null && firstChildNode.ClassType == SCLNodeType.SCLNil)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Classic-CPU conversion rule; time, BCD time, date, TOD and parameter types on either
        /// side pass at once. Only a right side that is a specified constant or of a real type is
        /// checked. A wider right fails, an integer target from a real fails, and bit/signed pairs
        /// fail at equal size or when a signed source is narrower than a bit target. As a result a
        /// bit target rejects every signed source, while a signed target accepts only a narrower
        /// bit source.
        /// </summary>
        protected static bool IsSafeConversionClassicCPU(ISemanticManager semanticManager, ISCLNode rightNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, out bool isWarningReported)
        {
            bool result = true;
            isWarningReported = false;
            if (IsEitherOfTheTypesBelongToSpecialCategory(leftTypeNode, rightTypeNode))
            {
                return result;
            }

            if (IsSpecifiedOrRealCategory(rightNode as ISCLExpression, rightTypeNode))
            {
                // Example: a left of size 2 with a right of size 4 fails here before any category
                // comparison.
                if (rightTypeNode.Size > leftTypeNode.Size)
                {
                    result = false;
                }
                // difference between AnyInt and AnyReal, while LHS has to bigger or same size.
                else if ((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt &&
                (rightTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal)
                {
                    result = false;
                }
                else
                {
                    // Mixing bit and signed integer types is refused when their sizes are equal,
                    // in either direction.
                    if (
                       ((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit &&
                       (rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt) ||

                        ((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt &&
                        (rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit))
                    {
                        //then TypeDtata.SclType.AnyBit.Size == TypeDtata.SclType.AnySignedInt.Size (both sizes must be equal)
                        if (rightTypeNode.Size == leftTypeNode.Size)
                        {
                            result = false;
                        }
                    }
                    // Also refuses a signed source narrower than a bit target; the second half
                    // repeats a case already refused by the size test above.
                    if (
                       ((leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit &&
                       (rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt &&
                       rightTypeNode.Size < leftTypeNode.Size) ||

                        ((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt &&
                        (rightTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit &&
                        rightTypeNode.Size > leftTypeNode.Size))
                    {
                        result = false;
                    }
                }

                // A failure is forgiven only for REAL := REAL when the right is not a specified
                // constant. In ExtendedMode the warning flag is raised, but here the result stays
                // false, unlike the plus-CPU rule.
                if (!result)
                {
                    if (leftTypeNode.SplType.TypeClass == TypeClass.Real && rightTypeNode.SplType.TypeClass == TypeClass.Real &&
                        !rightNode.IsSpecifiedConst)
                    {
                        result = true;
                    }
                    //In extended mode, it will assume that valid inpu range is fulfilled. for which the warning will be reported.
                    else if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode)
                    {
                        isWarningReported = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rule for every CPU: a Char or WChar target cannot take a String or WString constant
        /// whose value text is empty or missing. That case reports a wrong-datatype error naming
        /// the right type, then the left, and returns false. Non-constant strings and non-empty
        /// constants pass.
        /// </summary>
        protected static bool IsSafeConversionForAllCPUs(ISemanticManager semanticManager, ISCLBaseNode assignStmt, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ISymbol rightSymbol)
        {
            bool result = true;
            if (leftTypeNode.SplType.TypeClass == TypeClass.Char || leftTypeNode.SplType.TypeClass == TypeClass.WChar)
            {
                if (rightTypeNode.SplType.TypeClass == TypeClass.String || rightTypeNode.SplType.TypeClass == TypeClass.WString)
                {
                    if (SymbolHelper.IsConstSymbol(rightSymbol))
                    {
                        if (string.IsNullOrEmpty(rightSymbol.ConstantInfo?.ValueText))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLP_GRM_WRONG_DATATYPE_ASSIGNMENT,
                                (ISCLNode)assignStmt,
                                rightTypeNode.SplType.Name,
                            leftTypeNode.SplType.Name);
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Plus-CPU conversion rule. When both sides are time/date types the result is always true:
        /// LDT := DTL is silent, and a wider right side, DT := LDT or TOD := Time only flag a
        /// warning in ExtendedMode with a statement. Otherwise a specified constant or real right
        /// side is normalised to integer equivalents before size and sign checks. Failures pass for
        /// a REAL target taking a non-constant LREAL, pass with a warning in ExtendedMode with a
        /// statement, and stand otherwise.
        /// </summary>
        internal static bool IsSafeConversionPlusCPU(ISemanticManager semanticManager, ISCLBaseNode assignStmt, ISCLNode rightNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, out bool isWarningReported)
        {
            bool result = true;
            isWarningReported = false;
            if (IsBothTypesBelongToSpecialCategory(leftTypeNode, rightTypeNode))
            {
                var leftType = leftTypeNode.SplType.TypeClass;
                var rightType = rightTypeNode.SplType.TypeClass;
                //LDT := DTL is accepted without a warning.
                if (leftType == TypeClass.LDT && rightType == TypeClass.DTL)
                {
                    return result;
                }
                if (rightTypeNode.Size > leftTypeNode.Size || IsValidTimeTypeConversionForPlusCpu(rightType, leftType))
                {
                    if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode && assignStmt != null)
                    {
                        isWarningReported = true;
                    }
                }
                return result;
            }

            var expr = rightNode as ISCLExpression;
            if (IsSpecifiedOrRealCategory(expr, rightTypeNode))
            {
                // Time, date, TOD, char and string types are replaced by their integer
                // equivalents; strings have no case in GetEquivalentSignedOrUnsignedType and keep
                // their own type.
                if (IsSpecialDatatype(leftTypeNode))
                {
                    //get equivalent unsigned and other types
                    var leftType = GetEquivalentSignedOrUnsignedType(leftTypeNode);
                    leftTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(leftType);
                }
                if (IsSpecialDatatype(rightTypeNode))
                {
                    //get equivalent unsigned and other types
                    var rightType = GetEquivalentSignedOrUnsignedType(rightTypeNode);
                    rightTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(rightType);
                }

                // Bit types are then compared as the unsigned integer type of the same size; for
                // example, a bit type of size 2 becomes the type system's unsigned type of size 2.
                if (IsAnyBitCategory(leftTypeNode))
                {
                    leftTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, leftTypeNode.Size);
                }

                if (IsAnyBitCategory(rightTypeNode))
                {
                    rightTypeNode = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, rightTypeNode.Size);
                }

                // A parameter type on either side, after remapping, ends the check with success.
                if ((leftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter ||
                    (rightTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
                {
                    return result = true;
                }
                // Fails when the right is wider, or when signed and unsigned integers of equal
                // size meet.
                if (rightTypeNode.Size > leftTypeNode.Size)
                {
                    result = false;
                }
                else if (((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt &&
                        (rightTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt) ||
                        ((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt &&
                        (rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt))
                {
                    if (leftTypeNode.Size == rightTypeNode.Size)
                    {
                        result = false;
                    }
                }

                // Also fails for an unsigned target from a narrower signed source, or an integer
                // target from a real source. Example: an unsigned left of size 4 with a signed
                // right of size 2 fails, while a signed left of size 4 with an unsigned right of
                // size 2 passes every test.
                if (((leftTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt &&
                     (rightTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt &&
                     rightTypeNode.Size > leftTypeNode.Size) ||

                    ((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt &&
                     (rightTypeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt &&
                     leftTypeNode.Size > rightTypeNode.Size))
                {
                    result = false;
                }
                else if ((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt &&
                         (rightTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal) //difference between AnyInt and AnyReal, while LHS has to bigger or same size.
                {
                    result = false;
                }
                // Without ExtendedMode or without a statement node, a failure stands and no
                // warning is flagged.
                if (!result)
                {
                    if (SpecialChecksForReal(leftTypeNode, rightTypeNode, expr))
                    {
                        result = true;
                    }
                    else if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode && assignStmt != null)
                    {
                        result = true;
                        isWarningReported = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rule for absolute addressing or bit slicing. The type system must first allow an
        /// implicit or extended conversion. Then a left side at least as wide passes, while a
        /// narrower one fails in StrictMode and otherwise passes with a warning. Every failure,
        /// including a refused conversion, reports a wrong-datatype error with the right and left
        /// type names.
        /// </summary>
        protected static bool IsSafeConversionForAbsoluteAddressingOrBitSlicing(ISemanticManager semanticManager, ISCLBaseNode assignStmt, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, AssignmentType assignmentType, out bool isWarningReported)
        {
            bool result = false;
            isWarningReported = false;
            if (semanticManager.ParserTypeSystem.IsImplicitOrExtendedConversionPossible(leftTypeNode, rightTypeNode, assignmentType))
            {
                if (leftTypeNode.Size >= rightTypeNode.Size)
                {
                    result = true;
                }
                // size difference causes truncation of data in absolut addressing/bit slicing cases.
                else if (leftTypeNode.Size < rightTypeNode.Size)
                {
                    if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.StrictMode)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                        isWarningReported = true;
                    }
                }
            }
            if (!result)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLP_GRM_WRONG_DATATYPE_ASSIGNMENT,
                    (ISCLNode)assignStmt,
                    rightTypeNode.SplType.Name,
                    leftTypeNode.SplType.Name);
            }

            return result;
        }
        /// <summary>
        /// Pairs that raise the plus-CPU warning even when sizes fit: LDT into DT and Time into
        /// TOD.
        /// </summary>
        private static bool IsValidTimeTypeConversionForPlusCpu(TypeClass sourceType, TypeClass destinationType)
        {
            return (destinationType == TypeClass.DT && sourceType == TypeClass.LDT) ||
                    (destinationType == TypeClass.TOD && sourceType == TypeClass.Time);
        }
        /// <summary>
        /// Classic-CPU exemption: true when either side has a time, BCD time, date-and-time, date,
        /// TOD or parameter category.
        /// </summary>
        private static bool IsEitherOfTheTypesBelongToSpecialCategory(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter
                )
            {
                return true;
            }
            else
            {
                if ((rightTypeNode.TypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter
                )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Plus-CPU test: true only when both sides are in the time, BCD time, date-and-time, date
        /// or TOD categories. Unlike the classic test, parameter types do not count here.
        /// </summary>
        private static bool IsBothTypesBelongToSpecialCategory(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod)
            {
                if ((rightTypeNode.TypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime ||
                (rightTypeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Types that the plus-CPU rule remaps before comparing: time, date-and-time, date, TOD and
        /// both string alignments, but not BCD time.
        /// </summary>
        private static bool IsSpecialDatatype(SclTypeNode typeNode)
        {
            if ((typeNode.TypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime ||
                (typeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime ||
                (typeNode.TypeCategory & TypeCategories.AnyDateWithoutTime) == TypeCategories.AnyDateWithoutTime ||
                (typeNode.TypeCategory & TypeCategories.AnyTod) == TypeCategories.AnyTod ||
                (typeNode.TypeCategory & TypeCategories.AnyByteAlignedString) == TypeCategories.AnyByteAlignedString ||
                (typeNode.TypeCategory & TypeCategories.AnyWordAlignedString) == TypeCategories.AnyWordAlignedString)
            {
                return true;
            }
            return false;
        }

        private static bool IsAnyBitCategory(SclTypeNode typeNode)
        {
            if ((typeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the matching type object for LTime, Time, LDT, Date, LTOD, TOD, Char or WChar
        /// and returns its EquivalentSignedOrUnsignedType. Any other type, strings included, is
        /// returned unchanged.
        /// </summary>
        private static ISplType GetEquivalentSignedOrUnsignedType(SclTypeNode typeNode)
        {
            ISpecialType specialType = null;
            switch (typeNode.SplType.TypeClass)
            {
                case TypeClass.LTime:
                    {
                        specialType = new LTime();
                        break;
                    }
                case TypeClass.Time:
                    {
                        specialType = new Time();
                        break;
                    }
                case TypeClass.LDT:
                    {
                        specialType = new LDT();
                        break;
                    }
                case TypeClass.Date:
                    {
                        specialType = new Date();
                        break;
                    }
                case TypeClass.LTOD:
                    {
                        specialType = new LTOD();
                        break;
                    }
                case TypeClass.TOD:
                    {
                        specialType = new TOD();
                        break;
                    }
                case TypeClass.Char:
                    {
                        specialType = new DataTypes.Char();
                        break;
                    }
                case TypeClass.WChar:
                    {
                        specialType = new WChar();
                        break;
                    }
                default:
                    {
                        return typeNode.SplType;
                    }
            }
            return specialType.EquivalentSignedOrUnsignedType;


        }

        /// <summary>
        /// True for a right expression marked as a specified constant, or a right type in the real
        /// category; only such right sides get the size and sign checks in both CPU rules.
        /// </summary>
        public static bool IsSpecifiedOrRealCategory(ISCLExpression rightvalueExpr, SclTypeNode rightTypeNode)
        {
            if (rightvalueExpr.IsSpecifiedConst || (rightTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the memory area of the right operand, but only for Any or Pointer targets on
        /// AS1500; any other target or CPU passes at once. It fails when the right ident has no
        /// symbol, sits inside an instance, or is an FB/FC block or instance with an allocation
        /// other than Nondeterministic. A non-block symbol also fails if it is in Temp of an
        /// optimized block or has such an allocation. Only that last path sets blockLogicError.
        /// </summary>
        public static bool IsValidMemoryAreaForAnyAssignment(SclTypeNode leftTypeNode, ISCLExpression rightExpr, ISemanticManager semanticManager, ref BlockLogicError blockLogicError)
        {
            IParserOption parserOption = semanticManager.ParserOptions;

            // CheckLeftNode returns true for everything except Any or Pointer targets on AS1500,
            // so only that combination is checked further.
            if (CheckLeftNode(leftTypeNode, parserOption))
            {
                return true;
            }
            var rightNode = TreeTraveller.GetInstance.GetIdentNode(rightExpr, semanticManager.LegacyIdentInfoTypeTranslator);
            if (rightNode == null)
            {
                // A right expression without an ident node passes; one whose ident has no symbol
                // fails.
                return true;
            }
            var rightSymbol = rightNode.Symbol;
            if (rightSymbol == null)
            {
                return false;
            }

            var rightIdentType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (rightIdentType.TypeClass == TypeClass.AnyPointer || rightIdentType.TypeClass == TypeClass.Pointer)
            {
                return true;
            }

            // A member of an instance or DirectFBCall parent fails unless its own allocation is
            // Nondeterministic; this path leaves blockLogicError unchanged.
            var parentSymbol = SymbolHelper.GetParentSymbol(rightSymbol);
            if (CheckParentIdent(rightSymbol, parentSymbol, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                return false;
            }
            var type = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            // Block-like right symbols (block data types, DirectFBCall, Inst) go through
            // CheckRightIdentType; all others go through CheckRightIdentInfo.
            if (IsBlockType(type, rightIdentType))
            {
                if (CheckRightIdentType(rightSymbol, type))
                {
                    return false;
                }
            }
            else
            {
                if (CheckRightIdentInfo(parserOption, rightNode, rightSymbol, ref blockLogicError))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true, meaning not allowed, and sets blockLogicError to
        /// CFBL_A_RIGHT_NOT_RESOLVED_SYMBOL in two cases. The first is a Temp symbol in an
        /// optimized block. The second is a symbol whose allocation is not Nondeterministic, unless
        /// its node is tagged SCT_DIS_USER.
        /// </summary>
        private static bool CheckRightIdentInfo(IParserOption parserOption, ISCLNode rightNode, ISymbol rightSymbol, ref BlockLogicError blockLogicError)
        {
            if (rightSymbol.BasicInfo.Section == Section.Temp && parserOption.OptimizedBlock)
            {
                blockLogicError = BlockLogicError.CFBL_A_RIGHT_NOT_RESOLVED_SYMBOL;
                return true;
            }
            else if (rightSymbol.CompileInfo.AllocationType != AllocationType.Nondeterministic)
            {
                if (((ISCLBaseNode)rightNode).SI == SCL_SYNTAXINFOTYPE.SCT_DIS_USER)
                {
                    return false;
                }
                blockLogicError = BlockLogicError.CFBL_A_RIGHT_NOT_RESOLVED_SYMBOL;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true, meaning not allowed, for FB and FC types unconditionally. Inst or
        /// DirectFBCall count only when the type symbol exists and its allocation is not
        /// Nondeterministic; the &amp;&amp; groups only with the instance test.
        /// </summary>
        private static bool CheckRightIdentType(ISymbol rightSymbol, ISplType rightIdentType)
        {
            if (rightIdentType.TypeClass == TypeClass.FbIec ||
                rightIdentType.TypeClass == TypeClass.FbNonIec ||
                rightIdentType.TypeClass == TypeClass.FcCall ||
                rightIdentType.TypeClass == TypeClass.FcNonIec ||
                (rightIdentType.TypeClass == TypeClass.DirectFBCall || rightIdentType.TypeClass == TypeClass.Inst) &&
                (SymbolHelper.GetTypeSymbol(rightSymbol) != null && SymbolHelper.GetTypeSymbol(rightSymbol).CompileInfo.AllocationType != AllocationType.Nondeterministic))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true, meaning not allowed, when the parent's element type is DirectFBCall or
        /// Inst and the right symbol's allocation is not Nondeterministic. No parent means allowed.
        /// </summary>
        private static bool CheckParentIdent(ISymbol rightSymbol, ISymbol parentSymbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (parentSymbol == null)
            {
                return false;
            }
            var eltype = legacyIdentInfoTypeTranslator.TranslateElementType(parentSymbol);
            if (eltype.TypeClass == TypeClass.DirectFBCall || eltype.TypeClass == TypeClass.Inst)
            {
                if (rightSymbol.CompileInfo.AllocationType != AllocationType.Nondeterministic)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Inverted sense: false means the left side needs the memory-area check, which happens
        /// only for Any or Pointer targets when compiling for AS1500.
        /// </summary>
        private static bool CheckLeftNode(SclTypeNode leftTypeNode, IParserOption parserOption)
        {
            if ((leftTypeNode.SplType.TypeClass == TypeClass.AnyPointer
                || leftTypeNode.SplType.TypeClass == TypeClass.Pointer)
                && parserOption.CurrentCpu == TargetCpu.AS1500)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies two rejections for Any-style assignments. An Any or Variant target cannot take
        /// the symbol displayed as ENO (exact, case-sensitive match). On non-classic CPUs, an
        /// Any-typed right expression assigned to Any or Variant cannot be a member of a data block
        /// whose type symbol is an IEC or non-IEC FB. Everything else passes.
        /// </summary>
        public static bool IsValidForGlobalAnyAssignment(SclTypeNode leftTypeNode, ISCLExpression rightExpr, ISemanticManager semanticManager)
        {
            IParserOption parserOption = semanticManager.ParserOptions;

            if ((leftTypeNode.SplType.TypeClass == TypeClass.AnyPointer) ||
                leftTypeNode.SplType.TypeClass == TypeClass.Variant)
            {
                var rightNode = TreeTraveller.GetInstance.GetIdentNode(rightExpr, semanticManager.LegacyIdentInfoTypeTranslator);
                if (rightNode != null && rightNode.Symbol != null && rightNode.Symbol.BasicInfo.DisplayName.Equals("ENO"))
                {
                    return false;
                }
            }

            // On this second path a right side without an ident passes, but an ident without a
            // symbol fails.
            if ((parserOption.CurrentCpu != TargetCpu.Classic) && rightExpr.SplType.TypeClass == TypeClass.AnyPointer)
            {
                if (leftTypeNode.SplType.TypeClass == TypeClass.AnyPointer || leftTypeNode.SplType.TypeClass == TypeClass.Variant)
                {
                    var rightNode = TreeTraveller.GetInstance.GetIdentNode(rightExpr, semanticManager.LegacyIdentInfoTypeTranslator);
                    if (rightNode == null)
                    {
                        return true;
                    }
                    var rightSymbol = rightNode.Symbol;
                    if (rightSymbol == null)
                    {
                        return false;
                    }
                    if (SymbolHelper.GetParentSymbol(rightSymbol) != null && semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(SymbolHelper.GetParentSymbol(rightSymbol)).TypeClass == TypeClass.DataBlock)
                    {
                        if (SymbolHelper.GetTypeSymbol(SymbolHelper.GetParentSymbol(rightSymbol)) != null)
                        {
                            if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(SymbolHelper.GetTypeSymbol(SymbolHelper.GetParentSymbol(rightSymbol))).TypeClass == TypeClass.FbIec ||
                                semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(SymbolHelper.GetTypeSymbol(SymbolHelper.GetParentSymbol(rightSymbol))).TypeClass == TypeClass.FbNonIec)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks constant pointer values for Pointer, Ref, Variant, RefAny and Any targets; other
        /// targets pass. The right operand is the primary expression's first child: none found
        /// passes, no symbol fails, and a Void-typed symbol passes. A Variant target rejects an Any
        /// or Ref constant whose pointer area is MirrorArea8X. An Any target rejects an Any
        /// constant with a Void element type in that area.
        /// </summary>
        public static bool IsValidAssignmentForNullEquivalentstoPointerTypes(SclTypeNode leftTypeNode, ISCLExpression rightExpr, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            switch (leftTypeNode.SplType.TypeClass)
            {
                case TypeClass.Pointer:
                case TypeClass.Ref:
                case TypeClass.Variant:
                case TypeClass.RefAny:
                case TypeClass.AnyPointer:
                    break;
                default:
                    return true;
            }

            ISCLNode rightValue = TreeTraveller.GetInstance.GetPrimcExpression(rightExpr);
            if (rightValue == null)
            {
                return true;
            }
            rightValue = rightValue.FirstChild;
            var rightSymbol = rightValue.Symbol;
            if (rightSymbol == null)
            {
                return false;
            }
            var rightTypeClass = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass;
            if (rightTypeClass == TypeClass.Void)
            {
                return true;
            }

            if (leftTypeNode.SplType.TypeClass == TypeClass.Variant)
            {
                if (rightTypeClass == TypeClass.AnyPointer || rightTypeClass == TypeClass.Ref)
                {
                    if (SymbolHelper.IsConstSymbol(rightSymbol))
                    {
                        if (rightSymbol.ConstantInfo?.PointerArea == OperandRange.MirrorArea8X)
                        {
                            return false;
                        }
                    }
                }
            }

            if (leftTypeNode.SplType.TypeClass == TypeClass.AnyPointer && rightTypeClass == TypeClass.AnyPointer)
            {
                if (SymbolHelper.IsConstSymbol(rightSymbol))
                {
                    if (rightSymbol.ConstantInfo?.PointerAnyType?.TypeClass == TypeClass.Void &&
                        rightSymbol.ConstantInfo?.PointerArea == OperandRange.MirrorArea8X)
                    {
                        return false;
                    }
                }
            }
            return leftTypeNode.SplType.TypeClass != TypeClass.Pointer || true;
        }

        /// <summary>
        /// For Any or Variant targets only, rejects an Any pointer constant of element type Bool
        /// whose PointerAnyCount is zero or not a multiple of 8. Example: a count of 12 gives 12 %
        /// 8 = 4 and fails, while 16 passes. No primary expression passes, a missing symbol fails,
        /// and a Void type passes.
        /// </summary>
        protected static bool IsValidAssignmentForPointerTypesToVariantAndAny(SclTypeNode leftTypeNode, ISCLExpression rightExpr, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (leftTypeNode.SplType.TypeClass != TypeClass.AnyPointer && leftTypeNode.SplType.TypeClass != TypeClass.Variant)
            {
                return true;
            }
            ISCLNode rightValue = TreeTraveller.GetInstance.GetPrimcExpression(rightExpr);
            if (rightValue == null)
            {
                return true;
            }
            rightValue = rightValue.FirstChild;
            var rightSymbol = rightValue.Symbol;
            if (rightSymbol == null)
            {
                return false;
            }
            var rightTypeClass = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass;
            if (rightTypeClass == TypeClass.Void)
            {
                return true;
            }
            // A missing ConstantInfo gives 0, but then the Bool element-type test is false as
            // well, so the count is judged only for Bool-typed Any constants.
            uint iSymbolIsInBits = rightSymbol.ConstantInfo?.PointerAnyCount ?? 0;
            if (rightTypeClass == TypeClass.AnyPointer && SymbolHelper.IsConstSymbol(rightSymbol))
            {
                if (rightSymbol.ConstantInfo?.PointerAnyType?.TypeClass == TypeClass.Bool)
                {
                    if (iSymbolIsInBits == 0 || iSymbolIsInBits % 8 != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// Looks for a primary (SST_PRIMARY) or timer-number (SST_TIMER_NUMBER) subexpression, left
        /// side first. The found subexpression replaces its own side in operandsPair while the
        /// other side stays as given, so a left match wins even if the right also has one. An Any
        /// left symbol, or no match, returns false with operandsPair at its default of two nulls.
        /// </summary>
        protected static bool IsACandidateForWeakTypeChecking(ISemanticManager semanticManager, ISCLExpression leftExpression, ISCLExpression rightExpression, ISymbol leftSymbol, ISymbol rightSymbol, out KeyValuePair<ISCLExpression, ISCLExpression> operandsPair)
        {
            ISCLExpression primcExpressionChildExpr = null;
            operandsPair = default(KeyValuePair<ISCLExpression, ISCLExpression>);
            if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftSymbol).TypeClass == TypeClass.AnyPointer)
            {
                return false;
            }
            IList<SCL_SYNTAXINFOTYPE> primcChildTypes = new List<SCL_SYNTAXINFOTYPE>();
            primcChildTypes.Add(SCL_SYNTAXINFOTYPE.SST_PRIMARY);
            primcChildTypes.Add(SCL_SYNTAXINFOTYPE.SST_TIMER_NUMBER);
            if (leftExpression != null)
            {
                if ((primcExpressionChildExpr = TreeTraveller.GetInstance.GetExpressionOfGivenSIType(semanticManager, primcChildTypes, leftExpression, leftSymbol)) != null)
                {
                    operandsPair = new KeyValuePair<ISCLExpression, ISCLExpression>(primcExpressionChildExpr, rightExpression);
                    return true;
                }
            }
            if (rightExpression != null)
            {
                if ((primcExpressionChildExpr = TreeTraveller.GetInstance.GetExpressionOfGivenSIType(semanticManager, primcChildTypes, rightExpression, rightSymbol)) != null)
                {
                    operandsPair = new KeyValuePair<ISCLExpression, ISCLExpression>(leftExpression, primcExpressionChildExpr);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses elementType, falling back to type when the element type is undefined. True for
        /// block data types as judged by UtilityClass, and for DirectFBCall and Inst.
        /// </summary>
        protected static bool IsBlockType(ISplType elementType, ISplType type)
        {
            var blockType = elementType;
            if (UtilityClass.GetInstance.IsUndefType(blockType))
            {
                blockType = type;
            }

            if (UtilityClass.GetInstance.IsBlockDataType(blockType.TypeClass))
            {
                return true;
            }
            else
            {
                if (blockType.TypeClass == TypeClass.DirectFBCall || blockType.TypeClass == TypeClass.Inst)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Used by the plus-CPU rule to forgive a failed size or sign check; every other pair keeps
        /// the failure.
        /// </summary>
        internal static bool SpecialChecksForReal(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ISCLExpression rightExpr)
        {
            // REAL := LREAL is accepted when the right side is not a specified constant.
            if (leftTypeNode.SplType.TypeClass == TypeClass.Real && rightTypeNode.SplType.TypeClass == TypeClass.LReal &&
                !rightExpr.IsSpecifiedConst)
            {
                return true;
            }
            return false;
        }
    }
}
