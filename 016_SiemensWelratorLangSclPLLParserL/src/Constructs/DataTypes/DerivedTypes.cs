/*
 * Base check for derived types such as arrays and structures: it fails only when the right side is
 * a call whose symbol did not resolve. It reports nothing itself, so subclasses must call
 * ReportError.
 */
using System.CodeDom.Compiler;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;

using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class DerivedTypes : BaseTypes
    {
        public override bool IsValid()
        {
            //DEF00669888: Display a static semantic fault if a symbol is unresolved.
            if (this.RightExpression.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_PRIMARY_CALL
                                && RightSymbol == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Gives the struct comparison to CompareStructs, passing both symbols and the semantic
        /// manager; no error is reported here.
        /// </summary>
        protected bool StructUDTSemantics()
        {
            return ExpressionPrimaryUtil.GetInstance.CompareStructs(LeftSymbol, RightSymbol, this.SemanticManager);
        }
    }
}
