using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Represents "ProcedureCall".
    /// </summary>
    internal class ProcedureCall : StatementBase
    {
        /// <summary>
        /// Performs the Semantic checks for  the node type "ProcedureCall".
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }
            // A visitable node that is not an ISCLNode becomes null here and is passed on as the
            // error location.
            var node = visitableNode as ISCLNode;

            var firstChild = visitableNode as ISCLIdent;
            if (firstChild == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_SYMBOL_NOT_FOUND, node);
                return false;
            }
            ISymbol symbol = null;
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, firstChild, out symbol))
            {
                return false;
            }
            //Special Semantic checks for Procedure (FC,FB) calls or SCL-Statement parser start in GUI.
            if (!semanticManager.ParserOptions.IsCompileCall)
            {
                return true;
            }

            //these checks should not be done if parser is called from GUI_saving expression or  from GUI statementparser start .
            //Hence this check.
            if (!semanticManager.ParserOptions.ProcedureExist)
            {
                return true;
            }

            // Only procedures already recorded by a definition are callable; any other identifier
            // is reported as neither FB nor FC.
            if (!semanticManager.ParserOptions.ProcedureList.ContainsKey(firstChild.SymbolId))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_IS_NOT_A_FB_NOR_FC, firstChild, firstChild.DeepText);
                return false;
            }

            // The entry is known to exist at this point, so this lookup only fetches the state and
            // its false branch does not run.
            ProcedureState procedureState;
            if (!semanticManager.ParserOptions.ProcedureList.TryGetValue(firstChild.SymbolId, out procedureState))
            {
                return true;
            }

            // A callee still in proc_start is the procedure whose definition is being checked, so
            // calling it is rejected as recursive; any other state is accepted.
            if (procedureState != ProcedureState.proc_start)
            {
                return true;
            }
            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_PROCEDURE_RECURSIVE_CALL, firstChild, firstChild.DeepText);
            return false;
        }

    }
}
