/*
 * Semantic check for a data-block variable identifier. It resolves the symbol and runs the
 * load-memory check unless the node already carries a semantic warning. It then requires the type,
 * or the element type for arrays, to be DBAny, DBVariant or Variant, and reports error 0054
 * otherwise. On success it types the parent expression. It rejects, with error 0136, a self-block
 * parameter whose parent expression sits under square or round brackets.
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
    /// <summary>
    /// This class corresponds to new grammar design for calling DB variable 
    /// </summary>
    internal sealed class VariableDB : VariableBase
    {
        #region SclTreeNodeOperatorBase Members

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            var isSemanticSuccess = true;
            ISCLExpression parentNode = null;
            var sclNode = visitableNode as ISCLNode;
            var varDbNode = visitableNode as ISCLIdent;

            if (null == varDbNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SysBugErrorCode, sclNode);
                // A non-identifier node, or an identifier whose parent is not an expression, is
                // reported with the system-bug code.
                return isSemanticSuccess = false;
            }

            parentNode = (((ISCLNode)varDbNode).Parent as ISCLExpression);

            if (null == parentNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SysBugErrorCode, sclNode);
                return isSemanticSuccess = false;
            }

            ISymbol symbol = null;
            if (!TryGetSymbol(semanticManager, varDbNode, out symbol))
            {
                return false;
            }

            // if it has a warning make no check
            if(!((ISCLNode)varDbNode).HasSemanticWarning)
            {
                semanticManager.IdentCacheChecker.DBOnlyStoreinLoadMemoryCheck(varDbNode);
            }
            
            // The translated type kept for the parent. DoSemanticsForDBAny translates the symbol
            // again for its own check, so the parent keeps the full array type even when only the
            // element type was checked.
            ISplType type = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
            DoSemanticsForDBAny(semanticManager, symbol, varDbNode, ref isSemanticSuccess);
            // On a type failure the parent expression gets no type and no constant flag.
            if (isSemanticSuccess == false)
            {
                return isSemanticSuccess;
            }

            parentNode.SplType = type;
            parentNode.IsSpecifiedConst = true;

            if (symbol != null)
            {
                var parent = ((ISCLNode)parentNode).Parent as ISCLExpression;
                // Runs after the parent was typed, so a 0136 failure returns false with the type
                // already set. Both conditions must hold: the symbol is one of the block's own
                // parameters, and the parent expression has a parent expression.
                if (UtilityClass.GetInstance.IsIdentSelfBlockParamter(semanticManager, symbol) && parent != null)
                {
                    if (parent.SI==SCL_SYNTAXINFOTYPE.OPEN_SQUARE_BRACKETS  || parent.SI==SCL_SYNTAXINFOTYPE.OPEN_CURVED_BRACKETS)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SclSem0136, parentNode);
                        return false;
                    }
                }
            }

            return isSemanticSuccess;
        }

        private void DoSemanticsForDBAny(ISemanticManager semanticManager, ISymbol symbol, ISCLIdent varDbNode, ref bool isSemanticSuccess)
        {
            ISplType type = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
            // For arrays the element type decides. Example: an array of DB_ANY passes, while an
            // array of Int gives error 0054.
            if (type.TypeClass == TypeClass.Array)
            {
                type = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(symbol);
            }

            // Only these three type classes are accepted; any other reports 0054 on the identifier
            // and clears the success flag.
            if (type.TypeClass != TypeClass.DBAny &&
                type.TypeClass != TypeClass.DBVariant &&
                type.TypeClass != TypeClass.Variant)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SclSem0054, varDbNode);
                isSemanticSuccess = false;
            }
        }
        #endregion
    }
}
