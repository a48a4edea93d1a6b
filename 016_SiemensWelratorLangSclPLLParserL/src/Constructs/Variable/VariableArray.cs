/*
 * Semantic check for an array variable access. It types the enclosing expression from the
 * identifier's symbol and marks it as a specified constant. If that expression sits under an
 * IDENT_EXPR, the symbol is resolved again from the outer identifier before the array-validity
 * check, which reports error 1012 on failure. For compile calls whose block language equals the
 * IgnoreOn option, it also walks the index expressions and warns when one reads an uninitialized
 * output.
 */
#region Using Directives
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;



using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;


#endregion

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable
{
    internal class VariableArray : VariableBase
    {
        #region SclTreeNodeOperatorBase Members
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            var sclNode = visitableNode as ISCLNode;
            var identNode = visitableNode as ISCLIdent;
            ISCLExpression enclosingNode = null;
            var isSemanticSuccess = true;

            if (null == identNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SysBugErrorCode, sclNode);
                return isSemanticSuccess = false;
            }

            enclosingNode = (((ISCLNode)identNode).Parent as ISCLExpression);

            if (null == enclosingNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SysBugErrorCode, sclNode);
                return isSemanticSuccess = false;
            }


            ISymbol symbol = null;
            if (!TryGetSymbol(semanticManager, identNode, out symbol))
            {
                return false;
            }

            // Typed from the first symbol, before any re-resolution below, so the type stays that
            // of the visited identifier.
            enclosingNode.SplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
            enclosingNode.IsSpecifiedConst = true;


            var parent = ((ISCLNode)enclosingNode).Parent as ISCLExpression;

            // Under an IDENT_EXPR parent, the identifier found from that parent replaces both
            // symbol and identNode. The validity check and any 1012 error then refer to it.
            if (parent != null && parent.SI==SCL_SYNTAXINFOTYPE.IDENT_EXPR)
            {
                identNode = (ISCLIdent)TreeTraveller.GetInstance.GetIdentNode(parent, semanticManager.LegacyIdentInfoTypeTranslator);
                if (!TryGetSymbol(semanticManager, identNode, out symbol))
                {
                    return false;
                }
            }

            if (!UtilityClass.GetInstance.IsValidArrayVariable(symbol))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SclSem1012, identNode);
                return isSemanticSuccess = false;
            }

            // Both conditions must hold; otherwise the index walk is skipped and only the checks
            // above apply.
            if (semanticManager.ParserOptions.IsCompileCall && 
                semanticManager.ParserOptions.BlockLanguage == semanticManager.ParserOptions.IgnoreOn)
            {
                DoOutputInitializationChecksForArrayIndex(semanticManager, enclosingNode);
            }

            return isSemanticSuccess;
        }

        /// <summary>
        /// Walks the siblings after the array's identifier. It first finds the next Ident sibling
        /// of the enclosing expression. It then moves on to each following Expression sibling,
        /// treating each one as an index expression. The loop ends when no further Expression
        /// sibling exists.
        /// </summary>
        private void DoOutputInitializationChecksForArrayIndex(ISemanticManager semanticManager, ISCLExpression parent)
        {
            ISCLNode nextIndexExpressionNode = null;
            nextIndexExpressionNode = ((ISCLNode)parent).GetNextSibOf(SCLNodeType.Ident);

            if (nextIndexExpressionNode != null)
            {
                while ((nextIndexExpressionNode = nextIndexExpressionNode.NextSib.
                                                       GetNextSibOf(SCLNodeType.Expression)) != null)
                {
                    if (nextIndexExpressionNode.FirstChild != null)
                    {
                        // The index symbol comes from the index expression's first child. When
                        // that child has none, for example a nested struct or array access, the
                        // identifier is found through the nested-expression helper.
                        ISymbol arrayIndexSymbol = nextIndexExpressionNode.FirstChild.Symbol;
                        ISCLExpression indexExpression = nextIndexExpressionNode as ISCLExpression; ;
                        if (arrayIndexSymbol == null)
                        {
                            ISCLNode identNode = nextIndexExpressionNode;
                            var status = UtilityClass.GetInstance.GetPrimdExpressionForNestedStructOrArray(indexExpression, out identNode);
                             OutputInitializationChecks(ref arrayIndexSymbol, ref identNode, status, semanticManager.LegacyIdentInfoTypeTranslator);
                        }

                        // A warning is checked only when some symbol was found. Index expressions
                        // with no resolvable identifier are skipped without any error.
                        if (arrayIndexSymbol != null)
                        {
                            semanticManager.OutputInitializationStateChecker.CheckAndWarnForUnInitializedOutputVariable(indexExpression, arrayIndexSymbol);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes arrayIndexSymbol only when the helper succeeded and gave a node, and the
        /// identifier lookup found something. Otherwise the symbol stays null, so the caller skips
        /// the warning.
        /// </summary>
        private void OutputInitializationChecks(ref ISymbol arrayIndexSymbol, ref ISCLNode varNode, bool status, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (status && varNode != null)
            {
                varNode = TreeTraveller.GetInstance.GetIdentNode(varNode, legacyIdentInfoTypeTranslator);
                if (varNode != null)
                {
                    arrayIndexSymbol = varNode.Symbol;
                }
            }
        }
        #endregion
    }
}
