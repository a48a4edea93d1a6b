/*
 * Validates the operand of a REF expression during semantic analysis. DoSemantics stores the
 * semantic manager and the expression node in fields, then CheckForValidRefSourceOperand finds the
 * variable node inside the expression and runs the checks in this order: allowed section, sliced
 * access, constants, type and range rules, read-only, and fail-safe. Each failing check reports an
 * error through the manager's error handler and makes the result false. Fail-safe operands only
 * get a warning. The helper methods read the stored fields, so CheckForValidRefSourceOperand
 * relies on DoSemantics having set them first.
 */
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.API.TypeSystem;
using System;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    /// <summary>
    /// The class of 'REF' statement
    /// </summary>
    internal class ExpressionRef : ExpressionPrimaryBase
    {
        /// <summary>
        /// Set on each DoSemantics call and read by every check below, which report errors against
        /// the stored manager and expression rather than a parameter.
        /// </summary>
        ISemanticManager m_SemanticManager;
        ISCLExpression m_RightExpression;

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            // Both fields must be assigned before the checks run; calling
            // CheckForValidRefSourceOperand without this step would use stale or null fields.
            m_SemanticManager = semanticManager;
            m_RightExpression = (visitableNode as ISCLExpression);
            return CheckForValidRefSourceOperand(semanticManager);
        }

        internal bool CheckForValidRefSourceOperand(ISemanticManager semanticManager)
        {
            bool nonPresent = false; // not used here
            // Looks for a symbol-variable or array-element node under the REF expression; without
            // one there is no symbol to validate.
            ISCLNode refOperand = TreeTraveller.GetInstance.GetSclSymVarNode(m_RightExpression, ref nonPresent,
                semanticManager.LegacyIdentInfoTypeTranslator);

            if (refOperand == null)
            {
                // not "sclSymVar" nor "SclArrayElement" found => error
                m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, m_RightExpression);
                return false;
            }

            ISymbol refOperandSymbol = refOperand.Symbol;

            // The section check comes first; only if it passes are the type-specific special cases
            // evaluated.
            if (!CheckAllowedSections(refOperand, refOperandSymbol))
            {
                return false;
            }

            return CheckSpecialCases(refOperand, refOperandSymbol);
        }

        private bool CheckAllowedSections(ISCLNode operandNode, ISymbol refOperandSymbol)
        {
            Section operandSection = refOperandSymbol.BasicInfo.Section;

            if (AllowedSection(operandSection))
            {
                return true;
            }

            // The rejected section is passed with the message so the report can name it.
            m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035811, operandNode, operandSection);

            return false;
        }

        private bool CheckSpecialCases(ISCLNode refOperand, ISymbol operandSymbolinfo)
        {
            // The type class of the operand's declared type, which selects the branch in
            // CheckAllowedComplexTypes.
            TypeClass operandType = operandSymbolinfo.TypeInfo.Type.TypeClass;

            if (IsSlicedAccess(refOperand))
            {
                m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035818, refOperand);
                return false;
            }

            // not allowed if symVarOperand is a constant
            if (UtilityClass.GetInstance.IsGlobalConst(operandSymbolinfo) ||
                    UtilityClass.GetInstance.IsLocalConst(operandSymbolinfo))
            {
                m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, m_RightExpression);
                return false;
            }

            // This result is held back, so the read-only check and fail-safe warning still run; an
            // operand rejected here can also get a read-only error.
            bool areOperandAllowedComplexTypes = CheckAllowedComplexTypes(refOperand, operandType);

            // read only operands are not allowed
            if (operandSymbolinfo.BasicInfo.IsReadOnly)
            {
                m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035819, refOperand);
                return false;
            }

            // operand with attribute fail-safe
            if (operandSymbolinfo.BasicInfo.IsFailsafe)
            {
                // Only a warning: it does not change the returned value.
                m_SemanticManager.ErrorHandler.ReportSemanticWarning(MessageId.STL20035809, refOperand);
            }

            return areOperandAllowedComplexTypes;
        }

        private bool CheckAllowedComplexTypes(ISCLNode refOperand, TypeClass operandType)
        {
            ISymbol operandSymbolinfo = refOperand.Symbol;

            // Operands flagged ShowAbsolute are rejected before any type or range check.
            if (operandSymbolinfo.BasicInfo.ShowAbsolute)
            {
                // ident with an attribute addition
                m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, m_RightExpression);
                return false;
            }

            OperandRange operandRange = operandSymbolinfo.TypeInfo.Range;
            // Seven operand ranges (SFB, SFC, SDB, trigger data, interrupt data, routing block and
            // routing data) are always rejected, whatever their type class.
            if (operandRange == OperandRange.SFB || operandRange == OperandRange.SFC || operandRange == OperandRange.SDB ||
                (operandRange == OperandRange.TriggerData || operandRange == OperandRange.InterruptData) ||
                (operandRange == OperandRange.RoutingBlock || operandRange == OperandRange.RoutingData))
            {
                m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, m_RightExpression);
                return false;
            }

            switch (operandType)
            {
                // Every type class listed here is rejected outright; type classes not listed fall
                // through to the default memory-area check.
                case TypeClass.Int:
                case TypeClass.DateTimeLong:
                case TypeClass.Date:
                case TypeClass.UInt:
                case TypeClass.IECCounter:
                case TypeClass.String:
                case TypeClass.DateAndTime:
                case TypeClass.Char:
                case TypeClass.LReal:
                case TypeClass.LInt:
                case TypeClass.Byte:
                case TypeClass.Word:
                case TypeClass.TimerAny:
                case TypeClass.CounterAny:
                    m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, m_RightExpression);
                    return false;

                case TypeClass.Timer:
                case TypeClass.PlcTimer:
                    // a timer operand inside a comparison of bool or struct type is not allowed
                    ISCLExpression parent = refOperand.Parent?.Parent as ISCLExpression;

                    if (parent != null && parent.SI == SCL_SYNTAXINFOTYPE.COMPARABLE &&
                            (parent.SplType.TypeClass == TypeClass.Bool || parent.SplType.TypeClass == TypeClass.Struct))
                    {
                        m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, m_RightExpression);
                        return false;
                    }

                    // A timer that passes the comparison check is still rejected if it lives in
                    // the memory area.
                    if (IsSymbolFromClassicMemory(operandSymbolinfo))
                    {
                        m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035829, m_RightExpression);
                        return false;
                    }
                    break;
                case TypeClass.DataBlock:
                    // A data block whose symbol does not have only-symbolic access counts as
                    // classic memory and is rejected.
                    if (IsBlockDbFromClassicMemory(operandSymbolinfo))
                    {
                        m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035829, m_RightExpression);
                        return false;
                    }
                    else
                    {
                        ISplType operandSplType = operandSymbolinfo.TypeInfo.Type;
                        // For an instance type, the type it instantiates decides the result,
                        // falling back to the instance's own class if InstanceOf is null; e.g. an
                        // instance of an IEC type is judged as that IEC type.
                        TypeClass relevantOperandTypeClass = operandSplType is ISclInstanceType ?
                            (operandSplType as ISclInstanceType).InstanceOf?.TypeClass ?? operandSplType.TypeClass
                            : operandSplType.TypeClass;

                        // Only IEC types, Data and Any pass. Other block types are rejected.
                        if (!UtilityClass.GetInstance.IsIecType(relevantOperandTypeClass)
                            && relevantOperandTypeClass != TypeClass.Data
                            && relevantOperandTypeClass != TypeClass.Any)
                        {
                            m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, m_RightExpression);
                            return false;
                        }

                        return true;
                    }

                default:
                    // Other type classes are rejected only when their symbol is in the memory
                    // area.
                    if (IsSymbolFromClassicMemory(operandSymbolinfo))
                    {
                        m_SemanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035829, m_RightExpression);
                        return false;
                    }
                    break;
            }

            return true;
        }

        private bool IsBlockDbFromClassicMemory(ISymbol symbol)
        {
            // True whenever OnlySymbolicAccess is false, so blocks that also allow absolute access
            // count as classic memory.
            return (symbol.BlockInfo.OnlySymbolicAccess == false);
        }

        private bool IsSymbolFromClassicMemory(ISymbol symbol)
        {
            // Symbols whose ident does not implement IWelratorStorageExtended are never treated as
            // classic memory.
            if (!(symbol.CompileInfo.Ident is IWelratorStorageExtended))
            {
                return false;
            }
            var welrator_operand = symbol.CompileInfo.Ident as IWelratorStorageExtended;
            // True only when the accessed parameter area is Memory.
            return welrator_operand.AccessedArea == ParameterArea.Memory;
        }

        /// <summary>
        /// Besides the three areas named below, Undefined and Constant sections are rejected too,
        /// which gives five refused sections.
        /// </summary>
        private bool AllowedSection(Section operandSection)
        {
            // SCL does not allow STAT, TEMP and COMMENT area
            if (operandSection == Section.Temp || operandSection == Section.Stat
                || operandSection == Section.Comment || operandSection == Section.Undefined
                || operandSection == Section.Constant)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool IsSlicedAccess(ISCLNode operandSymvarNode)
        {
            // A VARACCESS parent means the operand is reached through a member or index access,
            // such as A.B[4], rather than named directly.
            ISCLExpression parent = operandSymvarNode.Parent as ISCLExpression;

            // E.g. REF(A.B[4])
            return (parent != null && parent.SI == SCL_SYNTAXINFOTYPE.VARACCESS);
        }
    }
}
