/*
 * Decides whether the two operands of a comparison pass the extended type check. Below language
 * level V2 the check passes with no message. At V2 or above, several cases pass early: an
 * unspecified constant on either side, or a void, Type or ANY operand alongside an unspecified
 * constant. A DB_ANY compared with one of a fixed list of elementary types also passes, in either
 * operand order. Any other pair is handed to the base class check, whose result and message are
 * returned.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck
{
    using Siemens.Welrator.Lang.API;
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

    /// Class for comparison related extended type check
    public class ComparisonExtendedTypeChecker : ExpressionExtendedTypeChecker
    {
        /// <summary>
        /// IecFlag is true only when the parser's conversion mode is IecComptibleMode.
        /// </summary>
        public ComparisonExtendedTypeChecker(ISemanticManager semanticManager, ISymbol targetOperand, ISymbol sourceOperand, bool isLeftSpecified, bool isRightSpecified, ISCLNode targetNode, ISCLNode sourceNode)
            : base(semanticManager, targetOperand, sourceOperand, isLeftSpecified, isRightSpecified, targetNode, sourceNode)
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
        /// Uses the caller's iecFlag as given instead of reading the parser options.
        /// </summary>
        public ComparisonExtendedTypeChecker(SemanticManager semanticManager, ISymbol targetOperand, ISymbol sourceOperand, bool iecFlag, bool isLeftSpecified, bool isRightSpecified, ISCLNode targetNode, ISCLNode sourceNode)
            : base(semanticManager, targetOperand, sourceOperand, isLeftSpecified, isRightSpecified, targetNode, sourceNode)
        {
            this.IecFlag = iecFlag;
        }

        /// <summary>
        /// Method for doing Extended Type check
        /// Check for complex extended type is done, and if found any other complex type checker
        /// comparison TC is called and result is returned
        /// </summary>
        /// <param name="message">IPLLMessage that stores any warnings/error created corresponding to the Extended Type</param>
        /// <returns>bool</returns>
        public override bool ExtendedTypeCheck(out IPLLMessage message)
        {
            bool extendedResult = true;
            message = null;

            // Below V2 nothing is checked, so the result stays true and message stays null.
            if (this.SemanticManagerInstance.ParserOptions.CurrentESLanguageLevel >= ESLanguageLevel.V2)
            {
                // An untyped constant on either side skips every later check.
                if (this.UNSpecifiedConstants())
                {
                    return true;
                }

                // Passes only when an operand is void, Type or ANY and an operand is an
                // unspecified constant; otherwise the checks go on.
                if (this.VoidAndTypeSemantics())
                {
                    return true;
                }

                // Both orders are tried, so DB_ANY compared with INT and INT compared with DB_ANY
                // are treated alike; with target DB_ANY and source INT, the first call already
                // returns true.
                if (this.CheckDBAnyComparision(this.TargetExtendedType, this.SourceExtendedType) ||
                    this.CheckDBAnyComparision(this.SourceExtendedType, this.TargetExtendedType))
                {
                    return true;
                }

                // Only this path can set a non-null message, because every early return leaves it
                // null.
                extendedResult = base.ExtendedTypeCheck(out message);
            }

            return extendedResult;
        }

        /// <summary>
        /// True only when leftType is DB_ANY and rightType's class is in the listed set; DB_ANY
        /// against DB_ANY, or against any unlisted type, gives false.
        /// </summary>
        private bool CheckDBAnyComparision(ISplType leftType, ISplType rightType)
        {
            if (TypeClass.DB_ANY == leftType.TypeClass)
            {
                switch (rightType.TypeClass)
                {
                    case TypeClass.BOOL:
                    case TypeClass.DATE_AND_TIME:
                    case TypeClass.DINT:
                    case TypeClass.DWORD:

                    case TypeClass.INT:
                    case TypeClass.REAL:
                    case TypeClass.SINT:
                    case TypeClass.TIME:
                    case TypeClass.TIME_OF_DAY:
                    case TypeClass.WORD:
                    case TypeClass.CHAR:
                    case TypeClass.WCHAR:
                    case TypeClass.LREAL:
                    case TypeClass.POINTER:
                    case TypeClass.USINT:
                    case TypeClass.UINT:
                    case TypeClass.UDINT:
                        {
                            return true;
                        }
                }
            }

            return false;
        }
    }
}
