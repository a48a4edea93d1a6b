/*
 * Validates a procedure definition node, which must be an identifier whose symbol resolves. Only
 * in a compile call with procedure tracking enabled does it enter that identifier's symbol id into
 * the shared procedure list as proc_start. ProcedureCall reads the same list and reports a call to
 * an id whose entry is still proc_start as a recursive call.
 */
using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Represents "ProcedureDefinition".
    /// </summary>
    internal class ProcedureDefinition : StatementBase
    {
        /// <summary>
        /// Performs the Semantic checks for the node type "ProcedureDefinition".
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            var node = visitableNode as ISCLNode;

            var procedureIdent = visitableNode as ISCLIdent;
            if (procedureIdent == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_SYMBOL_NOT_FOUND, node);
                return false;
            }
            ISymbol procSymbol;
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, procedureIdent, out procSymbol))
            {
                return false;
            }
            // Outside a compile call the definition is accepted without touching the procedure
            // list, so later calls are not checked against it.
            if (!semanticManager.ParserOptions.IsCompileCall)
            {
                return true;
            }
            if (semanticManager.ParserOptions.ProcedureExist)
            {
                semanticManager.ParserOptions.ProcedureList.Add(procedureIdent.SymbolId, ProcedureState.proc_start);
            }

            return true;
        }

    }
}
