using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Implemets semantics for Pragma
    /// </summary>
    internal class StatementPragma : StatementBase
    {
        #region Methods

        /// <summary>
        /// Function is responsible to do semantic checks in the pragma node
        /// </summary>
        /// <param name="semanticManager">Contains data which is required for the semantic checks</param>
        /// <param name="visitableNode">Current node (Statements)</param>
        /// <returns>Returns true if semantics passes without errors.. False, if semantics fail</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool doSemanticFlag = true;

            ISCLNode node = visitableNode as ISCLNode;
            ISCLNode curNode = node.FirstChild;

            //// Check if there is a newline in pragma 
            while (curNode != null)
            {
                if (TreeTraveller.GetInstance.IsNewLineNode(curNode))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX20067_COMPILER_SEMANTIC_WARNING_NEWLINE_IN_PRAGMA, curNode, curNode.DeepText);
                    doSemanticFlag = false;
                    break;
                }

                curNode = curNode.NextSib;
            }

            return doSemanticFlag;
        }
        #endregion Methods
    }
}
