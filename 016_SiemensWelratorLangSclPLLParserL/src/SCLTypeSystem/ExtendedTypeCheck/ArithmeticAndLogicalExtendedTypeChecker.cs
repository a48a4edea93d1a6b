namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck
{
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

    /// Class for Arithmetic and Logical expression related extended type check
    public class ArithmeticAndLogicalExtendedTypeChecker : ExpressionExtendedTypeChecker
    {
        /// <summary>
        /// The base constructor sets IecFlag from the same option, so setting it again here gives
        /// the same value; IEC conversion mode turns it on, every other mode turns it off.
        /// </summary>
        public ArithmeticAndLogicalExtendedTypeChecker(ISemanticManager semanticManager, ISymbol targetOperand, ISymbol sourceOperand, bool isLeftSpecified, bool isRightSpecified, ISCLNode leftNode = null, ISCLNode rightNode = null)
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
        /// Method for doing Extended Type check
        /// Check for complex extended type is done, and if found the check fails
        /// </summary>
        /// <param name="message">IPLLMessage that stores any warnings/error created corresponding to the Extended Type</param>
        /// <returns>bool</returns>
        public override bool ExtendedTypeCheck(out IPLLMessage message)
        {
            bool extendedResult = true;
            message = null;

            // Below language level V2 no extended check runs and the result is always true with a
            // null message.
            if (this.SemanticManagerInstance.ParserOptions.CurrentESLanguageLevel >= ESLanguageLevel.V2)
            {
                // An unspecified constant on either side ends the check as passed before any type
                // is examined.
                if (this.UNSpecifiedConstants())
                {
                    return true;
                }

                if (this.VoidAndTypeSemantics())
                {
                    return true;
                }

                // A complex extended type on either side makes the check fail, and message stays
                // null.
                if (this.IsExtendedTypeCheckNecessary(this.TargetExtendedType) || this.IsExtendedTypeCheckNecessary(this.SourceExtendedType))
                {
                    return false;
                }
            }

            return extendedResult;
        }
    }
}
