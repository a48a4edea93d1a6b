namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck
{
    using System;
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

    /// <summary>
    /// Class for Expression related extended type check.
    /// This is a base class for Arithmetic, logical and comparision extended type checkers.
    /// </summary>
    public abstract class ExpressionExtendedTypeChecker : ExtendedTypeChecker
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionExtendedTypeChecker" /> class.
        /// </summary>
        /// <param name="semanticManager">SemanticManager Instance</param>
        /// <param name="targetOperand">Target symbol</param>
        /// <param name="sourceOperand">Source symbol</param>
        /// <param name="isLeftSpecified">Left Node's Specified value flag</param>
        /// <param name="isRightSpecified">Right Node's Specified value flag</param>
        /// <param name="targetNode">Target ISCLNode</param>
        /// <param name="sourceNode">Source ISCLNode</param>
        protected ExpressionExtendedTypeChecker(ISemanticManager semanticManager, ISymbol targetOperand, ISymbol sourceOperand, bool isLeftSpecified, bool isRightSpecified, ISCLNode targetNode, ISCLNode sourceNode)
            : base(semanticManager, targetOperand, sourceOperand, isLeftSpecified, isRightSpecified, targetNode, sourceNode)
        {
            // IEC conversion mode sets IecFlag; every other mode clears it.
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
        /// Check for Unspecified Constants
        /// </summary>
        /// <returns>bool</returns>
        protected bool UNSpecifiedConstants()
        {
            // A constant counts as unspecified when its side's specified flag is false; either
            // side is enough.
            return (SymbolHelper.IsConstSymbol(this.SourceOperand) && !this.IsRightSpecified)
                || (SymbolHelper.IsConstSymbol(this.TargetOperand) && !this.IsLeftSpecified);
        }

        /// <summary>
        /// This method checks for Void and Type semantics
        /// </summary>
        /// <returns>Boolean</returns>
        protected bool VoidAndTypeSemantics()
        {
            bool result = false;
            // Element types are compared, not the operand types, so the element type decides VOID,
            // Type or ANY.
            ISplType sourceOperandType = this.GetElementType(this.SourceOperand);
            ISplType targetOperandType = this.GetElementType(this.TargetOperand);

            // The constant test below applies only when one side is VOID, the Type type, or ANY.
            if (sourceOperandType.TypeClass == TypeClass.VOID || targetOperandType.TypeClass == TypeClass.VOID || SclTypes.Type.Equals(sourceOperandType) || SclTypes.Type.Equals(targetOperandType) || sourceOperandType.TypeClass == TypeClass.ANY || targetOperandType.TypeClass == TypeClass.ANY)
            {
                // A missing ConstantInfo counts as unspecified, because the null falls back to
                // false.
                if ((SymbolHelper.IsConstSymbol(this.SourceOperand) && !(this.SourceOperand.ConstantInfo?.IsSpecifiedConst ?? false)) ||
                    (SymbolHelper.IsConstSymbol(this.TargetOperand) && !(this.TargetOperand.ConstantInfo?.IsSpecifiedConst ?? false)))
                {
                    // Passes only when a void, Type or ANY operand pairs with an unspecified
                    // constant; all other cases return false and the caller continues checking.
                    return true;
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }
    }
}
