/*
 * Specializes the base extended type checker for assignments. The IEC-compatibility flag comes
 * either from the parser's current type conversion mode or straight from the caller. The two
 * operation-specific hooks are routed to the base class's DB-assignment check and type-setting
 * manipulation.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck
{
    using System;
    using Siemens.Welrator.Lang.API;
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

    /// Class for doing Asssignment related extended type check
    public class AssignmentExtendedTypeChecker : ExtendedTypeChecker
    {
        /// <summary>
        /// IecFlag is derived from the parser options and is true only when the conversion mode is
        /// IecComptibleMode, so the same operands can be checked differently under another mode.
        /// </summary>
        public AssignmentExtendedTypeChecker(
            ISemanticManager semanticManager,
            ISymbol targetOperand,
            ISymbol sourceOperand,
            bool isLeftSpecified,
            bool isRightSpecified,
            ISCLNode leftNode,
            ISCLNode rightNode)
            : base(semanticManager, targetOperand, sourceOperand, isLeftSpecified, isRightSpecified, leftNode, rightNode)
        {
            if (this.SemanticManagerInstance.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.IecComptibleMode)
            {
                this.IecFlag = true;
            }
            else
            {
                this.IecFlag = false;
            }
        }

        /// <summary>
        /// Takes the concrete SemanticManager and uses the caller's iecFlag as given, ignoring the
        /// parser's conversion mode.
        /// </summary>
        public AssignmentExtendedTypeChecker(
            SemanticManager semanticManager,
            ISymbol targetOperand,
            ISymbol sourceOperand,
            bool iecFlag,
            bool isLeftSpecified,
            bool isRightSpecified,
            ISCLNode targetNode,
            ISCLNode sourceNode)
            : base(semanticManager, targetOperand, sourceOperand, isLeftSpecified, isRightSpecified, targetNode, sourceNode)
        {
            this.IecFlag = iecFlag;
        }

        /// <summary>
        /// This method calls the Operation Specific Type Checker
        /// </summary>
        /// <returns>bool</returns>
        protected override bool OperationSpecificCheck()
        {
            // The assignment-specific check result is exactly that of
            // DBAssignmentWithExtendedMemory; no further assignment rule is added here.
            return this.DBAssignmentWithExtendedMemory();
        }

        /// <summary>
        /// This method calls the Operation Specific Manipulation
        /// </summary>
        protected override void OperationSpecificManipulation()
        {
            this.TypeSettingManipulation();
        }
    }
}
