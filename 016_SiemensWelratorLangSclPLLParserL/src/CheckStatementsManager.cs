/*
 * Runs a visitor pass that clears the semantic warning and error flags on SCL nodes and
 * reclassifies constant nodes. Visit hands the node to Iterrate, then resets the node's flags. For
 * a constant it asks IsTypedConstant whether a type is recognised, either from the symbol's type
 * class, from a boolean or real symbol, or from the text before '#'. Unrecognised constants and
 * unspecified reals mark their CONSTANT parent as Undef, and constants whose symbol type is
 * UNDEFINED get STRING syntax info.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using System.Globalization;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// To check SCL statements
    /// </summary>
    public sealed class CheckStatementsManager : VisitorBase
    {
        /// <summary>
        /// Supplies the type translator and the common types that the checks use.
        /// </summary>
        private ISemanticManager m_semanticManager;

        /// <summary>
        /// Ctor
        /// </summary>
        public CheckStatementsManager(ISemanticManager semanticManager)
        {
            m_semanticManager = semanticManager;
        }

        /// <summary>
        /// Visitor function that validates the Syntax Info of the previsited node.
        /// </summary>
        public override void Visit(IVisitable visitableNode)
        {
            // Iterrate is called before this node's own checks.
            Iterrate (visitableNode);

            var sclNode = visitableNode as ISCLNode;
            // Both flags are cleared on every SCL node, whatever set them.
            if (sclNode != null && sclNode.HasSemanticWarning)
                sclNode.HasSemanticWarning = false;

            if (sclNode != null && sclNode.HasSemanticError)
                sclNode.HasSemanticError = false;

            var sclConstNode = visitableNode as ISCLConst;
            if (sclConstNode != null)
            {
                // TEBase takes precedence over Text as the literal.
                string value = sclConstNode.TEBase ?? sclConstNode.Text;

                bool isRealUnSpecified;
                // A false result only changes the tree when the parent is a CONSTANT expression;
                // otherwise the node is left as it is.
                if (IsTypedConstant (m_semanticManager.LegacyIdentInfoTypeTranslator, value, sclConstNode.Symbol, out isRealUnSpecified) == false)
                {
                    var expressionNode = sclConstNode.Parent as ISCLExpression;
                    if (expressionNode != null && expressionNode.SI == SCL_SYNTAXINFOTYPE.CONSTANT)
                    {
                        sclConstNode.SI = SCL_SYNTAXINFOTYPE.UNDEFINED;
                        expressionNode.SplType = this.m_semanticManager.CommonTypes.Undef;

                        // Undef is pushed up through consecutive EXPRESSION ancestors and stops at
                        // the first ancestor that is not an ISCLExpression or has other syntax
                        // info. In Expression(EXPRESSION, Expression(EXPRESSION,
                        // Expression(CONSTANT, c))), both outer nodes become Undef.
                        ISCLNode parent = expressionNode.Parent;
                        while (parent != null)
                        {
                            var parentExpressionNode = parent as ISCLExpression;
                            if (parentExpressionNode == null || parentExpressionNode.SI != SCL_SYNTAXINFOTYPE.EXPRESSION)
                                break;

                            parentExpressionNode.SplType = this.m_semanticManager.CommonTypes.Undef;
                            parent = parent.Parent;
                        }

                        return;
                    }
                }
                else if (isRealUnSpecified)
                {
                    // An unspecified REAL or LREAL keeps its own syntax info. Only its direct
                    // CONSTANT parent becomes Undef, and nothing further up changes.
                    var expressionNode = sclConstNode.Parent as ISCLExpression;
                    if (expressionNode != null && expressionNode.SI == SCL_SYNTAXINFOTYPE.CONSTANT)
                    {
                        expressionNode.SplType = this.m_semanticManager.CommonTypes.Undef;
                        return;
                    }
                }
                else
                {
                    if (sclConstNode.Symbol != null)
                    {
                        // IsTypedConstantSymbol accepts UNDEFINED symbols, so they always reach
                        // this branch, where a CONSTANT parent makes the constant STRING.
                        if (this.m_semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(sclConstNode.Symbol).TypeClass == TypeClass.UNDEFINED)
                        {
                            var expressionNode = sclConstNode.Parent as ISCLExpression;
                            if (expressionNode != null && expressionNode.SI == SCL_SYNTAXINFOTYPE.CONSTANT)
                            {
                                sclConstNode.SI = SCL_SYNTAXINFOTYPE.STRING;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To validate the prefix constants
        /// </summary>
        /// <param name="value">Prefixed value</param>
        /// <returns>True if valid</returns>
        private bool IsTypedConstant(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator, string value, ISymbol symbol, out bool isRealUnSpecified)
        {
            isRealUnSpecified = false;
            // A recognised symbol type decides the result before the literal text is read.
            if (IsTypedConstantSymbol(legacyIdentInfoTypeTranslator, symbol))
                return true;

            // Without '#', only the symbol decides. With '#', only the text before the first '#'
            // counts, lowercased and trimmed, so "DW#16#FF" checks "dw" (true) and "16#FF" checks
            // "16" (false).
            string[] splittedString = value.Split('#');
            if(splittedString.Length == 1)
            {
                if(IsSpecifiedConstant(legacyIdentInfoTypeTranslator, symbol, ref isRealUnSpecified))
                    return true;
                return false;
            }

            return IsprefixedConstant(splittedString[0].ToLower(CultureInfo.InvariantCulture).Trim());
        }

        // "to read upto the constant type provided"
        private static bool IsprefixedConstant(string constPrefixLower)
        {
            // Only the exact names and short forms listed match; any other prefix, including a
            // numeric radix such as "16", is rejected.
            switch (constPrefixLower)
            {
                case "int":
                case "sint":
                case "dint":

                case "lint":
                case "usint":
                case "uint":
                case "udint":
                case "ulint":

                case "bool":
                case "byte":
                case "b":
                case "word":
                case "w":
                case "dword":
                case "dw":
                case "lword":
                case "lw":

                case "time":
                case "s5t":
                case "s5time":
                case "t":
                case "ltime":
                case "lt":

                case "date":
                case "d":
                case "dt":
                case "date_and_time":
                case "ldt":
                case "dtl":

                case "tod":
                case "time_of_day":
                case "ltod":
                case "ltime_of_day":

                case "real":
                case "lreal":

                case "char":
                case "c":
                case "wchar":
                case "string":
                case "wstring":

                    return true;

                default:
                    return false;
            }
        }

        private static bool IsSpecifiedConstant(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator, 
            ISymbol symbol, ref bool isRealUnSpecified)
        {
            // A null symbol, or one of any other type class, is not a specified constant.
            if (symbol != null)
            {
                var legacyIdentInfoType = legacyIdentInfoTypeTranslator.TranslateType(symbol);
                if (legacyIdentInfoType.TypeClass == TypeClass.BOOL)
                {
                    // A BOOL symbol counts only when its display name is true or false, ignoring
                    // case; any other BOOL symbol ends up false.
                    if (symbol.BasicInfo.DisplayName.Equals("true", System.StringComparison.InvariantCultureIgnoreCase) ||
                        symbol.BasicInfo.DisplayName.Equals("false", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }

                if (legacyIdentInfoType.TypeClass == TypeClass.REAL || legacyIdentInfoType.TypeClass == TypeClass.LREAL)
                {
                    // Every REAL or LREAL symbol is accepted. The out flag is raised only when
                    // constant info exists and is not marked as specified.
                    if (symbol.ConstantInfo != null && !symbol.ConstantInfo.IsSpecifiedConst)
                        isRealUnSpecified = true;

                    return true;
                }         
            }
            return false;
        }

        // to identify if the symbol is any prefixed constant.
        private static bool IsTypedConstantSymbol(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator, ISymbol symbol)
        {
            if (symbol != null)
            {
                var legacyIdentInfoType = legacyIdentInfoTypeTranslator.TranslateType(symbol);
                // These classes count as typed whatever the literal text is, UNDEFINED included.
                switch(legacyIdentInfoType.TypeClass)
                {
                    case TypeClass.UNDEFINED:
                    case TypeClass.DATE:
                    case TypeClass.DATE_AND_TIME:
                    case TypeClass.LDT:
                    case TypeClass.LTIME:
                    case TypeClass.LTIME_OF_DAY:
                    case TypeClass.LWORD:
                    case TypeClass.TIME:
                    case TypeClass.TIME_OF_DAY:
                    case TypeClass.WORD:
                        return true;

                    default:
                        // Any other class matches only when the translated type equals
                        // SclTypes.Type or SclTypes.TypeAddress.
                        if (SclTypes.Type.Equals(legacyIdentInfoType) || SclTypes.TypeAddress.Equals(legacyIdentInfoType))
                            return true;
                        break;
                }
            }
            return false;
        }
    }
}
