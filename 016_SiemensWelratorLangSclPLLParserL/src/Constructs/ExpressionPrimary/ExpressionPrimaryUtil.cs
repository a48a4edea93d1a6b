/*
 * Decides whether two symbols paired on the left and right of an assignment have compatible array
 * or structured types for the SCL semantic checks. CompareArrays checks element type classes,
 * dimension counts, per-dimension spans and string element lengths, and calls CompareStructs when
 * both element types are structured. CompareStructs picks one rule from the left and right
 * extended type classes and the CPU kind, and most rules end in CheckStructElements.
 * CheckStructElements walks the sorted static members in pairs, recursing into nested structures
 * and back into CompareArrays for array members. The class keeps no per-call state: every type
 * fact comes from the semantic manager's translator, parser options and ident cache, and callers
 * reach it through its single shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.API;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using static Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    /// <summary>
    /// A stateless helper exposed as a singleton through GetInstance; the private constructor keeps
    /// other code from creating more instances.
    /// </summary>
    class ExpressionPrimaryUtil
    {
        /// <summary>
        /// MEM -> MEM
        /// LC <- LC
        /// Exception : 14SP1 allows Array Partial assignments
        /// </summary>
        /// <param name="leftValueSymbol"> leftValueSymbol </param>
        /// <param name="rightValueSymbol"> rightValueSymbol </param>
        /// <param name="semanticManager"> semanticManager </param>
        public bool CompareArrays(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {
            // Passes zero index counts, so IsPartialArrayAssignmentAllowed cannot refuse on
            // partial access here, and only the type, dimension and length checks decide.
            return CompareArrays(leftValueSymbol, rightValueSymbol, 0, 0, semanticManager);
        }

        /// <param name="leftValueExprIndexCount"> No.of index expressions associated with leftValueSymbol ident expression </param>
        /// <param name="rightValueExprIndexCount"> No.of index expressions associated with rightValueSymbol ident expression </param>
        public bool CompareArrays(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            int leftValueExprIndexCount, int rightValueExprIndexCount, ISemanticManager semanticManager)

        {
            LanguageLevel currentLanguageLevel = semanticManager.ParserOptions.CurrentLanguageLevel;
            // Starts false and becomes true only after the type and dimension-count checks pass;
            // later bound or string mismatches set it back to false instead of returning early.
            bool isDimensionMatched = false;
            IIdentDimensionV2[] leftValueDimensions = UtilityClass.GetInstance.GetDimensions(leftValueSymbol);
            IIdentDimensionV2[] rightValueDimensions = UtilityClass.GetInstance.GetDimensions(rightValueSymbol);
            int leftDimensionCount = UtilityClass.GetInstance.GetDimensionCount(leftValueSymbol);
            int rightDimensionCount = UtilityClass.GetInstance.GetDimensionCount(rightValueSymbol);
            // Type classes that count as structured element types when deciding whether both sides
            // need a member-by-member struct comparison.
            List<TypeClass> componentTypeList = new List<TypeClass>();
            componentTypeList.Add(TypeClass.SCL_STRUCT);
            componentTypeList.Add(TypeClass.SCL_BLOCK_DB);
            componentTypeList.Add(TypeClass.SCL_UDT);
            componentTypeList.Add(TypeClass.SCL_AT_STRUCT);

            ISplType leftValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftValueSymbol);
            // A library or built-in parameter whose element type is undefined accepts any array,
            // so the comparison ends here before the right side is even translated.
            if (SymbolHelper.IsLibraryOrBuiltInParameterSymbol(leftValueSymbol) && UtilityClass.GetInstance.IsUndefType(leftValueType))
            {
                return true;
            }

            ISplType rightValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightValueSymbol);
            // True only when both element type classes are among the four structured classes
            // above, even if they differ, for example a STRUCT element on the left and a UDT
            // element on the right.
            bool isMemberTypesStructOrStringOrWString = componentTypeList.Contains(leftValueType.TypeClass)
                                                     && componentTypeList.Contains(rightValueType.TypeClass);

            // Indexed access to arrays of structured elements is refused at LangLevel2;
            // isDimensionMatched is still false here, so the method returns false.
            if (!IsPartialArrayAssignmentAllowed(leftValueSymbol, rightValueSymbol, leftValueExprIndexCount, rightValueExprIndexCount, currentLanguageLevel, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                return isDimensionMatched;
            }
            //STEP7 VM has treated ARRAY AT ARRAY as MEM -> MEM instead of Metadata -> MEM
            if (leftValueType.TypeClass == rightValueType.TypeClass || isMemberTypesStructOrStringOrWString)
            {
                if (leftDimensionCount == rightDimensionCount)
                {
                    isDimensionMatched = true;
                    // Structured elements also need matching members, and a member mismatch
                    // returns false at once even though the dimension counts agreed.
                    if (isMemberTypesStructOrStringOrWString && !GetInstance.CompareStructs(leftValueSymbol, rightValueSymbol, semanticManager))
                    {
                        return false;
                    }
                    // Index into the right-hand dimensions; it is incremented once per loop pass,
                    // so it stays equal to i.
                    int countForBound = 0;
                    // Only an ISplArrayType can report a dynamic dimension; any other type counts
                    // as fixed.
                    bool leftHasDynamicDimension = leftValueSymbol.TypeInfo.Type is ISplArrayType ?
                        ((ISplArrayType)leftValueSymbol.TypeInfo.Type).HasDynamicDimension : false;
                    bool rightHasDynamicDimension = rightValueSymbol.TypeInfo.Type is ISplArrayType ?
                        ((ISplArrayType)rightValueSymbol.TypeInfo.Type).HasDynamicDimension : false;
                    // When either side has a dynamic dimension the bounds are not compared, so
                    // only the counts and the later string lengths decide.
                    if (!leftHasDynamicDimension && !rightHasDynamicDimension)
                    {
                        //std8 Compiler doesn't perform this check when dimensions are dynamic/asterisk for any of the operands
                        for (int i = 0; i < leftDimensionCount; i++)
                        {
                            // A dimension array that is null or shorter than the count skips that
                            // dimension rather than failing it.
                            if (rightValueDimensions != null && leftValueDimensions != null && leftValueDimensions.Length > i && rightValueDimensions.Length > countForBound)
                            {
                                // Spans are compared, not bounds: left [0..9] and right [1..10]
                                // both give 9 and match, while left [0..9] and right [0..4] give 9
                                // and 4 and fail.
                                int maxLength = leftValueDimensions[i].HighBound - leftValueDimensions[i].LowBound;
                                int minLength = rightValueDimensions[countForBound].HighBound - rightValueDimensions[countForBound].LowBound;
                                if (!(maxLength == minLength))
                                {
                                    isDimensionMatched = false;
                                    break;
                                }
                            }
                            countForBound++;
                        }
                    }
                    
                    // For STRING or WSTRING elements the declared element lengths must also be
                    // equal, so STRING[10] against STRING[20] fails even when all dimensions
                    // match.
                    if ((leftValueType.TypeClass == TypeClass.SCL_STRING) || (leftValueType.TypeClass == TypeClass.SCL_WSTRING))
                    {
                        int stringLength = IecplTypeHelper.GetStringLengthOfArrayElement(leftValueSymbol.TypeInfo.Type as ISplArrayType);
                        int rightStringLen = IecplTypeHelper.GetStringLengthOfArrayElement(rightValueSymbol.TypeInfo.Type as ISplArrayType);
                        if (stringLength != rightStringLen)
                        {
                            isDimensionMatched = false;
                        }
                    }
                }
            }
            return isDimensionMatched;
        }

        /// <summary>
        /// In 14SP1, STEP7 VM Targets supports Partial Assignment of Arrays.
        /// This method checks whether the Arrays with their respective index
        /// expressions are Partial Arrays. If they are, it checks if
        /// the current language level is 14SP1.
        /// Also, it checks if array of struct/structarray/string/wstring accessed on fully.
        /// </summary>
        /// <param name="leftValueSymbol"> symbol associated with leftvaluebuilder </param>
        /// <param name="rightValueSymbol"> symbol associated with rightvaluebuilder </param>
        /// <param name="leftValueExprIndexCount"> No.of index expressions associated with leftValueSymbol ident expression </param>
        /// <param name="rightValueExprIndexCount"> No.of index expressions associated with rightValueSymbol ident expression </param>
        /// <param name="currentLanguageLevel"> current language level</param>
        private bool IsPartialArrayAssignmentAllowed(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
                                                     int leftValueExprIndexCount, int rightValueExprIndexCount,
                                                     LanguageLevel currentLanguageLevel,
                                                     ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            //STEP7 VM supports Partial Assignment of Arrays from Language Level 14 SP1 onwards
            if (currentLanguageLevel != LanguageLevel.LangLevel2)
            {
                // Any language level other than LangLevel2 allows partial array assignment without
                // further checks.
                return true;
            }
            //STEP7 VM doesn't support Partial Assignment of Array of Structs/Arrays/Strings/Wstrings.
            //STEP7 VM does not give any error for Partial Assignments of Array of Structs/Arrays/Strings/Wstrings.
            //STEP7 VM creates only one Avalue and hence the code generated is not correct behavior
            List<TypeClass> componentTypeList = new List<TypeClass>();
            // The six element type classes for which LangLevel2 refuses indexed access on either
            // side.
            componentTypeList.Add(TypeClass.SCL_STRUCT);
            componentTypeList.Add(TypeClass.SCL_AT_ARRAY);
            componentTypeList.Add(TypeClass.SCL_UDT);
            componentTypeList.Add(TypeClass.SCL_AT_STRUCT);
            componentTypeList.Add(TypeClass.SCL_DTL);
            componentTypeList.Add(TypeClass.SCL_SDT);
            if ((componentTypeList.Contains(legacyIdentInfoTypeTranslator.TranslateElementType(leftValueSymbol).TypeClass))
             || (componentTypeList.Contains(legacyIdentInfoTypeTranslator.TranslateElementType(rightValueSymbol).TypeClass))
             && (currentLanguageLevel == LanguageLevel.LangLevel2))
            {
                // With a listed element type, any index expression on either side, for example one
                // index on the left and none on the right, makes the assignment partial, and it is
                // refused.
                if ((leftValueExprIndexCount != 0) || (rightValueExprIndexCount != 0))
                {
                    return false;
                }
            }
            // Full-array access, or element types outside the list, is allowed.
            return true;
        }

        /// <summary>
        /// This method compares two structures and returns true/false
        /// </summary>
        public bool CompareStructs(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {
            // isTypeMatch records whether the extended type classes are equal, and several rules
            // below require it.
            bool isTypeMatch = false;
            ISplType leftValueExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftValueSymbol);
            ISplType rightValueExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightValueSymbol);
            ISymbol leftValueTypeSymbol = SymbolHelper.GetTypeSymbol(leftValueSymbol);
            ISymbol rightValueTypeSymbol = SymbolHelper.GetTypeSymbol(rightValueSymbol);
            TypeClass leftTypeClassExtended = leftValueExtendedType.TypeClass;
            TypeClass rightTypeClassExtended = rightValueExtendedType.TypeClass;
            if (leftTypeClassExtended == rightTypeClassExtended)
            {
                isTypeMatch = true;
            }
            ISplType leftValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftValueTypeSymbol);
            ISplType rightValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightValueTypeSymbol);
            // With FB declared types on both sides and a classic CPU, ClassicDBChecks alone
            // decides, ahead of every extended-type rule.
            if (leftValueTypeSymbol != null && rightValueTypeSymbol != null && leftValueType.TypeClass == TypeClass.SCL_BLOCK_FB
                && rightValueType.TypeClass == TypeClass.SCL_BLOCK_FB && UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                return ClassicDBChecks(leftValueSymbol, rightValueSymbol, semanticManager);
            }
            //Rule #: AnonymousStruct/AnonymousUDT->AnonymousStruct/AnonymousUDT
            else if (isTypeMatch && leftTypeClassExtended == TypeClass.SCL_STRUCT)
            {
                // Equal STRUCT extended types have their members compared by position, without the
                // memory-area check.
                return RuleAnonymousStructtoAnonymousStruct(leftValueSymbol, rightValueSymbol, semanticManager);
            }
            //Rule #: Structofstruct->Structofstruct
            else if ((isTypeMatch && (leftTypeClassExtended == TypeClass.SCL_UDT))
                   || (isTypeMatch && leftTypeClassExtended == TypeClass.SCL_AT_STRUCT)
                   || (isTypeMatch && leftTypeClassExtended == TypeClass.SCL_ARRAY)
                   || ((leftTypeClassExtended == TypeClass.SCL_STRUCT) && (rightTypeClassExtended == TypeClass.SCL_UDT))
                   || ((rightTypeClassExtended == TypeClass.SCL_STRUCT) && (leftTypeClassExtended == TypeClass.SCL_UDT)))
            {
                // Reached for equal UDT, AT_STRUCT or ARRAY extended types, and for a STRUCT
                // paired with a UDT in either order; the identity of the declared types or their
                // members then decides.
                return RuleTypedtoDifftyped(leftValueSymbol, rightValueSymbol, semanticManager);
            }
            //Rule #: Anonymous DB-> Anonymous DB
            else if (isTypeMatch && leftTypeClassExtended == TypeClass.SCL_BLOCK_DB)
            {
                // Equal BLOCK_DB extended types go to the DB rule.
                return Rule3AnonymousDBtoAnonymousDB(leftValueSymbol, rightValueSymbol, semanticManager);
            }
            else if (((leftTypeClassExtended == TypeClass.SCL_BLOCK_DB) || (leftTypeClassExtended == TypeClass.SCL_STRUCT))
                && ((rightTypeClassExtended == TypeClass.SCL_BLOCK_FB)))
            {
                // A DB or STRUCT on the left never takes an FB on the right.
                return false;
            }
            else if ((leftTypeClassExtended == TypeClass.SCL_BLOCK_FB) && ((rightTypeClassExtended == TypeClass.SCL_STRUCT) || (rightTypeClassExtended == TypeClass.SCL_BLOCK_DB)))
            {
                // The mirror case: an FB on the left never takes a STRUCT or DB on the right.
                return false;
            }
            //Rule #: Anonymous->Anonymous or Anonymous->Typed or Typed->Anonymous
            else if (leftTypeClassExtended == TypeClass.SCL_BLOCK_DB || leftTypeClassExtended == TypeClass.SCL_STRUCT)
            {
                if (rightTypeClassExtended == TypeClass.SCL_BLOCK_DB || rightTypeClassExtended == TypeClass.SCL_STRUCT)
                {
                    // The pairings left here mix DB and STRUCT, for example a DB on the left and a
                    // STRUCT on the right, because equal pairs were handled above.
                    return Rule4AnonymousStructtoAnonymousDB(leftValueSymbol, rightValueSymbol, semanticManager);
                }
            }
            // No rule above returned, so the remaining fixed refusals apply: a typed structure or
            // UDT is not paired with a DB in either direction.
            if (((leftTypeClassExtended == TypeClass.SCL_AT_STRUCT) || (leftTypeClassExtended == TypeClass.SCL_UDT))
                && (rightTypeClassExtended == TypeClass.SCL_BLOCK_DB))
            {
                return false;

            }
            else if (((rightTypeClassExtended == TypeClass.SCL_AT_STRUCT) || (rightTypeClassExtended == TypeClass.SCL_UDT))
                && (leftTypeClassExtended == TypeClass.SCL_BLOCK_DB))
            {
                return false;
            }
            // Any remaining pairing whose declared type on either side is an FB or UNIT is
            // refused.
            if (leftValueTypeSymbol != null && (leftValueType.TypeClass == TypeClass.SCL_BLOCK_FB || leftValueType.TypeClass == TypeClass.SCL_UNIT)
                || (rightValueTypeSymbol != null && (rightValueType.TypeClass == TypeClass.SCL_BLOCK_FB || rightValueType.TypeClass == TypeClass.SCL_UNIT)))
            {
                return false;

            }
            // The VARIANT and type-parameter checks come last; passing them accepts the pair.
            if (!VariantHandlingChecks(leftValueSymbol, rightValueSymbol, semanticManager))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Anonymousstruct->Anonymousstruct
        /// </summary>
        private bool RuleAnonymousStructtoAnonymousStruct(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {
            return CheckStructElements(leftValueSymbol, rightValueSymbol, false, semanticManager);
        }

        /// <summary>
        /// rule pertains to typed->differenttyped or differenttyped->typed
        /// xref:structof anonymousstruct -> anonymousstuct
        /// xref: FC1.anonymous_struct --> db1.anonymous_struct
        /// also applies for UDT structof anonyous --> Typed MEM UDT (classic)
        /// </summary>
        private bool RuleTypedtoDifftyped(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {

            // Classic CPUs compare only members, so RIDs and the project version matter only for
            // other CPUs.
            TargetCpu cpu = semanticManager.ParserOptions.CurrentCpu;
            Version currVersion = semanticManager.IdentCache.ProjectVersion;
            ISymbol leftValueTypeSymbol = SymbolHelper.GetTypeSymbol(leftValueSymbol);
            ISymbol rightValueTypeSymbol = SymbolHelper.GetTypeSymbol(rightValueSymbol);
            if (UtilityClass.GetInstance.IsClassicCPU(cpu))
            {
                return CheckStructElements(leftValueSymbol, rightValueSymbol, false, semanticManager);
            }
            else if (leftValueTypeSymbol != null && rightValueTypeSymbol != null
                && leftValueTypeSymbol.TypeInfo.RID == rightValueTypeSymbol.TypeInfo.RID)
            {
                // Equal RIDs of both declared types accept the pair without comparing members.
                return true;
            }
            else if (leftValueTypeSymbol == null && rightValueTypeSymbol != null
                && leftValueSymbol.TypeInfo.RID == rightValueTypeSymbol.TypeInfo.RID)
            {
                // When only the right side has a declared type symbol, that type's RID is compared
                // with the left symbol's own RID; the next branch is the mirror case.
                return true;
            }
            else if (leftValueTypeSymbol != null && rightValueTypeSymbol == null
                && leftValueTypeSymbol.TypeInfo.RID == rightValueSymbol.TypeInfo.RID)
            {
                return true;
            }
            else if (leftValueTypeSymbol == null && rightValueTypeSymbol == null)
            {
                // With neither type symbol present, the symbols' own RIDs are compared, and
                // members decide when those differ.
                if (leftValueSymbol.TypeInfo.RID == rightValueSymbol.TypeInfo.RID)
                {
                    return true;
                }
                else
                {
                    return CheckStructElements(leftValueSymbol, rightValueSymbol, false, semanticManager);
                }
            }
            else if (currVersion >= m_V14SP)
            {
                return CheckStructElements(leftValueSymbol, rightValueSymbol, false, semanticManager);
            }
            return false;
        }

        /// <summary>
        /// handling of VARIANT checks
        /// </summary>
        private bool VariantHandlingChecks(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {
            TargetCpu cpu = semanticManager.ParserOptions.CurrentCpu;
            ISymbol[] leftStructElements = null;
            ISymbol[] rightStructElements = null;
            GetStructElements(leftValueSymbol, out leftStructElements);
            GetStructElements(rightValueSymbol, out rightStructElements);

            // Only 1500 CPUs apply the VARIANT and type-parameter rules; every other CPU accepts
            // here.
            if (!(UtilityClass.GetInstance.Is1500CPU(cpu)))
            {
                return true;
            }
            ISymbol leftValueTypeSymbol = SymbolHelper.GetTypeSymbol(leftValueSymbol);
            ISymbol rightValueTypeSymbol = SymbolHelper.GetTypeSymbol(rightValueSymbol);
            ISplType leftValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftValueSymbol);
            ISplType rightValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightValueSymbol);
            // A left side with no static members whose type is the generic type or VARIANT is
            // accepted only when the right declared type's display name equals the left display
            // name with surrounding double quotes removed, ignoring case; for example a left
            // "\"T1\"" matches a right type named t1.
            if (leftStructElements == null)
            {
                if ((SclTypes.Type).Equals(leftValueType) || leftValueType.TypeClass == TypeClass.SCL_VARIANT)
                {
                    if (rightValueTypeSymbol != null
                    && (rightValueTypeSymbol.BasicInfo.DisplayName
                    .Equals(leftValueSymbol.BasicInfo.DisplayName.Trim('"'), StringComparison.OrdinalIgnoreCase)))
                    {
                        return true;
                    }
                    return false;
                }
            }
            // The mirror check for a VARIANT or generic type on the right, matched by name against
            // the left declared type.
            if (rightStructElements == null && (SclTypes.Type).Equals(rightValueType) || rightValueType.TypeClass == TypeClass.SCL_VARIANT)
            {
                if (
                    leftValueTypeSymbol != null
                    && (leftValueTypeSymbol.BasicInfo.DisplayName
                    .Equals(rightValueSymbol.BasicInfo.DisplayName.Trim('"'), StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
                return false;
            }

            ISplType leftValueExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftValueSymbol);
            ISplType rightValueExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightValueSymbol);
            // A pairing outside the accepted struct, address and array combinations is still
            // allowed for a library or built-in parameter whose valid types include Struct.
            if (CheckComparisionLeftRightValueTypeWithDataType(leftValueExtendedType, rightValueExtendedType, leftValueType, rightValueType))
            {
                if (SymbolHelper.IsLibraryOrBuiltInParameterSymbol(leftValueSymbol)
                   && Array.Exists(leftValueSymbol.ParameterInfo.ValidTypes, element =>
                       element.Equals(CommonTypes.Struct)))
                {
                    return true;
                }
                return false;
            }
            return true;
        }



        /// <summary>
        /// variant to the type only allowed the FC call
        /// </summary>
        private bool CheckComparisionLeftRightValueTypeWithDataType(ISplType leftValueExtendedType,
            ISplType rightValueExtendedType,
            ISplType leftValueType,
            ISplType rightValueType)
        {
            // Equal AT_STRUCT or equal UDT extended types are never flagged.
            if (!((leftValueExtendedType.TypeClass == TypeClass.SCL_AT_STRUCT && rightValueExtendedType.TypeClass == TypeClass.SCL_AT_STRUCT)
                        || (leftValueExtendedType.TypeClass == TypeClass.SCL_UDT && rightValueExtendedType.TypeClass == TypeClass.SCL_UDT)))
            {
                // Otherwise the pair is flagged with true unless it is STRUCT with STRUCT, STRUCT
                // with TypeAddress in either order, or ARRAY with ARRAY.
                if (!((leftValueType.TypeClass == TypeClass.SCL_STRUCT) && ((rightValueType.TypeClass == TypeClass.SCL_STRUCT)
                    || SclTypes.TypeAddress.Equals((rightValueType)))
                    || ((rightValueType.TypeClass == TypeClass.SCL_STRUCT)
                        && ((leftValueType.TypeClass == TypeClass.SCL_STRUCT) || SclTypes.TypeAddress.Equals((leftValueType))))
                    || (leftValueType.TypeClass == TypeClass.SCL_ARRAY)
                        && ((rightValueType.TypeClass == TypeClass.SCL_ARRAY))))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// handling of Classic DBs
        /// </summary>
        private bool ClassicDBChecks(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {
            ISymbol leftValueTypeSymbol = SymbolHelper.GetTypeSymbol(leftValueSymbol);
            ISymbol rightValueTypeSymbol = SymbolHelper.GetTypeSymbol(rightValueSymbol);
            ISplType leftValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftValueTypeSymbol);
            ISplType rightValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightValueTypeSymbol);
            if (leftValueTypeSymbol != null && rightValueTypeSymbol != null
            && leftValueType.TypeClass == TypeClass.SCL_BLOCK_FB && rightValueType.TypeClass == TypeClass.SCL_BLOCK_FB)
            {
                // FB names are compared ignoring case, the left type symbol's display name against
                // the right type symbol's Name read through ITreeOperand, so FB1 and fb1 match.
                if (String.Compare(leftValueTypeSymbol.BasicInfo.DisplayName, ((ITreeOperand)rightValueTypeSymbol).Name,
                    StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
                return false;
            }
            else if (leftValueTypeSymbol != null && leftValueType.TypeClass == TypeClass.SCL_BLOCK_FB
                || (rightValueTypeSymbol != null && rightValueType.TypeClass == TypeClass.SCL_BLOCK_FB))
            {
                // An FB type on only one side is refused.
                return false;
            }
            // With no FB type on either side, classic DB pairings pass.
            return true;//forclassic DBs
        }



        /// <summary>
        /// Anonymous DB -> Anonymous DB or Anonymous DB -> Structof Anonymous DB, Typed DB -> Typed DB
        /// xrefs:
        /// 1. db1 -> db2 when both are classic
        /// 2. db1 -> db2.anonymous_struct and db1.anonymous_struct -> db2
        /// 3. db1.anonymous_struct -> db2.structmember
        /// </summary>
        private bool Rule3AnonymousDBtoAnonymousDB(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {
            TargetCpu cpu = semanticManager.ParserOptions.CurrentCpu;
            ISymbol[] leftStructElements = null;
            ISymbol[] rightStructElements = null;
            GetStructElements(leftValueSymbol, out leftStructElements);
            GetStructElements(rightValueSymbol, out rightStructElements);

            // The memory-area check is used only for non-classic CPUs.
            bool isMemAreaCheck = UtilityClass.GetInstance.IsClassicCPU(cpu) ? false : true;//classic hasn't sent us mema flag from cm
            // When neither side has static members, the pair is accepted only if both symbols
            // exist.
            if (leftStructElements == null && rightStructElements == null)
            {
                if (!leftValueSymbol.BasicInfo.IsExisting || !rightValueSymbol.BasicInfo.IsExisting)
                {
                    return false;
                }
                return true;
            }
            return CheckStructElements(leftValueSymbol, rightValueSymbol, isMemAreaCheck, semanticManager);
        }
        /// <summary>
        /// rule -> structof anon->anonstruct
        /// xr:
        /// FC1.anonymous_struct --> db1.anonymous_struct
        /// db1.structmember --> db1.anonymous_struct
        /// also applies to structof anonymousstruct->declared db UDTs
        /// </summary>
        private bool Rule4AnonymousStructtoAnonymousDB(ISymbol leftValueSymbol, ISymbol rightValueSymbol,
            ISemanticManager semanticManager)
        {
            TargetCpu cpu = semanticManager.ParserOptions.CurrentCpu;
            ISplType leftValueExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftValueSymbol);
            ISplType rightValueExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightValueSymbol);
            // As in the DB rule, the memory-area check applies only to non-classic CPUs.
            bool isMemAreaCheck = UtilityClass.GetInstance.IsClassicCPU(cpu) ? false : true;   //classic hasn't sent us mema flag from cm
            // Only DB or STRUCT extended types on both sides go to the member comparison; any
            // other pairing is accepted.
            if ((leftValueExtendedType.TypeClass == TypeClass.SCL_BLOCK_DB || leftValueExtendedType.TypeClass == TypeClass.SCL_STRUCT)
            && (rightValueExtendedType.TypeClass == TypeClass.SCL_BLOCK_DB || rightValueExtendedType.TypeClass == TypeClass.SCL_STRUCT))
            {
                return CheckStructElements(leftValueSymbol, rightValueSymbol, isMemAreaCheck, semanticManager);
            }
            return true;
        }
        /// <summary>
        /// Function to check if the structdata is legal or not
        /// </summary>
        private bool CheckStructElements(ISymbol leftValueSymbol, ISymbol rightValueSymbol, bool doMemAreaChk,
            ISemanticManager semanticManager)
        {
            ISymbol[] leftStructElements = null;
            ISymbol[] rightStructElements = null;
            GetStructElements(leftValueSymbol, out leftStructElements);
            GetStructElements(rightValueSymbol, out rightStructElements);
            // A side without static members cannot be compared member by member, so the pair is
            // refused.
            if (leftStructElements == null || rightStructElements == null)
            {
                return false;
            }

            // Members are paired by position after sorting, so the counts must be equal; a count
            // mismatch falls through to false.
            if (leftStructElements.Length == rightStructElements.Length)
            {
                // With the memory-area check, the two top-level symbols must share an allocation
                // type before any member is compared.
                if (doMemAreaChk && leftValueSymbol.CompileInfo.AllocationType != rightValueSymbol.CompileInfo.AllocationType)
                {
                    return false;
                }
                for (int i = 0; i < leftStructElements.Length; i++)
                {
                    ISplType leftStructElementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftStructElements[i]);
                    ISplType rightStructElementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightStructElements[i]);
                    // Paired members must have the same type class, for example INT against INT;
                    // INT against REAL refuses the whole structure.
                    if (leftStructElementType.TypeClass != rightStructElementType.TypeClass)
                    {
                        return false;
                    }
                    if (doMemAreaChk)
                    {

                        // Each paired member must share its allocation type, and each side must be
                        // uniform across all its members; the uniformity test runs again for every
                        // member.
                        if (leftStructElements[i].CompileInfo.AllocationType != rightStructElements[i].CompileInfo.AllocationType)
                        {
                            return false;
                        }
                        if (!CheckAllocationType(leftStructElements))
                        {
                            return false;
                        }
                        if (!CheckAllocationType(rightStructElements))
                        {
                            return false;
                        }
                    }
                    // This returns true on a string length mismatch, so true here refuses the
                    // pair.
                    if (CheckStringLengthForStructElementType(leftStructElements, rightStructElements, i, leftStructElementType))
                    {
                        return false;
                    }
                    // Nested structured members are compared recursively, passing the same
                    // memory-area flag down.
                    if (leftStructElementType.TypeClass == TypeClass.SCL_STRUCT || leftStructElementType.TypeClass == TypeClass.SCL_UDT
                        || leftStructElementType.TypeClass == TypeClass.SCL_AT_STRUCT || leftStructElementType.TypeClass == TypeClass.SCL_BLOCK_DB)
                    {
                        if (!CheckStructElements(leftStructElements[i], rightStructElements[i], doMemAreaChk, semanticManager))
                        {
                            return false;
                        }
                    }
                    if (leftStructElementType.TypeClass == TypeClass.SCL_ARRAY)
                    {
                        // Array members go through CompareArrays with zero index counts; arrays of
                        // structures call CompareStructs again, so nesting is handled by mutual
                        // recursion.
                        if (!GetInstance.CompareArrays(leftStructElements[i], rightStructElements[i], semanticManager))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// handle strings inside structure
        ///  also mixing of strings or mixing of different sized strings to be checked
        /// </summary>
        private bool CheckStringLengthForStructElementType(ISymbol[] leftStructElements, ISymbol[] rightStructElements, int i,
            ISplType leftStructElementType)
        {
            // True only for a STRING or WSTRING member whose lengths differ; STRING[10] against
            // STRING[10] gives false, and a non-string member always gives false.
            return (leftStructElementType.TypeClass == TypeClass.SCL_STRING || leftStructElementType.TypeClass == TypeClass.SCL_WSTRING)
                    && UtilityClass.GetInstance.GetStringLength(leftStructElements[i]) != UtilityClass.GetInstance.GetStringLength(rightStructElements[i]);
        }

        /// <summary>
        /// Checks that all structure elements share the same allocation type
        /// </summary>
        private bool CheckAllocationType(ISymbol[] structElements)
        {
            // Compares each member with the one before it, starting at 1, so an empty or
            // single-member array passes, and allocations [A, A, B] fail at index 2.
            for (int i = 1; i < structElements.Length; ++i)
            {
                if (structElements[i].CompileInfo.AllocationType != structElements[i - 1].CompileInfo.AllocationType)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Gets static structure elements
        /// </summary>
        public void GetStructElements(ISymbol structInfo, out ISymbol[] symbolInfos)
        {
            // Set to null first so that callers see null when the symbol has no structural info or
            // no static members.
            symbolInfos = null;
            ISymbol[] symbols = structInfo.StructuralInfo?.GetStaticMembers();
            if (symbols == null)
            {
                return;
            }
            // Sorted so that CheckStructElements can pair left and right members by position.
            symbolInfos = UtilityClass.GetInstance.SortBasedOnOrder(symbols);
        }
        /// <summary>
        /// Version threshold compared with the project version in RuleTypedtoDifftyped.
        /// </summary>
        private static System.Version m_V14SP = System.Version.Parse("14.0.1.0");
        /// <summary>
        /// Created once when the type initializes, and returned by every GetInstance call.
        /// </summary>
        private static readonly ExpressionPrimaryUtil m_Instance = new ExpressionPrimaryUtil();
        private ExpressionPrimaryUtil()
        {
        }

        /// <summary>
        /// Singleton method used to create an object
        /// </summary>
        public static ExpressionPrimaryUtil GetInstance
        {
            get
            {
                return m_Instance;
            }
        }
    }
}
