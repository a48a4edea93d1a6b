/*
 * Decides whether an actual parameter may be bound to a formal parameter in a subroutine call, and
 * works out the types both sides end up with. Most predicates look only at the actual symbol's
 * section and at the TypeClass the legacy translator gives it, and some also raise a warning
 * through a ref bool. ProcessFormalAndActualParameterTypes rejects undefined types, then fixes the
 * formal type (choosing one candidate from a multi-type list for built-in or library parameters)
 * before typing the actual expression against it. Constants passed to built-in conversion or
 * indexed-addressing functions also get range, BCD and address checks. Failures are reported
 * through the semantic manager's ErrorHandler and signalled by a false return.
 */
using Siemens.Welrator.PlcLanguages.PLInterface;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Globalization;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{

    /// <summary>
    /// A singleton: the private constructor means the only instance is the one built in the static
    /// constructor and handed out by GetInstance. Its only own field is that instance. All call
    /// context (symbols, nodes, translators, the semantic manager) comes in as arguments, so the
    /// same instance can serve every call check.
    /// </summary>
    internal class ParamAssignmentUtility : SubRoutineCall
    {
        /// <summary>
        /// Declared null and then assigned in the static constructor. The static constructor runs
        /// before any static member is first used, so GetInstance never sees the null.
        /// </summary>
        private static readonly ParamAssignmentUtility m_Instance = null;

        /// <summary>
        /// An explicit static constructor makes the runtime build the instance on first access to a
        /// static member, not at an earlier moment of its choosing.
        /// </summary>
        static ParamAssignmentUtility()
        {
            m_Instance = new ParamAssignmentUtility();
        }

        /// <summary>
        /// Private, so no code outside the class can create a second instance.
        /// </summary>
        private ParamAssignmentUtility()
        {
        }

        /// <summary>
        /// The only way to reach the class. Every call returns the same object built in the static
        /// constructor.
        /// </summary>
        public static ParamAssignmentUtility GetInstance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Only the three interface sections Input, InOut and Output count as valid. Temp, Constant
        /// and any other section return false.
        /// </summary>
        internal bool IsValidSection(Siemens.Welrator.Lang.Model.Idents.Section leftIdentInfoSection)
        {
            if (Siemens.Welrator.Lang.Model.Idents.Section.Input == leftIdentInfoSection
                || Siemens.Welrator.Lang.Model.Idents.Section.InOut == leftIdentInfoSection
                || Siemens.Welrator.Lang.Model.Idents.Section.Output == leftIdentInfoSection)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when a caller symbol is given and the actual symbol's outermost
        /// ancestor translates to a DataBlock type. In every other case it returns true: a null
        /// caller, a symbol with no parent, or an ancestor chain ending in anything that is not a
        /// data block. The validity checks below use this to tell a variable of the calling block
        /// apart from one reached through a data block.
        /// </summary>
        internal bool IsSelfBlockVariable(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol paramSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol callerSymbol, ISemanticManager semanticManager)
        {
            // With no caller symbol there is nothing to compare against, so the variable is
            // treated as belonging to the calling block.
            if (callerSymbol != null)
            {
                string callerName = callerSymbol.BasicInfo.DisplayName;
                PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rootSymbol, parentSymbol;
                // rootSymbol starts at the direct parent, so a symbol without a parent leaves it
                // null and the DataBlock test below is skipped.
                parentSymbol = PlcLanguages.SclPLL.SymbolHandlingV2.SymbolHelper.GetParentSymbol(paramSymbol);
                rootSymbol = parentSymbol;
                // Climbs the parent chain one step at a time. For a chain param → struct → block,
                // rootSymbol ends at block, the last non-null ancestor.
                while (parentSymbol != null)
                {
                    rootSymbol = parentSymbol;
                    parentSymbol = PlcLanguages.SclPLL.SymbolHandlingV2.SymbolHelper.GetParentSymbol(parentSymbol);
                }
                // Only the outermost ancestor decides. A member nested at any depth inside a data
                // block is treated as not belonging to the calling block.
                if (rootSymbol != null && semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rootSymbol).TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null actual symbol is invalid. Otherwise every section except InOut may be passed,
        /// whatever the caller.
        /// </summary>
        internal bool IsValidDerivedToDerivedTypeParamAssignmentForFBToAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol)
        {
            if (rightSymbol == null)
            {
                return false;
            }

            if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.InOut)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies two rule sets, chosen by IsSelfBlockVariable. For a variable of the calling
        /// block, only Constant, Temp or Output sections pass, so passing the caller's own Input or
        /// InOut returns false. For a variable inside a data block, anything but InOut passes.
        /// </summary>
        internal bool IsValidDerivedToDerivedTypeParamAssignmentForFCToAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol callerSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ISemanticManager semanticManager)
        {
            if (rightSymbol == null)
            {
                return false;
            }

            // The caller symbol only matters here, through the data-block test on the actual
            // symbol's ancestors.
            if (IsSelfBlockVariable(rightSymbol, callerSymbol, semanticManager))
            {
                if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Constant
                    || rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Temp
                    || rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Output)
                {
                    return true;
                }
            }
            else if (rightSymbol.BasicInfo.Section != Welrator.Lang.Model.Idents.Section.InOut)
            {
                // Reached only for data-block members. For example, a Static member of a data
                // block passes, and an InOut one falls through to false.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Three paths decide acceptance. A variable of the calling block goes through the shared
        /// section check, so Constant and Temp pass silently and Input, InOut and Output pass with
        /// a warning. A data-block member passes in derived mode unless it is InOut, and passes
        /// unconditionally otherwise. isThrowWarning is only ever set to true here, never cleared,
        /// so the caller must reset it before each check.
        /// </summary>
        internal bool IsValidParamPassingForAnyAndPointerForInput(bool isDerived, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol callerSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool isThrowWarning, ISemanticManager semanticManager)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            bool retVal = false;
            if (IsSelfBlockVariable(rightSymbol, callerSymbol, semanticManager))
            {
                // Sections outside Constant, Temp, Input, InOut and Output make the shared check
                // return false, and no warning is raised for them.
                retVal = IsValidParamPassingForAnyAndPointerForSectionCheck(rightSymbol.BasicInfo.Section, ref isThrowWarning);
            }
            else if (isDerived)
            {
                // A derived assignment refuses InOut members of a data block. A non-derived one
                // takes any section.
                if (rightSymbol.BasicInfo.Section != Welrator.Lang.Model.Idents.Section.InOut)
                {
                    retVal = true;
                }
            }
            else
            {
                retVal = true;
            }

            // Runs after every path. An accepted Constant always ends with the warning set, even
            // when the section check above accepted it silently.
            if (retVal && rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Constant)
            {
                isThrowWarning = true;
            }
            return retVal;
        }

        /// <summary>
        /// Like the Input variant, except that the calling block's own sections are judged inline.
        /// Constant and Temp pass silently, InOut and Output pass with a warning, and Input (or any
        /// other section) is refused. Data-block members follow the same derived and non-derived
        /// rules as the Input check.
        /// </summary>
        internal bool IsValidParamPassingForAnyAndPointerForInOut(bool isDerived, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol callerSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool isThrowWarning, ISemanticManager semanticManager)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            bool retVal = false;
            if (IsSelfBlockVariable(rightSymbol, callerSymbol, semanticManager))
            {
                // These two sections are accepted without a warning here, though Constant gets one
                // at the end of the method.
                if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Constant
                    || rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Temp)
                {
                    retVal = true;
                }
                // Output and InOut of the calling block are allowed, but always flagged with a
                // warning.
                if (rightSymbol.BasicInfo.Section == Lang.Model.Idents.Section.InOut
                    || rightSymbol.BasicInfo.Section == Lang.Model.Idents.Section.Output)
                {
                    isThrowWarning = true;
                    retVal = true;
                }
            }
            else if (isDerived)
            {
                // The derived rule is the same in all three AnyAndPointer checks: a data-block
                // member is refused only when it is InOut.
                if (rightSymbol.BasicInfo.Section != Welrator.Lang.Model.Idents.Section.InOut)
                {
                    retVal = true;
                }
            }
            else
            {
                retVal = true;
            }

            // The same final step as in the other AnyAndPointer checks: an accepted Constant
            // always carries a warning.
            if (retVal && rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Constant)
            {
                isThrowWarning = true;
            }
            return retVal;
        }

        /// <summary>
        /// For the calling block's own variables, Output passes with a warning and InOut, Temp and
        /// Constant pass silently. The calling block's Input is refused. Data-block members follow
        /// the derived and non-derived rules shared with the Input and InOut checks.
        /// </summary>
        internal bool IsValidParamPassingForAnyAndPointerForOutput(bool isDerived, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol callerSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool isThrowWarning, ISemanticManager semanticManager)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            bool retVal = false;
            if (IsSelfBlockVariable(rightSymbol, callerSymbol, semanticManager))
            {
                // The switch settles acceptance for the calling block's variables before the
                // common Constant-warning step.
                switch (rightSymbol.BasicInfo.Section)
                {
                    case Welrator.Lang.Model.Idents.Section.Output:
                        {
                            isThrowWarning = true;
                            retVal = true;
                            break;
                        }
                    case Welrator.Lang.Model.Idents.Section.InOut:
                    case Welrator.Lang.Model.Idents.Section.Temp:
                    case Welrator.Lang.Model.Idents.Section.Constant:
                        {
                            retVal = true;
                            break;
                        }
                    // Returns at once, skipping the Constant-warning step. That step could not
                    // apply anyway, since Constant is handled by an explicit case.
                    default:
                        {
                            return false;
                        }
                }
                if (rightSymbol.BasicInfo.Section == Lang.Model.Idents.Section.Output)
                {
                    isThrowWarning = true;
                    retVal = true;
                }
                else if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.InOut)
                {
                    retVal = true;
                }
            }
            else if (isDerived)
            {
                if (rightSymbol.BasicInfo.Section != Welrator.Lang.Model.Idents.Section.InOut)
                {
                    retVal = true;
                }
            }
            else
            {
                retVal = true;
            }

            // Constant is the only section that still raises a warning at this point, whichever
            // path accepted it.
            if (retVal && rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Constant)
            {
                isThrowWarning = true;
            }
            return retVal;
        }

        /// <summary>
        /// Derived-to-Any assignment between two functions. The calling block's Constant, Temp,
        /// InOut and Output variables pass and its Input is refused. A data-block member passes
        /// unless it is InOut. Every accepted Constant raises the warning, and no other case does.
        /// </summary>
        internal bool IsValidDerivedToAnyTypeParamAssignmentForFCToFCCall(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol callerSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool isThrowWarning, ISemanticManager semanticManager)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            bool retVal = false;
            if (IsSelfBlockVariable(rightSymbol, callerSymbol, semanticManager))
            {
                // Input is absent from this list, so passing the caller's own Input to an Any
                // parameter of this kind returns false.
                if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Constant
                    || rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Temp
                    || rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.InOut
                    || rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Output)
                {
                    retVal = true;
                }
            }
            else if (rightSymbol.BasicInfo.Section != Welrator.Lang.Model.Idents.Section.InOut)
            {
                retVal = true;
            }

            // The caller must clear isThrowWarning beforehand, because nothing here resets it to
            // false.
            if (retVal && rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Constant)
            {
                isThrowWarning = true;
            }
            return retVal;
        }

        /// <summary>
        /// A null callee skips the TypeClass test because of the null-conditional operator, and it
        /// then returns false.
        /// </summary>
        internal bool IsCalleeFCType(Lang.API.TypeSystem.ISplType calleeIdentInfo)
        {
            // TypeClass is read as a nullable value. A null callee leaves type null and skips the
            // direct Function or SystemFunction test.
            var type = calleeIdentInfo?.TypeClass;
            if (type != null)
            {
                var typeClass = type.GetValueOrDefault();
                if (typeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Function || typeClass == Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction)
                {
                    return true;
                }
            }
            // If the type class alone does not mark a function, the callee still counts as one
            // when it equals the shared BuildInFunction type.
            if (calleeIdentInfo != null && (calleeIdentInfo).Equals(PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInFunction))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only a FunctionBlock type class qualifies. Reading TypeClass on a null argument throws,
        /// because there is no null guard.
        /// </summary>
        internal bool IsCallerFBType(Lang.API.TypeSystem.ISplType callerIdentInfo)
        {
            if (callerIdentInfo.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Library types are grouped with functions here, so a call from a library type follows the
        /// function-caller rules.
        /// </summary>
        internal bool IsCallerFCType(Lang.API.TypeSystem.ISplType callerIdentInfo)
        {
            if (callerIdentInfo.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Function
                || callerIdentInfo.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Library)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Organization blocks, data blocks, UDT blocks and system function blocks all take the
        /// function-block path along with function blocks themselves. Any other type class returns
        /// false.
        /// </summary>
        internal bool IsCalleeFBType(Lang.API.TypeSystem.ISplType calleeIdentInfo)
        {
            switch (calleeIdentInfo.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                    {
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// Checks an actual symbol passed to a Variant InOut parameter of a function-block call.
        /// Variant, Remote and DbAny pass outright. Any passes unless it comes from an Input
        /// section. Every other type passes only if UtilityClass reports it as an IEC type.
        /// </summary>
        internal bool IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInOut(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            // When the translated type is a Parameter wrapper, the check runs on its element type,
            // so a parameter declared as Variant is judged as Variant rather than as Parameter.
            Lang.API.TypeSystem.ISplType type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (type.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Parameter)
            {
                type = legacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
            }
            switch (type.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_Variant:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Remote:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DbAny:
                    {
                        return true;
                    }

                // The Any type class is the only case here that depends on the section.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                    {
                        if (rightSymbol.BasicInfo.Section != Welrator.Lang.Model.Idents.Section.Input)
                        {
                            return true;
                        }

                        return false;
                    }

                default:
                    {
                        // IEC types are accepted whatever section they come from.
                        if (UtilityClass.GetInstance.IsIecType(type))
                        {
                            return true;
                        }
                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// The widest Variant check: block types, timers, counters, system blocks, Variant, Remote
        /// and DbAny all pass, and everything else falls back to the IEC type test. It never looks
        /// at the section, so an Any symbol passes only if IsIecType accepts it.
        /// </summary>
        internal bool IsValidParamterToVariantTypeParamAssignmentAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            // The same Parameter-to-element unwrapping as in the other Variant checks.
            Lang.API.TypeSystem.ISplType type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (type.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Parameter)
            {
                type = legacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
            }

            switch (type.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Function:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Variant:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Remote:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DbAny:
                    {
                        return true;
                    }
                // Returns the IEC test directly, so an unlisted non-IEC type such as Pointer
                // returns false.
                default:
                    {
                        return UtilityClass.GetInstance.IsIecType(type);
                    }
            }
        }

        /// <summary>
        /// Variant InOut check for function callers. It matches the function-block version except
        /// that Any is refused from Output as well as from Input.
        /// </summary>
        internal bool IsValidParamterToVariantTypeParamAssignmentForFCToAllCallForInOut(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            Lang.API.TypeSystem.ISplType type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (type.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Parameter)
            {
                type = legacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
            }
            switch (type.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_Variant:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Remote:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DbAny:
                    {
                        return true;
                    }

                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                    {
                        // Any is accepted only from sections other than Output and Input, for
                        // example InOut, Temp or Constant.
                        if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Output
                            || rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Input)
                        {
                            return false;
                        }

                        return true;
                    }

                default:
                    {
                        if (UtilityClass.GetInstance.IsIecType(type))
                        {
                            return true;
                        }
                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// Variant Input check for function callers. The list adds IEC timers, IEC counters and the
        /// hardware types, and Any passes unless it comes from Output. Unlike the other Variant
        /// checks there is no IsIecType fallback, so an IEC type not listed here returns false.
        /// </summary>
        internal bool IsValidParamterToVariantTypeParamAssignmentForFCToAllCallsForInput(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            Lang.API.TypeSystem.ISplType type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (type.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Parameter)
            {
                type = legacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
            }
            // The section is checked only in the Any case. Every listed type passes from any
            // section.
            switch (type.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecTimer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecCounter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Variant:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwAny:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwDevice:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwIoSystem:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwIo:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwModule:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwSubmodule:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwInterface:
                case Lang.API.TypeSystem.TypeClass.TypeKind_HwIePort:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Remote:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DbAny:
                    {
                        return true;
                    }

                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                    {
                        if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Output)
                        {
                            return false;
                        }

                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// Variant Input check for function-block callers. Any, Variant, Remote and DbAny pass
        /// regardless of section, and everything else is judged by the IEC type test.
        /// </summary>
        internal bool IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInput(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            Lang.API.TypeSystem.ISplType type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (type.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Parameter)
            {
                type = legacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
            }

            switch (type.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Variant:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Remote:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DbAny:
                    {
                        return true;
                    }
                default:
                    {
                        return UtilityClass.GetInstance.IsIecType(type);
                    }
            }
        }

        /// <summary>
        /// Number-typed formal parameters accept only block, timer and counter types, including
        /// system functions and system function blocks. There is no Parameter unwrapping and no
        /// section check.
        /// </summary>
        internal bool IsValidParamterToNumberTypeParamAssignment(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            // Only the plain translated type is used, so a Parameter-typed symbol never matches
            // and returns false.
            var type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass;

            switch (type)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Function:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                    {
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// Function-block-to-function variant of the number check. OB, UDT, counter and timer pass.
        /// Data blocks pass only when the callee is the built-in function type. Function and
        /// function-block kinds are refused.
        /// </summary>
        internal bool IsValidParamterToNumberTypeParamAssignmentForFBToFC(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass;

            switch (type)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                    {
                        // A null callee symbol, or any callee other than the built-in function
                        // type, refuses data blocks.
                        if (calleeSymbol != null && PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInFunction.Equals(legacyIdentInfoTypeTranslator.TranslateType(calleeSymbol)))
                        {
                            return true;
                        }
                        break;
                    }
                // These cases return the same false as the default. They only make the refused
                // kinds explicit.
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Function:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                    {
                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// For calls from a function to a function, data blocks are refused even for built-in
        /// callees. Only OB, UDT, counter and timer pass.
        /// </summary>
        internal bool IsValidParamterToNumberTypeParamAssignmentForFCToFC(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass;

            switch (type)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Function:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                    {
                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// An FB-type reference formal accepts block-like types: OB, DB, system DB, UDT, data-block
        /// references and DbAny. Sections are not considered.
        /// </summary>
        internal bool IsValidParamterToFBTRefTypeParamAssignmentForAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var type = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass;

            switch (type)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlockReference:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DbAny:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Pointer formal on a classic function-to-function Output. A Pointer actual always passes,
        /// with a warning unless it is a Constant. DB, system DB, counter and timer pass without a
        /// warning.
        /// </summary>
        internal bool IsValidParamterToPointerTypeParamAssignmentForFCToFCClassicOutput(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool isThrowWarning, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            switch (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass)
            {
                // A Pointer-typed Constant passes silently, while a Pointer from any other section
                // passes with the warning.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                    {
                        if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Constant)
                        {
                            isThrowWarning = true;
                        }
                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Pointer output check for the Plus variant. IEC types pass first. A Pointer actual passes
        /// unless it comes from Input, and counter and timer pass. No warning is raised in any
        /// case.
        /// </summary>
        internal bool IsValidParamterToPointerTypeParamAssignmentForFCToFCPlusOutput(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
           
            var dataType = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            // Because IEC types return before the switch, none of the section rules below apply to
            // them.
            if (UtilityClass.GetInstance.IsIecType(dataType))
            {
                return true;
            }

            switch (dataType.TypeClass)
            {
                // Example: a Pointer in Temp or InOut is accepted, and the same Pointer in the
                // Input section is refused.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                    {
                        if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.Input)
                        {
                            return false;
                        }

                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Pointer check for all calls. IEC types, counters and timers pass. A Pointer actual
        /// passes only when it sits in an InOut section.
        /// </summary>
        internal bool IsValidParamterToPointerTypeParamAssignmentAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var rightType = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (UtilityClass.GetInstance.IsIecType(rightType))
            {
                return true;
            }

            switch (rightType.TypeClass)
            {
                // Input, Output, Temp and Constant Pointers all fall to false. Only InOut passes.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                    {
                        if (rightSymbol.BasicInfo.Section == Welrator.Lang.Model.Idents.Section.InOut)
                        {
                            return true;
                        }
                        return false;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Pointer check for function-block callers. OB, DB, system DB, UDT, counter and timer pass
        /// silently. A Pointer passes with a warning unless it is a Constant.
        /// </summary>
        internal bool IsValidParamterToPointerTypeParamAssignmentForFBToAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool IsThrowWarning, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            switch (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
                // The parameter here is spelled IsThrowWarning, but like the other flags it is
                // only ever set to true.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                    {
                        if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Constant)
                        {
                            IsThrowWarning = true;
                        }
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Pointer check for function callers. DB, system DB, counter and timer pass silently. A
        /// Pointer from Input is refused. Any other Pointer passes, with a warning unless it is a
        /// Constant.
        /// </summary>
        internal bool IsValidParamterToPointerTypeParamAssignmentForFCToAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool IsThrowWarning, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            switch (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                    {
                        // Example: a Pointer in Output returns true and sets the warning, a
                        // Pointer Constant returns true silently, and a Pointer in Input returns
                        // false.
                        if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Input)
                        {
                            if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Constant)
                            {
                                IsThrowWarning = true;
                            }
                            return true;
                        }
                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// Pointer Input check for the Plus variant. A Pointer passes unless it comes from Output,
        /// warning unless Constant. OB, FB, FC, UDT, classic and IEC timers and counters, SFB and
        /// SFC pass silently. Data blocks are not in the list and return false.
        /// </summary>
        internal bool IsValidParamterToPointerTypeParamAssignmentPlusInput(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool IsThrowWarning, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            switch (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass)
            {
                // The mirror of the function-caller check: here the Output section, not Input, is
                // the one refused for Pointers.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                    {
                        if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Output)
                        {
                            if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Constant)
                            {
                                IsThrowWarning = true;
                            }
                            return true;
                        }
                        return false;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Function:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecTimer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecCounter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Pointer Input check for the classic variant. Every Pointer passes, warning unless
        /// Constant, and block kinds including data blocks, counters and timers pass silently.
        /// </summary>
        internal bool IsValidParamterToPointerTypeParamAssignmentClassicInput(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool IsThrowWarning, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            switch (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                    {
                        if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Constant)
                        {
                            IsThrowWarning = true;
                        }
                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Function:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Any check for classic calls of every kind. Any itself and the block, timer and counter
        /// kinds pass. There is no IEC fallback and no section test.
        /// </summary>
        internal bool IsValidParamterToAnyTypeParamAssignmentAllCallsClassic(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            switch (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                case Lang.API.TypeSystem.TypeClass.TypeKind_FunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Function:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                    {
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any check for the Plus variant. IEC types pass first. An Any actual passes with a
        /// warning unless Constant. OB, UDT, counter, timer, SFB and SFC pass silently. Data blocks
        /// fall to false.
        /// </summary>
        internal bool IsValidParamterToAnyTypeParamAssignmentToAllCallsPlus(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool IsThrowWarning, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var rightType = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (UtilityClass.GetInstance.IsIecType(rightType))
            {
                return true;
            }

            switch (rightType.TypeClass)
            {
                // Only an Any-typed actual can raise the warning here. The listed block kinds
                // never do.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                    {
                        if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Constant)
                        {
                            IsThrowWarning = true;
                        }
                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunctionBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemFunction:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Any output check for classic function-to-function calls. Any, DB, system DB, counter and
        /// timer pass, and IEC types are not tested.
        /// </summary>
        internal bool IsValidParamterToAnyTypeParamAssignForFCToFCCallClassicOutput(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            switch (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Any check for function callers. IEC types pass first. DB, system DB, counter and timer
        /// pass. An Any actual passes unless it comes from Input.
        /// </summary>
        internal bool IsValidParamterToAnyTypeParamAssignmentForFCToAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var rightType = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (UtilityClass.GetInstance.IsIecType(rightType))
            {
                return true;
            }
            switch (rightType.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
                // Example: an Any parameter of the caller passed on from its InOut section is
                // accepted, while one from its Input section is refused.
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                    {
                        if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Input)
                        {
                            return true;
                        }

                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// Any check for function-block callers in the Plus variant. IEC types, Any, counter and
        /// timer pass, and block kinds such as OB or DB return false.
        /// </summary>
        internal bool IsValidParamterToAnyTypeParamAssignmentFBToAllCallsForPlus(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var rightType = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (UtilityClass.GetInstance.IsIecType(rightType))
            {
                return true;
            }

            switch (rightType.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                    {
                        return true;
                    }
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Any check for function-block callers in the classic form. IEC types pass, plus OB, Any,
        /// DB, system DB, UDT, counter and timer, with no section test.
        /// </summary>
        internal bool IsValidParamterToAnyTypeParamAssignmentFBToAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            var rightType = legacyIdentInfoTypeTranslator.TranslateType(rightSymbol);
            if (UtilityClass.GetInstance.IsIecType(rightType))
            {
                return true;
            }
            switch (rightType.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_OrganizationBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_SystemDataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_UdtBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Counter:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Timer:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Remote formal, function callers. The actual must be Remote-typed and must not come from
        /// the Input section.
        /// </summary>
        internal bool IsValidParamterToRemoteTypeParamAssignmentForFCToAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }

            // Both conditions are needed: a Remote symbol from Input fails, and a non-Remote
            // symbol fails from any section.
            if (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Remote
                && rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Input)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Remote formal, all calls. Only the Remote type class counts, and the section is ignored.
        /// </summary>
        internal bool IsValidParamterToRemoteTypeParamAssignmentForAllCalls(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            if (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Remote)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Remote formal, Input section. A Remote actual passes, with a warning unless it is a
        /// Constant. No other type passes.
        /// </summary>
        internal bool IsValidParamterToRemoteTypeParamAssignmentInputSection(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, ref bool isThrowWarning, PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (rightSymbol == null)
            {
                return false;
            }
            if (legacyIdentInfoTypeTranslator.TranslateType(rightSymbol).TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Remote)
            {
                if (rightSymbol.BasicInfo.Section != Lang.Model.Idents.Section.Constant)
                {
                    isThrowWarning = true;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the Input, Output and InOut parameters of a block symbol. It returns 0 when
        /// GetParameters fails or when the filtered list is null. The first and last indexes
        /// GetParameters reports are not used here.
        /// </summary>
        internal int GetParamCount(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol symbol)
        {
            PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol[] parameterArray = null;
            int firstIndex, lastIndex;
            // GetParameters fills parameterArray through the ref argument, and its return value
            // decides whether the array can be used at all.
            bool status = GetParameters(symbol, ref parameterArray, out firstIndex, out lastIndex);
            if (status == false)
            {
                return 0;
            }
            // Only the three interface sections are counted. For example, a block with two Inputs,
            // one Output and one InOut returns 4.
            System.Collections.Generic.List<PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol> lstInputOutputInOut = GetInputOutputInOutParameters(parameterArray);
            return lstInputOutputInOut == null ? 0 : lstInputOutputInOut.Count;
        }

        /// <summary>
        /// Always returns false, so a caller can report and fail in one statement. A ready-made
        /// errorMessage is reported as it stands. Otherwise GEN_PLLSEM_0020 is reported with the
        /// actual and formal type names. The ref type nodes are only read, never reassigned.
        /// </summary>
        internal bool CheckErrorForInvalidImplicitConversion(Lang.SclPLLParser.Logic.ISemanticManager semanticManager, PlcLanguages.SclPLL.ISCLBaseNode paramAssignNode, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, ref Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode formalParaTypeNode, ref Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode actualParaTypeNode, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol actualParaSymbol, Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck.ExtendedTypeChecker extendedTypeChecker, PlcLanguages.SclPLL.IPLLMessage errorMessage)
        {
            // A prepared message takes priority, and no type names are computed in that case.
            if (errorMessage != null)
            {
                semanticManager.ErrorHandler.ReportErrorMessage(errorMessage, paramAssignNode);
            }
            else
            {
                Lang.API.TypeSystem.ISplType formalParamType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(formalParamSymbol);
                Lang.API.TypeSystem.ISplType actualParamType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(actualParaSymbol);
                // When the extended type classes differ, their plain names go into the message.
                if (actualParamType.TypeClass != formalParamType.TypeClass)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0020, paramAssignNode, actualParamType.Name, formalParamType.Name);
                }
                else
                {
                    // When both extended types share a class, the names come from
                    // ExtendedTypeChecker.GetExtendedTypeforErrorReporting, using the symbol
                    // together with its type node.
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0020, paramAssignNode, extendedTypeChecker.GetExtendedTypeforErrorReporting(actualParaSymbol, actualParaTypeNode).Name, extendedTypeChecker.GetExtendedTypeforErrorReporting(formalParamSymbol, formalParaTypeNode).Name);
                }
            }
            return false;
        }

        /// <summary>
        /// Checks a constant actual parameter against the formal type through
        /// Assignment.IsValidConstantAssignment and reports the error code on failure. It returns
        /// true when the constant is acceptable and false after reporting.
        /// </summary>
        internal bool VisitAllChildrenOfActualParameterAndSetType(PlcLanguages.SclPLL.ISCLExpression actualParamExpr, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, ISemanticManager semanticManager)
        {
            Lang.API.TypeSystem.ISplType formalParamType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(formalParamSymbol);
            // For library and built-in parameters the element type replaces the plain translated
            // type, so the constant is checked against what the parameter holds.
            if (PlcLanguages.SclPLL.SymbolHandlingV2.SymbolHelper.IsLibraryOrBuiltInParameterSymbol(formalParamSymbol))
            {
                formalParamType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(formalParamSymbol);
            }

            PlcLanguages.SclPLL.MessageId errorCode;
            // The extended formal type goes in alongside the base type. errorCode is an out value,
            // left 0 when the assignment code has no specific message.
            if (!Constructs.Statement.Assignment.IsValidConstantAssignment(semanticManager, formalParamType, semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(formalParamSymbol), actualParamExpr, out errorCode))
            {
                Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode paramTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(formalParamType);
                // A zero code falls back to GEN_PLLSEM_0019, so a failure is never reported
                // without an id.
                if (errorCode == 0)
                {
                    errorCode = PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019;
                }
                // Runs after the fallback, so for any formal type node in the AnyParameter
                // category GEN_PLLSEM_0031 replaces whatever code was chosen before.
                if ((paramTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyParameter) == SCLTypeSystem.TypeCategories.AnyParameter)
                {
                    errorCode = PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0031;
                }
                semanticManager.ErrorHandler.ReportSemanticError(errorCode, actualParamExpr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only when the parameter's ParameterInfo marks it as a type switch. A null
        /// ParameterInfo gives false, and a null symbol throws.
        /// </summary>
        public bool IsFormalParameterDefinesReturnType(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol)
        {
            return formalParamSymbol.ParameterInfo?.IsTypeSwitch ?? false;
        }

        /// <summary>
        /// The Pointer, Any, Variant, Alarm and Remote type classes count as parameter types. Every
        /// other class returns false.
        /// </summary>
        internal bool IsParameterType(Lang.API.TypeSystem.ISplType type)
        {
            switch (type.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_Pointer:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Any:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Variant:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Alarm:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Remote:
                    {
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// A node counts as a null constant when its syntax info is one of the three listed values.
        /// A null node returns false.
        /// </summary>
        internal bool IsNullConstant(PlcLanguages.SclPLL.ISCLBaseNode constNode)
        {
            if (constNode != null)
            {
                if (constNode.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC20_ACTNULL ||
                    constNode.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_NIL ||
                    constNode.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_AnyTYPE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts a root node only if it is an expression whose syntax info is one of the listed
        /// operator or access kinds. A parenthesis is looked through recursively, so nested
        /// parentheses around an accepted kind also pass. Non-expressions, empty parentheses and
        /// any other kind return false.
        /// </summary>
        internal bool IsValidExpressionForNoExpressionParameterCondition(PlcLanguages.SclPLL.ISCLNode rootNode)
        {
            var retValue = false;
            PlcLanguages.SclPLL.ISCLExpression expression = null;
            expression = rootNode as PlcLanguages.SclPLL.ISCLExpression;
            if (expression == null)
            {
                return false;
            }
            else if (expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_PARENTHESIS)
            {
                // An empty parenthesis leaves retValue false.
                if (expression.FirstChild != null)
                {
                    // Recurses on the Primc sibling found starting from the first child. If none
                    // is found, the recursive call gets null, the cast fails and the result is
                    // false.
                    retValue = IsValidExpressionForNoExpressionParameterCondition(expression.FirstChild.GetNextSibOf(PlcLanguages.SclPLL.SCLTree.SCLNodeType.Primc));
                }
            }
            else if (expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_BITWISEANDSAM
                || expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS
                || expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_MULTIPLY
                || expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_DIVIDE
                || expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_BITWISEXOR
                || expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_PLUS
                || expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_StaticMemberAccess
                || expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_BITWISENEG)
            {
                // Each of these kinds is accepted without looking at its operands.
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Chooses how the result range of a constant conversion is built. It fills resultMin and
        /// resultMax and clears isParameterTypeProcessSuccess when no valid range exists. It never
        /// sets the flag back to true, so a failure recorded earlier survives.
        /// </summary>
        internal void BitCopyConversionAndRangeCheckConditions(ref bool isParameterTypeProcessSuccess, ref SCLTypeSystem.SclTypeNode sourceTypeNode, ref SCLTypeSystem.SclTypeNode destinationTypeNode, double sourceMin, double sourceMax, double destinationMin, double destinationMax, ref double resultMin, ref double resultMax)
        {
            // A conversion counts as a bit copy as soon as either type node carries AnyBit, and
            // this is checked before the magnitude range rule.
            if (IsBitCopyConversion(sourceTypeNode, destinationTypeNode))
            {
                // Copying into a smaller type replaces the range with 0 up to 2^size−1 of the
                // destination. Example: a destination Size of 8 gives 0..255.
                if (sourceTypeNode.Size > destinationTypeNode.Size)
                {
                    if (!ComputeBitValue(sourceTypeNode, destinationTypeNode, ref resultMin, ref resultMax))
                    {
                        isParameterTypeProcessSuccess = false;
                    }
                }
                else
                {
                    // When the destination is the same size or larger, the source range carries
                    // over unchanged.
                    resultMin = sourceMin;
                    resultMax = sourceMax;
                }
            }
            else if (IsRangeCheckRequired(sourceTypeNode, destinationTypeNode))
            {
                // The intersection of source and destination ranges becomes the result. Disjoint
                // ranges fail.
                if (!IsResultantTypeWithineRange(sourceMin, sourceMax, destinationMin, destinationMax, ref resultMin, ref resultMax))
                {
                    isParameterTypeProcessSuccess = false;
                }
            }
            else
            {
                // Types outside both rules keep the source range.
                resultMin = sourceMin;
                resultMax = sourceMax;
            }
        }

        /// <summary>
        /// Detects a call to CONVERT between a BCD type and an integer or word type, using the
        /// callee's return and extended types, the actual expression's type and the formal's
        /// extended type. On a match it sets the BCD range on both sides and, for non-integer
        /// sources, checks and rewrites the constant through CheckValidBCD. It returns whether such
        /// a conversion was found.
        /// </summary>
        internal bool IsBcdConversion(ISemanticManager semanticManager, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, Lang.API.TypeSystem.ISplType extendedType, ref double sourceMin, ref double sourceMax, ref double destinationMin, ref double destinationMax, ref String constValue, out bool withinBCDValue, out bool isInteger)
        {
            bool bcdConversionStatus = false;
            withinBCDValue = true;
            isInteger = false;
            // calleeSymbol and actualParamExpr.FirstChild are dereferenced without guards, so a
            // null callee or an expression without children throws.
            String calleeName = calleeSymbol.BasicInfo.RawName.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            // The cast yields null when no Constant sibling is found. That blocks the BCD path
            // below.
            PlcLanguages.SclPLL.ISCLConst actualParam = (TreeTraveller.GetInstance.GetNextSiblingOf(actualParamExpr.FirstChild,PlcLanguages.SclPLL.SCLTree.SCLNodeType.Constant)) as PlcLanguages.SclPLL.ISCLConst;
            Lang.API.TypeSystem.ISplType calleeReturnType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(calleeSymbol);
            // Despite its name, this local is the callee's extended type, not the actual
            // parameter's.
            Lang.API.TypeSystem.ISplType extendedActualParamType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(calleeSymbol);
            // The comparison ignores case itself, so the upper-casing above does not change the
            // match.
            if (string.Compare(calleeName, "CONVERT", StringComparison.InvariantCultureIgnoreCase) == 0 && actualParam != null)
            {
                // Because && binds tighter than ||, there are two alternatives. One is an Int
                // return with a Bcd16 or Word actual and a Bcd16 formal extension. The other is a
                // Word return with a Bcd16 callee extension and an Int actual.
                if (calleeReturnType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecInt
                    && ((actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Bcd16 || actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecWord) && extendedType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Bcd16)
                    || (calleeReturnType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecWord && extendedActualParamType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Bcd16 && actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecInt))
                {
                    bcdConversionStatus = true;
                    // Both source and destination get −999..999, so the later range intersection
                    // returns this same range.
                    sourceMin = destinationMin = -999;
                    sourceMax = destinationMax = 999;
                    // An Int actual holds an ordinary integer, so it skips the BCD digit check and
                    // is flagged as integer, leaving constValue untouched.
                    if (actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecInt)
                    {
                        isInteger = true;
                        return bcdConversionStatus;
                    }

                    // Four nibbles for the 16-bit case. A failure clears withinBCDValue but still
                    // returns true, because a BCD conversion was recognised.
                    withinBCDValue = CheckValidBCD(ref constValue, 4);
                }
                else if (calleeReturnType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDInt
                     && ((actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Bcd32 || actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDWord || actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Bcd16 || actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecWord) && extendedType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Bcd32)
                     || (calleeReturnType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDWord && extendedActualParamType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Bcd32 && actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDInt))
                {
                    // The 32-bit case follows the same pattern as the 16-bit one: Bcd32, DWord,
                    // Bcd16 or Word actuals with a DInt return, or a DInt actual with a DWord
                    // return.
                    bcdConversionStatus = true;
                    sourceMin = destinationMin = -9999999;
                    sourceMax = destinationMax = 9999999;
                    if (actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDInt)
                    {
                        isInteger = true;
                        return bcdConversionStatus;
                    }

                    // Eight nibbles for the 32-bit case. constValue may come back rewritten as
                    // hexadecimal digits.
                    withinBCDValue = CheckValidBCD(ref constValue, 8);
                }
            }
            return bcdConversionStatus;
        }

        /// <summary>
        /// Checks that a decimal constant, written in hexadecimal, fits nibbleLength digits and
        /// uses only digits 0 to 9. It rewrites constValue to that hexadecimal text. Example: "18"
        /// becomes "12" and passes, while "170" becomes "AA" and fails.
        /// </summary>
        internal bool CheckValidBCD(ref String constValue, int nibbleLength)
        {
            bool returnValue = true;
            // Parses the text as a decimal Int64. Text that is not a decimal integer makes
            // Convert.ToInt64 throw a FormatException.
            var constPrimVal = Convert.ToInt64(constValue, CultureInfo.InvariantCulture);
            // A negative value formats as sixteen hex digits, so it always fails the length test
            // below for 4 or 8 nibbles.
            String val = constPrimVal.ToString("X", CultureInfo.InvariantCulture);
            // Example: "70000" is 11170 in hex, five digits, so it fails with nibbleLength 4, and
            // constValue is left as it was.
            if (val.Length > nibbleLength)
            {
                returnValue = false;
                return returnValue;
            }

            if (nibbleLength == 8)
            {
                constPrimVal = (Convert.ToInt64(constPrimVal, CultureInfo.InvariantCulture)) & (0xFFFFFFF);
            }
            else
            {
                constPrimVal = (Convert.ToInt64(constPrimVal, CultureInfo.InvariantCulture)) & (0xFFF);
            }

            // From here on constValue holds hex text, which later range checks and BCD typing read
            // in place of the original decimal text.
            val = constPrimVal.ToString("X", CultureInfo.InvariantCulture);
            constValue = val;

            for (int i = 0; i < val.Length; i++)
            {
                string temp = val.Substring(i, 1);
                if (temp == null)
                {
                    continue;
                }
                // Each character is parsed as a base-16 digit, and any digit from A to F makes the
                // value invalid BCD.
                if (Convert.ToInt16(temp, 16) > 9)
                {
                    return false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Char, String, WChar, WString, DTL, data-block and DbAny types cannot take part in the
        /// numeric range logic. The two conversion paths react in opposite ways: one returns
        /// success early and the other fails with GEN_PLLSEM_0019.
        /// </summary>
        internal bool IsInCompatibleSourceTypeForBitNumValue(Lang.API.TypeSystem.TypeClass dataType)
        {
            switch (dataType)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecChar:
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecString:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DataBlock:
                case Lang.API.TypeSystem.TypeClass.TypeKind_WChar:
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecWideString:
                case Lang.API.TypeSystem.TypeClass.TypeKind_Dtl:
                case Lang.API.TypeSystem.TypeClass.TypeKind_DbAny:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// When the conversion target is a String or WString, the callers keep the source range as
        /// the result instead of intersecting ranges.
        /// </summary>
        internal bool IsSourceRangeToBeConsidered(SCLTypeSystem.SclTypeNode destinationTypeNode)
        {
            switch (destinationTypeNode.SplType.TypeClass)
            {
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecString:
                case Lang.API.TypeSystem.TypeClass.TypeKind_IecWideString:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Returns the overlap of the source and destination ranges in resultMin and resultMax, or
        /// false when they do not overlap. Example: source 0..255 and destination −128..127 fail
        /// the first three tests and match the last one, giving 0..127. Because the last two tests
        /// use strict comparisons, ranges that share only an endpoint, such as 0..100 and 100..200,
        /// are rejected.
        /// </summary>
        internal bool IsResultantTypeWithineRange(double sourceMin, double sourceMax, double destinationMin, double destinationMax, ref double resultMin, ref double resultMax)
        {
            bool status = true;
            // Identical ranges return at once, and the result equals either range.
            if (sourceMin == destinationMin && sourceMax == destinationMax)
            {
                resultMin = sourceMin;
                resultMax = sourceMax;
                return status;
            }
            else if (sourceMin >= destinationMin && sourceMin <= destinationMax && sourceMax >= destinationMin && sourceMax <= destinationMax)
            {
                // The source lies wholly inside the destination, so it is kept.
                resultMin = sourceMin;
                resultMax = sourceMax;
            }
            else if (destinationMin >= sourceMin && destinationMin <= sourceMax && destinationMax >= sourceMin && destinationMax <= sourceMax)
            {
                // The destination lies wholly inside the source, so it becomes the result.
                resultMin = destinationMin;
                resultMax = destinationMax;
            }
            else if (destinationMin < sourceMax && sourceMax < destinationMax)
            {
                // Partial overlap at the low end of the source: the destination's lower bound up
                // to the source's upper bound.
                resultMin = destinationMin;
                resultMax = sourceMax;
            }
            else if (destinationMin < sourceMin && sourceMin < destinationMax)
            {
                // Partial overlap at the high end of the source: the source's lower bound up to
                // the destination's upper bound.
                resultMin = sourceMin;
                resultMax = destinationMax;
            }
            else
            {
                // No overlap. resultMin and resultMax keep whatever values they had.
                status = false;
            }

            return status;
        }

        /// <summary>
        /// True when the upper-cased name maps to the implicit or explicit conversion category in
        /// the StandardFunctionCall table. Names missing from the table and empty names return
        /// false.
        /// </summary>
        internal bool IsBuildInConversionFunction(string subName, StandardFunctionCall standardFunctionCall)
        {
            bool retValue = false;
            // Upper-casing comes first, so the table lookup expects upper-case keys.
            subName = subName.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(subName))
            {
                return retValue = false;
            }

            if (!standardFunctionCall.FunNameToFunCategoryMapTable.ContainsKey(subName))
            {
                return retValue = false;
            }

            // Only the two conversion categories count. Other built-in categories return false.
            if (standardFunctionCall.FunNameToFunCategoryMapTable[subName] == StandardFunctionCategory.ImplicitConversionFunction
                || standardFunctionCall.FunNameToFunCategoryMapTable[subName] == StandardFunctionCategory.ExplicitConversionFunction)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Like the conversion test, except that leading and trailing percent signs are stripped,
        /// and the only category that counts is AbsoluteIndexedAccessingFunction.
        /// </summary>
        internal bool IsBuildInIndexedAddressingFunction(string subName, StandardFunctionCall standardFunctionCall)
        {
            bool retValue = false;
            subName = subName.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            // With the percent signs trimmed, a name written with them matches the same key as the
            // bare name. A name made only of percent signs becomes empty and returns false.
            subName = subName.Trim(new char[] { '%' });
            if (string.IsNullOrEmpty(subName))
            {
                return retValue = false;
            }

            if (!standardFunctionCall.FunNameToFunCategoryMapTable.ContainsKey(subName))
            {
                return retValue = false;
            }

            if (standardFunctionCall.FunNameToFunCategoryMapTable[subName] == StandardFunctionCategory.AbsoluteIndexedAccessingFunction)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Gives an untyped actual expression a type from the formal's candidate list. Each
        /// candidate is tried in order, and the first one SetTypeForRightExprOfAssignment accepts
        /// is kept. An expression that already has a type is left alone and returns true.
        /// </summary>
        internal bool SetTypeForBitNumActualExpression(ISemanticManager semanticManager, System.Collections.Generic.List<SCLTypeSystem.SclTypeNode> formalTypeNodes, PlcLanguages.SclPLL.ISCLExpression actualParamExpr)
        {
            bool status = true;
            // Success is assumed only for typed expressions. An untyped one fails unless some
            // candidate is accepted.
            if (UtilityClass.GetInstance.IsUndefType(actualParamExpr.SplType))
            {
                status = false;
                // Candidate order decides the outcome: earlier types win when several would fit.
                foreach (var tNode in formalTypeNodes)
                {
                    if (semanticManager.ParserTypeSystem.SetTypeForRightExprOfAssignment(semanticManager, tNode.SplType, actualParamExpr, false, false))
                    {
                        status = true;
                        break;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Process actual parameter types
        /// </summary>
        /// <param name="formalParamNode">Node representing formal parameter</param>
        /// <param name="actualParamExpr">Expression representing  actual parameter</param>
        /// <param name="formalParamSymbol">Symbol object relates to formal parameter</param>
        /// <param name="semanticManager">Semantic manager object</param>
        /// <param name="isAllMultiTypeParametersProcessed">Check, if all multi type parameters are processed or not</param>
        /// <param name="formalParamType">Data type of formal parameter</param>
        /// <param name="leftSymbol">Symbol object relates to left side of subroutine argument node</param>
        /// <param name="calleeSymbol">Symbol object represents callee of the subroutine call</param>
        /// <param name="standardFunctionCall">Object of StandardFunctionCall</param>
        /// <param name="formalIdentConditions">Data type conditions of formal parameter</param>
        /// <param name="isNotSupportedLossyImplicitConversion">Check, if implicit conversion is supported between formal and actual param data types</param>
        /// <param name="formalParaTypeNode">Scl Type node of formal parameter</param>
        /// <param name="actualParaTypeNode">Scl Type node of  actual parameter</param>
        internal bool ProcessFormalAndActualParameterTypes(PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, ISemanticManager semanticManager, bool isAllMultiTypeParametersProcessed, Lang.API.TypeSystem.ISplType formalParamType, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, StandardFunctionCall standardFunctionCall, System.Collections.Generic.IList<DataTypeConditions> formalIdentConditions, bool isNotSupportedLossyImplicitConversion, ref SCLTypeSystem.SclTypeNode formalParaTypeNode, ref SCLTypeSystem.SclTypeNode actualParaTypeNode)
        {
            // The flag stays true unless the combined type resolution below fails.
            bool isParameterTypeProcessSuccess = true;
            Lang.API.TypeSystem.ISplType formalParamIdentInfoType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(formalParamSymbol);

            // && binds tighter than ||. A formal that IsUndefType calls undefined still passes
            // when its ParameterInfo lists ValidTypes, as multi-type parameters do, unless its
            // TypeClass is TypeKind_Undefined. A null ParameterInfo counts as no ValidTypes.
            if (UtilityClass.GetInstance.IsUndefType(formalParamIdentInfoType)
                && formalParamSymbol.ParameterInfo?.ValidTypes == null
                || formalParamIdentInfoType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Undefined)
            {
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0034, formalParamNode);
                return false;
            }
            else if (actualParamExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Undefined)
            {
                // An untyped actual is reported at the actual expression, not at the formal node.
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0034, actualParamExpr);
                return false;
            }
            // The ref type nodes are filled here for the caller. The formal node is set first, and
            // the actual node follows on the same path.
            if (!GetFormalAndActualParameterTypes(formalParamNode, actualParamExpr, formalParamSymbol, formalParamIdentInfoType, semanticManager, isAllMultiTypeParametersProcessed, formalParamType, leftSymbol, calleeSymbol, standardFunctionCall, formalIdentConditions, isNotSupportedLossyImplicitConversion, ref formalParaTypeNode, ref actualParaTypeNode))
            {
                isParameterTypeProcessSuccess = false;
                return isParameterTypeProcessSuccess;
            }

            return isParameterTypeProcessSuccess;
        }

        /// <summary>
        /// Only the destination Size is used. The result runs from 0 to 2^Size−1 and the method
        /// always returns true. Example: Size 16 gives 0..65535.
        /// </summary>
        private bool ComputeBitValue(SCLTypeSystem.SclTypeNode sourceTypeNode, SCLTypeSystem.SclTypeNode destinationTypeNode, ref double resultMin, ref double resultMax)
        {
            uint number = 0;

            number = destinationTypeNode.Size;
            resultMin = 0;
            resultMax = Math.Pow(2, number) - 1;

            return true;
        }

        /// <summary>
        /// On the AS300400 CPU every conversion counts as warning-free. On other CPUs the answer
        /// comes from Assignment.IsSafeConversionPlusCPU, and the warning flag it reports is
        /// discarded.
        /// </summary>
        private bool IsConversionWithoutWarning(ISemanticManager semanticManager,PlcLanguages.SclPLL.ISCLExpression actualParamExpr, SCLTypeSystem.SclTypeNode formalTypeNode, SCLTypeSystem.SclTypeNode actualTypeNode)
        {
            bool isWarningReported = false;
            if (semanticManager.ParserOptions.CurrentCpu == TargetCpu.AS300400)
            {
                return true;
            }
            return Constructs.Statement.Assignment.IsSafeConversionPlusCPU(semanticManager, null, actualParamExpr, formalTypeNode, actualTypeNode, out isWarningReported);
        }

        /// <summary>
        /// Get formal parameter type from multiple types
        /// </summary>
        /// <param name="semanticManager">Semantic manager object</param>
        /// <param name="formalTypeNodes">List of formal parameter type nodes</param>
        /// <param name="actualParamExpr">Expression representing actual parameter</param>
        /// <param name="formalIdentConditions">Defines formal parameter identifier condition</param>
        /// <param name="isNotSupportedLossyImplicitConversion">True, if formal parameter does not support implicit conversion</param>
        /// <param name="formalParameterSymbol">Symbol object represents formal parameter</param>
        private Lang.API.TypeSystem.ISplType GetSuitableFormalParameterTypeFromMultiTypesList(ISemanticManager semanticManager, System.Collections.Generic.List<SCLTypeSystem.SclTypeNode> formalTypeNodes, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, System.Collections.Generic.IList<DataTypeConditions> formalIdentConditions, bool isNotSupportedLossyImplicitConversion, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParameterSymbol)
        {
            // The actual's type node is looked up first. If the node returned has a different
            // TypeClass than the expression, no candidate can be chosen.
            Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode actualTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualParamExpr.SplType);
            bool isBool = false;
            var commonTypes = semanticManager.CommonTypes;
            var actualTypeNodeType = actualTypeNode.SplType;
            var actualTypeNodeSplTypeTypeClass = actualTypeNode.SplType.TypeClass;

            // Returns Undef, which ProcessFormalParameterTypeForBuildInFunction treats as failure.
            // GEN_PLLSEM_0091 is reported only when the actual expression is itself the built-in
            // function type.
            if (actualTypeNode.SplType.TypeClass != actualParamExpr.SplType.TypeClass)
            {
                if (actualParamExpr.SplType.Equals(PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInFunction))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0091, actualParamExpr);
                }
                return commonTypes.Undef;
            }

            // The fallback candidate. Later candidates that match the fallback rules overwrite it,
            // so the last such candidate wins. Example: with candidates Int then DInt and an
            // unspecified actual, the loop leaves DInt here.
            Lang.API.TypeSystem.TypeClass suitableFormalParaType = Lang.API.TypeSystem.TypeClass.TypeKind_Unknown;
            foreach (var tNode in formalTypeNodes)
            {
                var tNodeSplType = tNode.SplType;
                var tNodeSplTypeTypeClass = tNode.SplType.TypeClass;
                
                // An address whose type is Time maps straight onto an S5Time candidate, before any
                // other rule.
                if (tNodeSplTypeTypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecS5Time && actualTypeNodeSplTypeTypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecTime
                    && actualParamExpr.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS)
                {
                    return tNodeSplType;
                }
                // Only on the AS300400 CPU does a Pointer address bind straight to an Any
                // candidate.
                if ((semanticManager.ParserOptions.CurrentCpu == TargetCpu.AS300400) && tNodeSplTypeTypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Any && actualTypeNodeSplTypeTypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Pointer
                    && actualParamExpr.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS)
                {
                    return tNodeSplType;
                }

                // Under COND_EQUAL only an exact TypeClass match returns. A candidate that does
                // not match still goes through the checks after the else block.
                if (formalIdentConditions != null && formalIdentConditions.Contains(DataTypeConditions.COND_EQUAL))
                {
                    if (tNodeSplTypeTypeClass == actualTypeNodeSplTypeTypeClass)
                    {
                        return tNodeSplType;
                    }
                }
                else
                {
                    // Precedence: the candidate is remembered either when the actual is not of a
                    // specified or real category, or when the conditions include COND_ANY_INTEGER
                    // or COND_ANY_REAL.
                    if (!Constructs.Statement.Assignment.IsSpecifiedOrRealCategory(actualParamExpr, actualTypeNode)
                        || formalIdentConditions != null && (formalIdentConditions.Contains(DataTypeConditions.COND_ANY_INTEGER)
                        || formalIdentConditions.Contains(DataTypeConditions.COND_ANY_REAL)))
                    {
                        // The loop continues, so these candidates never return directly. Bool is
                        // marked only when it is the sole candidate.
                        suitableFormalParaType = tNodeSplType.TypeClass;
                        if (tNodeSplTypeTypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecBool && formalTypeNodes.Count == 1)
                        {
                            isBool = true;
                        }
                        continue;
                    }

                    // Asks the parser type system whether the actual may convert to this candidate
                    // for a parameter assignment, under the current conversion mode and the
                    // lossy-conversion setting.
                    if (semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(tNode.SplType,
                        semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(formalParameterSymbol),
                        actualTypeNode.SplType,
                        UtilityClass.GetInstance.GetSourceElementType(actualParamExpr,semanticManager.LegacyIdentInfoTypeTranslator),
                        UtilityClass.GetInstance.GetExtendedType(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator),
                        Lang.SclPLLParser.Logic.Constructs.DataTypes.AssignmentType.ParameterAssignment,
                        semanticManager.ParserOptions.CurrentTypeConversionMode,
                        isNotSupportedLossyImplicitConversion,
                        formalParameterSymbol))
                    {
                        // A conversion that raises no warning returns this candidate at once. One
                        // that warns is only remembered, in case no better candidate follows.
                        if (IsConversionWithoutWarning(semanticManager,actualParamExpr, tNode, actualTypeNode))
                        {
                            return tNodeSplType;
                        }
                        suitableFormalParaType = tNodeSplType.TypeClass;
                        continue;
                    }

                    // The last chance within this branch: a positive real-specific check selects
                    // the candidate.
                    if (Constructs.Statement.Assignment.SpecialChecksForReal(tNode, actualTypeNode, actualParamExpr))
                    {
                        return tNodeSplType;
                    }
                }

                // Reached in practice only under COND_EQUAL without an exact match, because the
                // non-equal branch continues on unspecified actuals. Integer, bit and real
                // candidates qualify, and Bool is deferred through isBool.
                if (!Constructs.Statement.Assignment.IsSpecifiedOrRealCategory(actualParamExpr, actualTypeNode))
                {
                    if ((tNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyInt) != SCLTypeSystem.TypeCategories.AnyInt
                        && (tNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyBit) != SCLTypeSystem.TypeCategories.AnyBit
                        && (tNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyReal) != SCLTypeSystem.TypeCategories.AnyReal)
                    {
                        continue;
                    }
                    if (tNodeSplTypeTypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecBool)
                    {
                        isBool = true;
                        continue;
                    }
                    return tNodeSplType;
                }

                // In conversion mode 0, a static member access or bitwise negation over the
                // actual's identifier picks a candidate the source type lists among its
                // extended-mode implicit conversions.
                if (semanticManager.ParserOptions.CurrentTypeConversionMode == 0)
                {
                    PlcLanguages.SclPLL.ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator);
                    if (identNode != null)
                    {
                        PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol identSymbol = identNode.Symbol;
                        System.Collections.Generic.IList<PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE> lookFor = new System.Collections.Generic.List<PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE>();
                        lookFor.Add(PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_StaticMemberAccess);
                        lookFor.Add(PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_BITWISENEG);
                        if (TreeTraveller.GetInstance.GetExpressionOfGivenSIType(semanticManager, lookFor, actualParamExpr, identSymbol) != null)
                        {
                            SCLTypeSystem.SclTypeNode sourceTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualTypeNodeType);
                            SCLTypeSystem.SclTypeNode destinationTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(tNodeSplType);
                            if (sourceTypeNode.ExtendedModeImplicitConversionTypeList.Exists(conversionType => conversionType.Equals(destinationTypeNode.SplType)))
                            {
                                return tNodeSplType;
                            }
                        }
                    }
                }
            }

            // A deferred Bool candidate outranks the remembered fallback.
            if (isBool)
            {
                return commonTypes.Bool;
            }

            // Turns the remembered class back into a type. When no candidate was remembered, the
            // class is still TypeKind_Unknown.
            return semanticManager.LegacyIdentInfoTypeTranslator.GetSplTypefromTypeClass(suitableFormalParaType);
        }

        /// <summary>
        /// Get actual parameter type node for function blocks and user defined functions
        /// </summary>
        /// <param name="formalParamNode">Node representing formal parameter</param>
        /// <param name="actualParamExpr">Expression representing actual parameter</param>
        /// <param name="formalParamSymbol">Symbol object relates to formal parameter</param>
        /// <param name="semanticManager">Semantic manager object</param>
        /// <param name="formalParamIdentInfoType">Data type of formal parameter</param>
        /// <param name="formalParamType">Data type of formal parameter</param>
        /// <param name="formalParaTypeNode">Scl Type node of formal parameter</param>
        /// <param name="actualParaTypeNode">Scl Type node of  actual parameter</param>
        /// <param name="leftSymbol">Symbol object relates to left side of subroutine argument node</param>
        /// <param name="calleeSymbol">Symbol object represents callee of the subroutine call</param>
        /// <param name="standardFunctionCall">Object of StandardFunctionCall</param>
        private bool GetActualParameterTypeNode(PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, Lang.API.TypeSystem.ISplType formalParamIdentInfoType, ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType formalParamType, SCLTypeSystem.SclTypeNode formalParaTypeNode, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, StandardFunctionCall standardFunctionCall, ref SCLTypeSystem.SclTypeNode actualParaTypeNode)
        {
            // status carries the result of whichever typing branch runs. The FBT data-type check
            // at the end can still override it.
            bool status = true;
            var actualParamIdentInfoType = actualParamExpr.SplType as PlcLanguages.SclPLL.SymbolHandlingV2.ISclSpecificType;
            // When the expression type is not an ISclSpecificType, the null-conditional gives
            // null, and null != Unknown is true. The first branch therefore runs for every
            // expression except an ISclSpecificType whose DataType is Unknown.
            if (!UtilityClass.GetInstance.IsUndefType(actualParamExpr.SplType) && actualParamIdentInfoType == null
                || actualParamIdentInfoType?.DataType != PlcLanguages.SclPLL.DataType.Unknown)
            {
                // For an S5Time formal given a non-S5Time actual, the first child of the Primc
                // expression is retyped as the formal type, so later checks see an S5Time
                // constant.
                if (Constructs.Statement.Assignment.IsS5TimeType(semanticManager, formalParamType) && !Constructs.Statement.Assignment.IsS5TimeType(semanticManager, actualParamExpr.SplType))
                {
                    PlcLanguages.SclPLL.ISCLNode primcConst = TreeTraveller.GetInstance.GetPrimcExpression(actualParamExpr);
                    if (primcConst != null)
                    {
                        primcConst = primcConst.FirstChild;
                    }

                    if (primcConst != null)
                    {
                        Constructs.Statement.Assignment.SetTypeForRightConstant(semanticManager, formalParamType, formalParamType, primcConst, actualParamExpr);
                    }
                }

                // Runs for every actual in this branch and hands the formal type node to the
                // nil-constant check.
                Constructs.Statement.Assignment.CheckForNilConstantAssignment(semanticManager, formalParaTypeNode, actualParamExpr, formalParamSymbol);

                // A Remote formal needs its Primc actual typed as Remote. An Any-typed constant is
                // resolved against Remote, and anything else has its type overwritten with the
                // common Remote type.
                if (formalParamType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Remote)
                {
                    PlcLanguages.SclPLL.ISCLExpression primCExpr = TreeTraveller.GetInstance.GetPrimcExpression(actualParamExpr);
                    if (primCExpr != null)
                    {
                        // If resolving the constant does not give a Remote type, GEN_PLLSEM_0100
                        // is reported on the expression's parent and typing stops.
                        if (primCExpr.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_Any)
                        {
                            Lang.API.TypeSystem.ISplType[] reqDataTypes = new Lang.API.TypeSystem.ISplType[1];
                            reqDataTypes[0] = semanticManager.LegacyIdentInfoTypeTranslator.GetSplTypefromTypeClass(Lang.API.TypeSystem.TypeClass.TypeKind_Remote);

                            bool isWithinRange = true;
                            PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol tempIdentInfo = semanticManager.IdentCacheChecker.GetConstIdentInfo(primCExpr.FirstChild, reqDataTypes, formalParamType, out isWithinRange, true);

                            if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(tempIdentInfo).TypeClass != Lang.API.TypeSystem.TypeClass.TypeKind_Remote)
                            {
                                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0100, actualParamExpr.Parent);
                                return false;
                            }
                        }
                        else
                        {
                            // The expression type is replaced even if it was already something
                            // else. Later steps see Remote.
                            actualParamExpr.SplType = semanticManager.SclTypeSystem.TryGetCommonTypeExtended(Lang.API.TypeSystem.TypeClass.TypeKind_Remote);
                        }
                    }
                }

                // For Alarm formals the actual type node is not refreshed here and keeps the value
                // the caller passed in.
                if (!Constructs.Statement.Assignment.IsAlarmType(formalParamType))
                {
                    actualParaTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualParamExpr.SplType);
                    if (actualParaTypeNode.SplType.TypeClass != actualParamExpr.SplType.TypeClass)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0034, actualParamExpr);
                        return false;
                    }
                }

                // Library and built-in parameters also run the range checks for conversion and
                // indexed-addressing functions.
                if (PlcLanguages.SclPLL.SymbolHandlingV2.SymbolHelper.IsLibraryOrBuiltInParameterSymbol(formalParamSymbol))
                {
                    status = ProcessActualParameterTypeForBuildInFunction(formalParamNode, actualParamExpr, formalParamSymbol, semanticManager, formalParaTypeNode, actualParaTypeNode, calleeSymbol, leftSymbol, standardFunctionCall);
                }
            }
            else if (object.Equals(formalParamIdentInfoType, PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInParameter))
            {
                // A formal typed as the built-in parameter type gets its actual typed by the
                // built-in path, with ranges derived from the callee.
                status = GetActualParameterTypeForBuildInFunction(formalParamNode, actualParamExpr, formalParamSymbol, semanticManager, formalParamType, formalParaTypeNode, ref actualParaTypeNode, leftSymbol, calleeSymbol, standardFunctionCall);
            }
            else
            {
                // Every other formal types the actual directly, without an explicit range.
                status = SetActualParameterType(actualParamExpr, semanticManager, formalParamType, ref actualParaTypeNode, false, 0, 0);
            }

            PlcLanguages.SclPLL.ISCLNode actualParamIdent = actualParamExpr.FirstChild;
            PlcLanguages.SclPLL.IPLLMessage errorMessage = null;
            // This check runs after every branch, including failed ones. A failure without a
            // message is ignored, and the earlier status is returned.
            if (!semanticManager.IdentCache.CheckFBTDataType(formalParamNode, actualParamIdent, ref errorMessage))
            {
                if (errorMessage != null)
                {
                    semanticManager.ErrorHandler.ReportErrorMessage(errorMessage, formalParamNode);
                    return false;
                }
            }

            return status;
        }

        /// <summary>
        /// Either side having AnyBit is enough to count as a bit copy. Only when neither does is it
        /// false.
        /// </summary>
        private bool IsBitCopyConversion(SCLTypeSystem.SclTypeNode sourceTypeNode, SCLTypeSystem.SclTypeNode destinationTypeNode)
        {
            if (((sourceTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyBit) != SCLTypeSystem.TypeCategories.AnyBit)
                && ((destinationTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyBit) != SCLTypeSystem.TypeCategories.AnyBit))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the source node is AnyMagnitude or is Char, WChar or Date.
        /// </summary>
        private bool IsRangeCheckRequired(SCLTypeSystem.SclTypeNode sourceTypeNode, SCLTypeSystem.SclTypeNode destinationTypeNode)
        {
            bool returnValue = false;

            var sourceType = sourceTypeNode.SplType.TypeClass;
            if (((sourceTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyMagnitude) == SCLTypeSystem.TypeCategories.AnyMagnitude) || sourceType == Lang.API.TypeSystem.TypeClass.TypeKind_IecChar || sourceType == Lang.API.TypeSystem.TypeClass.TypeKind_WChar || sourceType == Lang.API.TypeSystem.TypeClass.TypeKind_IecDate)
            {
                returnValue = true;
            }

            var destinationType = destinationTypeNode.SplType.TypeClass;
            if (returnValue)
            {
                if (((destinationTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyMagnitude) == SCLTypeSystem.TypeCategories.AnyMagnitude) || destinationType == Lang.API.TypeSystem.TypeClass.TypeKind_IecChar || destinationType == Lang.API.TypeSystem.TypeClass.TypeKind_WChar || destinationType == Lang.API.TypeSystem.TypeClass.TypeKind_IecDate)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Range checks for an actual passed to a built-in or library parameter. Conversion
        /// functions and indexed-addressing functions get their own checks, and any other callee
        /// name passes with true. A null callee returns false.
        /// </summary>
        private bool ProcessActualParameterTypeForBuildInFunction(PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, ISemanticManager semanticManager, SCLTypeSystem.SclTypeNode formalParaTypeNode, SCLTypeSystem.SclTypeNode actualParaTypeNode, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, StandardFunctionCall standardFunctionCall)
        {
            bool status = true;
            Lang.API.TypeSystem.ISplType extendedType = null;

            // Returns false without reporting an error, so the caller sees only the failed status.
            if (calleeSymbol == null)
            {
                return false;
            }

            if (formalParamSymbol != null)
            {
                extendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(formalParamSymbol);
            }
            string subName = calleeSymbol.BasicInfo.RawName;

            // The category table is initialised for the current parser options before the two name
            // lookups that read it.
            standardFunctionCall.CheckFunctionCategoryTableAndInitialize(semanticManager.ParserOptions);
            // Conversion is tested before indexed addressing, so a name present in both categories
            // would take the conversion path. A null extended type is replaced by the common Undef
            // type.
            if (IsBuildInConversionFunction(subName, standardFunctionCall))
            {
                status = ProcessActualParameterTypeForBuildInConversionFunction(actualParamExpr, semanticManager, extendedType ?? PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes.Undef, formalParaTypeNode, actualParaTypeNode, calleeSymbol);
            }
            else if (IsBuildInIndexedAddressingFunction(subName, standardFunctionCall))
            {
                status = ProcessActualParameterTypeForIndexedAccessingFunction(formalParamNode, actualParamExpr, semanticManager, calleeSymbol, leftSymbol, standardFunctionCall);
            }
            return status;
        }

        /// <summary>
        /// Checks an actual passed to an indexed-addressing function. An AnyBit-typed actual is
        /// refused unless it is reached through a static member access or comes from a multi-type
        /// operand. Address constants are then checked against the callee's bit-category return
        /// type and validated as address or bit numbers.
        /// </summary>
        private bool ProcessActualParameterTypeForIndexedAccessingFunction(PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, ISemanticManager semanticManager, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, StandardFunctionCall standardFunctionCall)
        {
            bool status = true;
            PlcLanguages.SclPLL.ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator);
            System.Collections.Generic.IList<PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE> tulplLookFor = new System.Collections.Generic.List<PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE>();
            PlcLanguages.SclPLL.ISCLExpression exprTulpl = null;
            bool isMultiTypeParam = false;
            PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol identInfo = null;

            if (identNode != null)
            {
                identInfo = identNode.Symbol;
            }
            if (identInfo != null)
            {
                // A symbol is multi-type only when it has an operand range and its own raw name is
                // itself an indexed-addressing function.
                isMultiTypeParam = identInfo.TypeInfo.Range != Model.Idents.OperandRange.None && IsBuildInIndexedAddressingFunction(identInfo.BasicInfo.RawName, standardFunctionCall);
                tulplLookFor.Add(PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_StaticMemberAccess);
                exprTulpl = TreeTraveller.GetInstance.GetExpressionOfGivenSIType(semanticManager, tulplLookFor, actualParamExpr, identInfo);
            }

            Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode actualParamTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualParamExpr.SplType);
            // Without a static member access, an address constant or a plain single-type
            // identifier may not carry an AnyBit type, and GEN_PLLSEM_0034 is reported.
            if (exprTulpl == null)
            {
                if (actualParamExpr.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS || (!isMultiTypeParam && identInfo != null))
                {
                    if ((actualParamTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyBit) == SCLTypeSystem.TypeCategories.AnyBit)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0034, actualParamExpr);
                        return false;
                    }
                }
            }

            // Only address expressions are checked further. Other expressions keep status true.
            if (actualParamExpr.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS)
            {
                SCLTypeSystem.SclTypeNode returnTypeNode;
                returnTypeNode = default(SCLTypeSystem.SclTypeNode);
                if (!GetReturnTypeNode(semanticManager, semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(calleeSymbol), ref returnTypeNode))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, formalParamNode);
                    return false;
                }

                status = ValidateAddressIdentifier(semanticManager, formalParamNode, actualParamExpr, returnTypeNode, leftSymbol, calleeSymbol);
            }
            return status;
        }

        /// <summary>
        /// Validates the constant text of an address actual according to the left symbol's ONr.
        /// With ONr 0 the address must be in range up to 65535 for the callee's element type. With
        /// ONr 1 the bit number must be in range for Bool, and only when the return type is Bool.
        /// Empty text fails. Other ONr values pass.
        /// </summary>
        private bool ValidateAddressIdentifier(ISemanticManager semanticManager, PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, SCLTypeSystem.SclTypeNode returnTypeNode, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol)
        {
            bool status = true;
            string constVal = TreeTraveller.GetInstance.GetConstValue(actualParamExpr);
            // A missing or empty constant text is treated as invalid and reported below as
            // GEN_PLLSEM_0019.
            if (!System.String.IsNullOrEmpty(constVal))
            {
                // leftSymbol.ParameterInfo is read without a null check.
                if (leftSymbol.ParameterInfo.ONr == 0)
                {
                    status = Variable.VariableUtil.GetInstance.IsAddressIdentifierInRange(constVal, semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(calleeSymbol), 65535);
                }
                else if (leftSymbol.ParameterInfo.ONr == 1)
                {
                    // With ONr 1 only a Bool return type is acceptable. Any other return type
                    // falls through to GEN_PLLSEM_0019.
                    if (returnTypeNode.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecBool)
                    {
                        status = Variable.VariableUtil.GetInstance.IsBitNumberInRange(constVal, PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes.Bool);
                        if (!status)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0004, formalParamNode.Parent);
                            return false;
                        }
                    }
                    else
                    {
                        // A non-Bool return type is rejected without looking at the constant
                        // value.
                        status = false;
                    }
                }
            }
            else
            {
                status = false;
            }

            // Reported on the parent of the formal node, where the bit-number error above is also
            // reported.
            if (!status)
            {
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, formalParamNode.Parent);
                return false;
            }
            return status;
        }

        /// <summary>
        /// Range-checks a specified address constant passed to a built-in conversion function. The
        /// source range comes from the formal type node and the destination range from the callee's
        /// return type. Incompatible or Date types and non-constant expressions return early. A
        /// constant outside the derived result range is reported as GEN_PLLSEM_0019.
        /// </summary>
        private bool ProcessActualParameterTypeForBuildInConversionFunction(PlcLanguages.SclPLL.ISCLExpression actualParamExpr, ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType extendedType, SCLTypeSystem.SclTypeNode formalParaTypeNode, SCLTypeSystem.SclTypeNode actualParaTypeNode, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol)
        {
            bool status = true;

            // Only specified address constants are range-checked. Everything else passes
            // unchanged.
            if (actualParamExpr.SI != PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS || !actualParamExpr.IsSpecifiedConst)
            {
                return true;
            }

            PlcLanguages.SclPLL.ISCLNode constNode = actualParamExpr.FirstChild;
            // A first child that is not a Constant node fails without a reported error.
            if (constNode.ClassType != PlcLanguages.SclPLL.SCLTree.SCLNodeType.Constant)
            {
                return false;
            }
            else if (actualParaTypeNode.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDate)
            {
                // Date actuals are accepted without range checking. The check reads the actual
                // type node passed in.
                return true;
            }

            string actualVal = constNode.Symbol.ConstantInfo?.ValueText;

            bool isStringConstant = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(constNode.Symbol).TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecString;
            // Precedence groups this as (string and null) or (not string and empty). A string
            // constant may have empty text, but other constants need non-empty text.
            if (isStringConstant && actualVal == null || !isStringConstant && string.IsNullOrEmpty(actualVal))
            {
                return false;
            }

            SCLTypeSystem.SclTypeNode typeNode = formalParaTypeNode;
            // The destination is the callee's element type, that is, the conversion's return type.
            Lang.API.TypeSystem.ISplType originalIdentType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(calleeSymbol);
            Lang.API.TypeSystem.ISplType tempIdentType = originalIdentType;

            SCLTypeSystem.SclTypeNode tempTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(tempIdentType);
            // If the type system has no exact node for the return type, no range can be derived
            // and the check fails without a reported error.
            if (!tempTypeNode.SplType.Equals(originalIdentType))
            {
                return false;
            }

            // The source range comes from the formal type node, not from the actual's own node.
            double sourceMin = typeNode.MinValue;
            double sourceMax = typeNode.MaxValue;
            double destinationMin = tempTypeNode.MinValue;
            double destinationMax = tempTypeNode.MaxValue;
            double resultMin = 0;
            double resultMax = 0;
            bool isBCDConversion = false;
            bool isBCDWithinValue = false;
            bool isConvertBCDToInteger = false;
            string constValue = System.Convert.ToString(actualVal, System.Globalization.CultureInfo.InvariantCulture);

            // Strings, characters, DTL and block-like types on either the formal or the actual
            // side skip range checking and succeed.
            if (IsInCompatibleSourceTypeForBitNumValue(typeNode.SplType.TypeClass))
            {
                return true;
            }
            if (IsInCompatibleSourceTypeForBitNumValue(actualParamExpr.SplType.TypeClass))
            {
                return true;
            }

            // String targets keep the source range. BCD conversions then adjust both ranges and
            // may rewrite constValue. All other conversions check the value against the formal
            // type and build the result range.
            if (IsSourceRangeToBeConsidered(tempTypeNode))
            {
                resultMin = sourceMin;
                resultMax = sourceMax;
            }
            else if (IsBcdConversion(semanticManager, calleeSymbol, actualParamExpr, extendedType, ref sourceMin, ref sourceMax, ref destinationMin, ref destinationMax, ref constValue, out isBCDWithinValue, out isConvertBCDToInteger))
            {
                // A BCD conversion fails when the digits are not valid BCD or when the two ranges
                // do not overlap.
                isBCDConversion = true;
                if (!isBCDWithinValue)
                {
                    status = false;
                }
                else if (!IsResultantTypeWithineRange(sourceMin, sourceMax, destinationMin, destinationMax, ref resultMin, ref resultMax))
                {
                    status = false;
                }
            }
            else
            {
                // An out-of-range constant for the formal type is reported immediately as
                // GEN_PLLSEM_0019.
                if (!Constant.ConstantBaseUtil.GetInstance.IsConstValueWithinRange(semanticManager.ErrorHandler, actualVal, typeNode, constNode, semanticManager.ParserOptions.ParserInterfaceCallType))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, actualParamExpr);
                    return false;
                }

                // status is passed by ref, so a failed range intersection is recorded here and
                // reported below.
                BitCopyConversionAndRangeCheckConditions(ref status, ref typeNode, ref tempTypeNode, sourceMin, sourceMax, destinationMin, destinationMax, ref resultMin, ref resultMax);
            }

            // A non-integer BCD source is compared using the rewritten hex digit text from
            // CheckValidBCD. Every other case compares the constant's original value text.
            if (isBCDConversion & !isConvertBCDToInteger & status)
            {
                status = Constant.ConstantBaseUtil.GetInstance.IsConstValueWithinRange(System.Convert.ToString(constValue, System.Globalization.CultureInfo.InvariantCulture), resultMin, resultMax, semanticManager.ParserOptions.ParserInterfaceCallType);
            }
            else
            {
                double numericValue;
                bool isBitToSignedConversion = false;
                string constantText = constNode.Symbol.ConstantInfo?.ValueText;
                // For a bit-typed source converted to a signed type, the whole destination range
                // is used. A value above it is retried as its two's-complement reading.
                if ((typeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyBit) == SCLTypeSystem.TypeCategories.AnyBit
                    && (tempTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnySignedInt) == SCLTypeSystem.TypeCategories.AnySignedInt)
                {
                    isBitToSignedConversion = true;
                    resultMin = destinationMin;
                    resultMax = destinationMax;
                }

                status = Constant.ConstantBaseUtil.GetInstance.IsConstValueWithinRange(constantText, resultMin, resultMax, semanticManager.ParserOptions.ParserInterfaceCallType);
                if (!status && isBitToSignedConversion)
                {
                    // For LWord the text is parsed as ulong and cast to long. Example:
                    // 18446744073709551615 becomes −1, which is then checked against the
                    // destination range.
                    if (typeNode.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecLWord)
                    {
                        ulong unsignedValue;
                        ulong.TryParse(constantText, out unsignedValue);
                        constantText = System.Convert.ToString(unchecked((long)unsignedValue), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Other bit sizes subtract sourceMax+1. Example: with sourceMax 255, the
                        // text "200" becomes −56. Text that does not parse leaves numericValue at
                        // 0.
                        double.TryParse(constantText, out numericValue);
                        numericValue -= sourceMax + 1;
                        constantText = System.Convert.ToString(numericValue, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    status = Constant.ConstantBaseUtil.GetInstance.IsConstValueWithinRange(constantText, resultMin, resultMax, semanticManager.ParserOptions.ParserInterfaceCallType);
                }
            }

            if (!status)
            {
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, actualParamExpr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Types the actual expression against the formal type, optionally enforcing
        /// minValue..maxValue. On success it refreshes the actual type node from the expression's
        /// new type. Failure reports GEN_PLLSEM_0034.
        /// </summary>
        private bool SetActualParameterType(PlcLanguages.SclPLL.ISCLExpression actualParamExpr, ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType formalParamType, ref SCLTypeSystem.SclTypeNode actualParaTypeNode, bool isExplicitRangeCheckRequired, double minValue, double maxValue)
        {
            // SetTypeForRightExprOfAssignment may change actualParamExpr.SplType, so the type node
            // must be read afterwards.
            if (!semanticManager.ParserTypeSystem.SetTypeForRightExprOfAssignment(semanticManager, formalParamType, actualParamExpr, isExplicitRangeCheckRequired, minValue, maxValue, true))
            {
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0034, actualParamExpr);
                return false;
            }

            // The ref node is replaced only on success. After a failure the caller's previous node
            // stays.
            actualParaTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualParamExpr.SplType);
            return true;
        }

        /// <summary>
        /// Types the actual for a formal declared as the built-in parameter type. The callee's raw
        /// name selects the conversion path, the indexed-addressing path or a plain typing without
        /// a range.
        /// </summary>
        private bool GetActualParameterTypeForBuildInFunction(PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType formalParamType, SCLTypeSystem.SclTypeNode formalParaTypeNode, ref SCLTypeSystem.SclTypeNode actualParaTypeNode, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, StandardFunctionCall standardFunctionCall)
        {
            bool status = true;
            Lang.API.TypeSystem.ISplType extendedType = null;

            if (formalParamSymbol != null)
            {
                extendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(formalParamSymbol);
            }

            // The formal's extended type is translated before the null-callee test. A null callee
            // returns false without a reported error.
            if (calleeSymbol == null)
            {
                return false;
            }
            string subName = calleeSymbol.BasicInfo.RawName;
            if (IsBuildInConversionFunction(subName, standardFunctionCall))
            {
                status = GetActualParameterTypeForBuildInConversionFunction(actualParamExpr, semanticManager, formalParamType, formalParaTypeNode, extendedType ?? PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes.Undef, calleeSymbol, ref actualParaTypeNode);
            }
            else if (IsBuildInIndexedAddressingFunction(subName, standardFunctionCall))
            {
                status = GetActualParameterTypeForIndexedAccessingFunction(formalParamNode, actualParamExpr, semanticManager, formalParamType, leftSymbol, calleeSymbol, ref actualParaTypeNode);
            }
            else
            {
                // Built-in callees that are neither conversion nor indexed-addressing functions
                // are typed without an explicit range.
                status = SetActualParameterType(actualParamExpr, semanticManager, formalParamType, ref actualParaTypeNode, false, 0, 0);
            }
            return status;
        }

        /// <summary>
        /// Types an address actual for an indexed-addressing function. The callee's element type
        /// must have an AnyBit return node. An unresolved constant is resolved against that element
        /// type or Bool, depending on ONr, and validated. The actual is then typed with an address
        /// range of 0 up to a bound that depends on the element size.
        /// </summary>
        private bool GetActualParameterTypeForIndexedAccessingFunction(PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType formalParamType, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, ref SCLTypeSystem.SclTypeNode actualParaTypeNode)
        {
            bool status = true;
            double minValue = 0;
            double maxValue = 0;
            Lang.API.TypeSystem.ISplType identInfoType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(calleeSymbol);
            // Non-address actuals fail without a reported error.
            if (actualParamExpr.SI != PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS)
            {
                return false;
            }
            SCLTypeSystem.SclTypeNode retTypeNode;
            retTypeNode = default(SCLTypeSystem.SclTypeNode);
            // A return type that is not in the AnyBit category is reported as GEN_PLLSEM_0019 on
            // the formal node.
            if (!GetReturnTypeNode(semanticManager, identInfoType, ref retTypeNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, formalParamNode);
                return false;
            }
            // A constant without a symbol is resolved here. The symbol found, or null, is stored
            // on the node even when the check then fails.
            if (actualParamExpr.FirstChild.Symbol == null)
            {
                Lang.API.TypeSystem.ISplType[] reqIdentInfoType = new Lang.API.TypeSystem.ISplType[1];
                // For ONr values other than 0 or 1 the required type entry stays null.
                if (leftSymbol.ParameterInfo.ONr == 0)
                {
                    reqIdentInfoType[0] = identInfoType;
                }
                else if (leftSymbol.ParameterInfo.ONr == 1)
                {
                    reqIdentInfoType[0] = PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes.Bool;
                }
                bool isWithinRange = false;
                PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol identInfo1 = semanticManager.IdentCacheChecker.GetConstIdentInfo(actualParamExpr.FirstChild, reqIdentInfoType, out isWithinRange, false);
                // Assigned before the validity test, so later passes see the resolved symbol or
                // null.
                actualParamExpr.FirstChild.Symbol = identInfo1;
                if (identInfo1 == null || !isWithinRange)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, formalParamNode.Parent);
                    return false;
                }
            }
            // The assignment inside the condition keeps ValidateAddressIdentifier's result, which
            // is returned as it stands on failure.
            if (!(status = ValidateAddressIdentifier(semanticManager, formalParamNode, actualParamExpr, retTypeNode, leftSymbol, calleeSymbol)))
            {
                return status;
            }
            // The upper bound depends on element size: Bool and Byte get 65535, Word 65534 and
            // DWord 65532. Any other element type leaves maxValue at 0, so the range becomes 0..0.
            double maxAddress = 65535;
            if (identInfoType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecBool || identInfoType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecByte)
            {
                maxValue = maxAddress;
            }
            else if (identInfoType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecWord)
            {
                maxValue = maxAddress - 1;
            }
            else if (identInfoType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDWord)
            {
                maxValue = maxAddress - 3;
            }
            status = SetActualParameterType(actualParamExpr, semanticManager, formalParamType, ref actualParaTypeNode, true, minValue, maxValue);

            return status;
        }

        /// <summary>
        /// The typing counterpart of the conversion range check. Address constants have their range
        /// derived in the same way, and the actual is then typed with that range, using the BCD
        /// setter when the constant was rewritten as BCD digits. Unlike the check-only version, a
        /// non-address actual or an incompatible source type fails.
        /// </summary>
        private bool GetActualParameterTypeForBuildInConversionFunction(PlcLanguages.SclPLL.ISCLExpression actualParamExpr, ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType formalParamType, SCLTypeSystem.SclTypeNode formalParaTypeNode, Lang.API.TypeSystem.ISplType extendedType, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, ref SCLTypeSystem.SclTypeNode actualParaTypeNode)
        {
            bool status = true;
            bool isBCDConversion = false;
            // Unlike the check-only version, a non-address actual is a failure here, not a pass.
            if (actualParamExpr.SI != PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLC_ADDRESS)
            {
                return false;
            }

            if (actualParamExpr.FirstChild.ClassType != PlcLanguages.SclPLL.SCLTree.SCLNodeType.Constant)
            {
                return false;
            }
            else if (actualParaTypeNode.SplType.TypeClass == Lang.API.TypeSystem.TypeClass.TypeKind_IecDate)
            {
                // The actual type node passed in is read here before this method assigns it.
                return true;
            }

            string actualVal = actualParamExpr.FirstChild.Symbol.ConstantInfo?.ValueText;
            // Unlike the check-only version, an empty value text fails even for string constants.
            if (string.IsNullOrEmpty(actualVal))
            {
                return false;
            }

            SCLTypeSystem.SclTypeNode typeNode = formalParaTypeNode;
            Lang.API.TypeSystem.ISplType originalIdentType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(calleeSymbol);
            Lang.API.TypeSystem.ISplType tempIdentType = originalIdentType;

            SCLTypeSystem.SclTypeNode tempTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(tempIdentType);
            // Without an exact node for the return type, typing stops with false and no reported
            // error.
            if (!tempTypeNode.SplType.Equals(tempIdentType))
            {
                return false;
            }

            double sourceMin = typeNode.MinValue;
            double sourceMax = typeNode.MaxValue;
            double destinationMin = tempTypeNode.MinValue;
            double destinationMax = tempTypeNode.MaxValue;
            double resultMin = 0;
            double resultMax = 0;
            bool isBCDWithinValue = false;
            bool isConvertBCDToInteger = false;
            string constValue = System.Convert.ToString(actualVal, System.Globalization.CultureInfo.InvariantCulture);
            // Incompatible source types fail here and are reported as GEN_PLLSEM_0019, where the
            // check-only version accepts them.
            if (IsInCompatibleSourceTypeForBitNumValue(typeNode.SplType.TypeClass))
            {
                status = false;
            }
            else if (IsSourceRangeToBeConsidered(tempTypeNode))
            {
                // String and WString targets take the source range as the explicit bounds.
                resultMin = sourceMin;
                resultMax = sourceMax;
            }
            else if (IsBcdConversion(semanticManager, calleeSymbol, actualParamExpr, extendedType, ref sourceMin, ref sourceMax, ref destinationMin, ref destinationMax, ref constValue, out isBCDWithinValue, out isConvertBCDToInteger))
            {
                // Both ranges were narrowed to the BCD limits by IsBcdConversion, so the
                // intersection repeats those limits.
                isBCDConversion = true;
                if (!isBCDWithinValue)
                {
                    status = false;
                }
                else if (!IsResultantTypeWithineRange(sourceMin, sourceMax, destinationMin, destinationMax, ref resultMin, ref resultMax))
                {
                    status = false;
                }
            }
            else
            {
                // An out-of-range constant is reported at once, so the later report for a failed
                // status is not reached.
                if (!Constant.ConstantBaseUtil.GetInstance.IsConstValueWithinRange(semanticManager.ErrorHandler, actualVal, typeNode, actualParamExpr.FirstChild, semanticManager.ParserOptions.ParserInterfaceCallType))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, actualParamExpr);
                    return status = false;
                }
                BitCopyConversionAndRangeCheckConditions(ref status, ref typeNode, ref tempTypeNode, sourceMin, sourceMax, destinationMin, destinationMax, ref resultMin, ref resultMax);
            }

            if (!status)
            {
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0019, actualParamExpr);
                return false;
            }

            // A non-integer BCD source is typed using the rewritten hex digits. Everything else
            // uses the plain setter with the computed bounds.
            if (isBCDConversion & !isConvertBCDToInteger)
            {
                status = SetActualParameterTypeForBCD(actualParamExpr, semanticManager, formalParamType, ref actualParaTypeNode, true, constValue, resultMin, resultMax);
            }
            else
            {
                status = SetActualParameterType(actualParamExpr, semanticManager, formalParamType, ref actualParaTypeNode, true, resultMin, resultMax);
            }
            return status;
        }

        /// <summary>
        /// Like SetActualParameterType, but it passes the BCD digit text to the type system along
        /// with the bounds, and refreshes the actual type node on success.
        /// </summary>
        private bool SetActualParameterTypeForBCD(PlcLanguages.SclPLL.ISCLExpression actualParamExpr, ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType formalParamType, ref SCLTypeSystem.SclTypeNode actualParaTypeNode, bool isExplicitRangeCheckRequired, string constValue, double minValue, double maxValue)
        {
            if (!semanticManager.ParserTypeSystem.SetTypeForRightExprOfAssignmentForBCD(semanticManager, formalParamType, actualParamExpr, isExplicitRangeCheckRequired, constValue, minValue, maxValue))
            {
                semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0034, actualParamExpr);
                return false;
            }
            actualParaTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualParamExpr.SplType);
            return true;
        }

        /// <summary>
        /// Get formalparameter type node
        /// </summary>
        /// <param name="formalParamSymbol">Formal Parameter symbol object</param>
        /// <param name="formalParamIdentInfoType">Data type of Formal parameter</param>
        /// <param name="semanticManager">Semantic manager object</param>
        /// <param name="actualParamExpr">Expression relates to actual parameter</param>
        /// <param name="isAllMultiTypeParametersProcessed">Is all multi types processed</param>
        /// <param name="calleeSymbol">Symbol object to callee of the subroutine</param>
        /// <param name="standardFunctionCall">Object of standardFunctionCall</param>
        /// <param name="formalIdentConditions">data type condition attribute defined in formal parameter</param>
        /// <param name="isNotSupportedLossyImplicitConversion">True, if formal parameter does not support implicit conversion</param>
        /// <param name="formalParamType">data type of formal parameter identifier</param>
        /// <param name="formalParaTypeNode">TypeNode of formal parameter identifier</param>
        private bool GetFormalParameterTypeNode(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, Lang.API.TypeSystem.ISplType formalParamIdentInfoType, ISemanticManager semanticManager, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, bool isAllMultiTypeParametersProcessed, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, StandardFunctionCall standardFunctionCall, System.Collections.Generic.IList<DataTypeConditions> formalIdentConditions, bool isNotSupportedLossyImplicitConversion, ref Lang.API.TypeSystem.ISplType formalParamType, ref SCLTypeSystem.SclTypeNode formalParaTypeNode)
        {
            // status holds the result of the built-in type selection. The type-node check below
            // can still turn it false.
            var status = true;

            Lang.API.TypeSystem.ISplType tempIdentInfoType = formalParamIdentInfoType;
            // Once all multi-type parameters are processed, the incoming formalParamType is kept
            // and no type is chosen again.
            if (!isAllMultiTypeParametersProcessed)
            {
                if (PlcLanguages.SclPLL.SymbolHandlingV2.SymbolHelper.IsLibraryOrBuiltInParameterSymbol(formalParamSymbol))
                {
                    status = ProcessFormalParameterTypeForBuildInFunction(formalParamSymbol, semanticManager, actualParamExpr, ref formalParamType, calleeSymbol, standardFunctionCall, formalIdentConditions, isNotSupportedLossyImplicitConversion);
                }
                else if (tempIdentInfoType.Equals(PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInParameter))
                {
                    status = ProcessFormalParameterTypeForBuildInFunction(formalParamSymbol, semanticManager, actualParamExpr, ref formalParamType, calleeSymbol, standardFunctionCall, formalIdentConditions, isNotSupportedLossyImplicitConversion);
                }
                else
                {
                    formalParamType = tempIdentInfoType;
                }
            }

            // The node must have the same TypeClass as the chosen type, or the formal type cannot
            // be used.
            formalParaTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(formalParamType);
            if (formalParaTypeNode.SplType.TypeClass != formalParamType.TypeClass)
            {
                // GEN_PLLSEM_0031 is not reported for an expression that already carries a
                // semantic error, but the method still returns false.
                if (!actualParamExpr.HasSemanticError)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(PlcLanguages.SclPLL.MessageId.GEN_PLLSEM_0031, actualParamExpr);
                }
                return status = false;
            }
            return status;
        }

        /// <summary>
        /// Picks the formal type for a built-in or library parameter. A parameter without a type
        /// list gets DInt as the address operand (ONr 0) of an indexed-addressing function, and its
        /// extended type in every other case. A parameter with a type list gets a candidate chosen
        /// against the actual expression, and false when none fits.
        /// </summary>
        private bool ProcessFormalParameterTypeForBuildInFunction(PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, ISemanticManager semanticManager, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, ref Lang.API.TypeSystem.ISplType formalParamType, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, StandardFunctionCall standardFunctionCall, System.Collections.Generic.IList<DataTypeConditions> formalIdentConditions, bool isNotSupportedLossyImplicitConversion)
        {
            // Types holds the parameter's accepted data types. Null means the parameter has a
            // single type.
            PlcLanguages.SclPLL.DataType[] dataType = (PlcLanguages.SclPLL.SymbolHandlingV2.SymbolHelper.WrapSymbol(formalParamSymbol)).Types;
            if (dataType == null)
            {
                Lang.API.TypeSystem.ISplType identInfoType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(formalParamSymbol);
                // The callee is matched by display name here, while the other built-in lookups use
                // the raw name.
                if (IsBuildInIndexedAddressingFunction(calleeSymbol.BasicInfo.DisplayName, standardFunctionCall)
                    && formalParamSymbol.ParameterInfo.ONr == 0)
                {
                    formalParamType = semanticManager.CommonTypes.DInt;
                }
                else
                {
                    Lang.API.TypeSystem.ISplType extendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(formalParamSymbol);
                    // Every other single-type parameter takes its extended type.
                    formalParamType = (extendedType as PlcLanguages.SclPLL.SymbolHandlingV2.ISclSpecificType) ?? extendedType;
                }
            }
            else
            {
                // Candidate type nodes are built from the accepted data types, in their listed
                // order, which the selection below depends on.
                System.Collections.Generic.List<SCLTypeSystem.SclTypeNode> formalTypeNodes = semanticManager.ParserTypeSystem.GetSclTypeNodeListFromDataTypeArray(dataType);
                // An untyped actual must first take one of the candidate types. Otherwise no
                // selection is possible and the method fails.
                if (UtilityClass.GetInstance.IsUndefType(actualParamExpr.SplType) && !SetTypeForBitNumActualExpression(semanticManager, formalTypeNodes, actualParamExpr))
                {
                    return false;
                }

                Lang.API.TypeSystem.ISplType undef = semanticManager.CommonTypes.Undef;

                // An Undef result means no candidate fits the actual, and false is returned.
                formalParamType = GetSuitableFormalParameterTypeFromMultiTypesList(semanticManager, formalTypeNodes, actualParamExpr, formalIdentConditions, isNotSupportedLossyImplicitConversion, formalParamSymbol);

                if (undef.Equals(formalParamType))
                {
                    return false;
                }
             }

            return true;
        }

        /// <summary>
        /// Get formal and actual  parameter types
        /// </summary>
        /// <param name="formalParamNode">Node representing formal parameter</param>
        /// <param name="actualParamExpr">Expression representing  actual parameter</param>
        /// <param name="formalParamSymbol">Symbol object relates to formal parameter</param>
        /// <param name="formalParamIdentInfoType">Data type of formal parameter</param>
        /// <param name="semanticManager">Semantic manager object</param>
        /// <param name="isAllMultiTypeParametersProcessed">Check, if all multi type parameters are processed or not</param>
        /// <param name="formalParamType">Data type of formal parameter</param>
        /// <param name="leftSymbol">Symbol object relates to left side of subroutine argument node</param>
        /// <param name="calleeSymbol">Symbol object represents callee of the subroutine call</param>
        /// <param name="standardFunctionCall">Object of StandardFunctionCall</param>
        /// <param name="formalIdentConditions">Data type conditions of formal parameter</param>
        /// <param name="isNotSupportedLossyImplicitConversion">Check, if implicit conversion is supported between formal and actual param data types</param>
        /// <param name="formalParaTypeNode">Scl Type node of formal parameter</param>
        /// <param name="actualParaTypeNode">Scl Type node of  actual parameter</param>
        private bool GetFormalAndActualParameterTypes(PlcLanguages.SclPLL.ISCLSymPa formalParamNode, PlcLanguages.SclPLL.ISCLExpression actualParamExpr, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol formalParamSymbol, Lang.API.TypeSystem.ISplType formalParamIdentInfoType, ISemanticManager semanticManager, bool isAllMultiTypeParametersProcessed, Lang.API.TypeSystem.ISplType formalParamType, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol calleeSymbol, StandardFunctionCall standardFunctionCall, System.Collections.Generic.IList<DataTypeConditions> formalIdentConditions, bool isNotSupportedLossyImplicitConversion, ref SCLTypeSystem.SclTypeNode formalParaTypeNode, ref SCLTypeSystem.SclTypeNode actualParaTypeNode)
        {
            // The formal type must be fixed first, because typing the actual reads formalParamType
            // and formalParaTypeNode. formalParamType is a by-value parameter here, so its chosen
            // value reaches GetActualParameterTypeNode but not this method's caller.
            if (!GetFormalParameterTypeNode(formalParamSymbol, formalParamIdentInfoType, semanticManager, actualParamExpr, isAllMultiTypeParametersProcessed, calleeSymbol, standardFunctionCall, formalIdentConditions, isNotSupportedLossyImplicitConversion, ref formalParamType, ref formalParaTypeNode))
            {
                return false;
            }

            // Only runs after the formal type node has been fixed. Its failures are already
            // reported inside, so this method just returns false.
            if (!GetActualParameterTypeNode(formalParamNode, actualParamExpr, formalParamSymbol, formalParamIdentInfoType, semanticManager, formalParamType, formalParaTypeNode, calleeSymbol, leftSymbol, standardFunctionCall, ref actualParaTypeNode))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by the AnyAndPointer checks for the calling block's variables. Constant and Temp
        /// pass silently. Input, InOut and Output pass with the warning set. Any other section
        /// returns false.
        /// </summary>
        private bool IsValidParamPassingForAnyAndPointerForSectionCheck(Lang.Model.Idents.Section section, ref bool isThrowWarning)
        {

            bool retVal = false;
            if (section == Welrator.Lang.Model.Idents.Section.Constant || section == Welrator.Lang.Model.Idents.Section.Temp)
            {
                retVal = true;
            }

            // The interface sections are accepted, but each of them sets the warning.
            if (section == Welrator.Lang.Model.Idents.Section.Input || section == Welrator.Lang.Model.Idents.Section.InOut || section == Welrator.Lang.Model.Idents.Section.Output)
            {
                isThrowWarning = true;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Finds the type node for a return type and accepts it only when the node matches the type
        /// exactly and is in the AnyBit category. returnTypeNode is assigned even when the result
        /// is false.
        /// </summary>
        public bool GetReturnTypeNode(ISemanticManager semanticManager, Lang.API.TypeSystem.ISplType returnType, ref SCLTypeSystem.SclTypeNode returnTypeNode)
        {
            bool status = true;

            returnTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(returnType);
            // Both conditions are required: an exact type match and the AnyBit category. A return
            // type such as Bool passes only if its node carries AnyBit.
            if (!returnTypeNode.SplType.Equals(returnType) || ((returnTypeNode.TypeCategory & SCLTypeSystem.TypeCategories.AnyBit) != SCLTypeSystem.TypeCategories.AnyBit))
            {
                return status = false;
            }

            return status;
        }
    }
}
