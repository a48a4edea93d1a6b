using System;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Implements the semantics for Statements
    /// </summary>
    public sealed class Statements
    {
        #region Methods

        /// <summary>
        /// Func is responsible to check sematics for Statements
        /// </summary>
        /// <param name="semanticManager">Interface which gives access for ErrorHandling and SymbolHandling methods</param>
        /// <param name="visitableNode">Current node(Statements)</param>
        /// <returns>Returns true if semantics passes without errors.. False, if  semantics fail</returns>
        public bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            ISCLNode node = visitableNode as ISCLNode;

            // Pairing is checked here only; IsValidPragmaAndLabelDefinitonInStatements also checks
            // a trailing label.
            return StatementUtil.GetInstance.IsValidPragmaDefinitonInStatements(semanticManager, node);
        }

        #endregion

    }
}
