/*
 * Semantic check for an absolute-address identifier in an expression. It needs the identifier to
 * sit under an expression node, resolves the symbol and reports any message stored on the symbol's
 * basic info. It rejects an undefined translated type with error 1034. Otherwise it gives the
 * parent expression the translated type and marks it as a specified constant.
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
    /// This class corresponds to new grammar design for calling absolute variable 
    /// </summary>
    internal sealed class VariableAbs : VariableBase
    {       
         private char[] m_TrimChars = new char[] { '%', 'I', 'i', 'E', 'e', 'Q', 'q', 'A', 'a', 'M', 'm', 'P', 'p', 'X', 'x', 'B', 'b', 'W', 'w', 'D', 'd', 'L', 'l' };
        private const ulong m_MaxAddress = 65535;

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            var visitedNode = visitableNode as ISCLNode;
            var exprNode = visitableNode as ISCLIdent;
            ISCLExpression parent = null;
            // A visited node that is not an identifier, or an identifier whose parent is not an
            // expression, is both reported with the system-bug code.
            if (null == exprNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SysBugErrorCode, visitedNode);
                return false;
            }
            else
            {
                parent = (((ISCLNode)exprNode).Parent as ISCLExpression);

                if (null == parent)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SysBugErrorCode, visitedNode);
                    return false;
                }
            }

            ISymbol symbol = null;
            // When the symbol lookup fails, the method returns false without reporting anything
            // more here.
            if (!TryGetSymbol(semanticManager, exprNode, out symbol))
            {
                return false;
            }

            // A message attached to the symbol is reported but does not stop processing, so the
            // type checks below still run. The null-conditional covers a missing BasicInfo.
            if (null != symbol.BasicInfo?.Message)
            {
                semanticManager.ErrorHandler.ReportSemanticError(symbol.BasicInfo.Message.MessageId, exprNode); 
            }

            ISplType type = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);

            // An undefined translated type is the only type this method rejects.
            if (UtilityClass.GetInstance.IsUndefType(type))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SclSem1034, exprNode);
                return false;
            }

            // Written only on success, so a failed check leaves the parent's type untouched.
            parent.SplType = type;
            parent.IsSpecifiedConst = true;
            return true;
        }
    }
}
