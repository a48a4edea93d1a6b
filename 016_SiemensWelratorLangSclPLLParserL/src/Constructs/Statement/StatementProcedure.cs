/*
 * Records the end of a procedure during a compile call. When procedures exist and a Begin node
 * precedes the last child of the node's first child, the first IdentNode after that first child's
 * first child is taken. The ProcedureList entry under that IdentNode's SymbolId is set to
 * proc_end. Outside a compile call, or when no procedure exists, nothing changes and the result is
 * true.
 */
using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Includes the procedure semantics
    /// </summary>
    internal class StatementProcedure : StatementBase
    {
        #region Metods
        
        /// <summary>
        /// Function is responsible to do the semantics checks for procedure
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="visitableNode">Current retion node</param>
        /// <returns>Returns true if semantics passes without error.. False, if semantics does not pass</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            
            bool doSemanticFlag = true;

            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            // Only a compile call tracks procedure states. Other runs succeed without looking at
            // the node.
            if (!semanticManager.ParserOptions.IsCompileCall)
            {
                return true;
            }
            else if (semanticManager.ParserOptions.ProcedureExist)
            {
                ISCLNode node = visitableNode as ISCLNode;

                if (node == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX30910_COMPILER_SEMANTIC_INTERNAL_ERROR, node);

                    return doSemanticFlag = false;
                }

                // Every link is null-checked before it is followed. A missing Begin before the
                // last child leaves ProcedureList unchanged, and the method still returns true.
                if (node.FirstChild != null && node.FirstChild.LastChild != null && node.FirstChild.LastChild.GetPrevSibOf(SCLNodeType.Begin) != null && node.FirstChild.FirstChild != null)
                {
                    ISCLNode procIdentNode = node.FirstChild.FirstChild.GetNextSibOf(SCLNodeType.IdentNode);
                    if (procIdentNode != null)
                    {
                        ISCLIdent checkingAgainForIdent = procIdentNode as ISCLIdent;

                        semanticManager.ParserOptions.ProcedureList[checkingAgainForIdent.SymbolId] = ProcedureState.proc_end;
                    }
                }
            }
            return doSemanticFlag;
        }
        #endregion Methods
    }
}
