using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Represents Statements and includes semantics check for "Statements"
    /// </summary>
    internal class StatementRegion : StatementBase
    {
        #region Methods

        /// <summary>
        /// Function is responsible to do the semantics checks for node Statements
        /// </summary>
        /// <param name="semanticManager">Contains data which is required for the semantic</param>
        /// <param name="visitableNode">Current node(Statements)</param>
        /// <returns>Returns true if semantics passes without errors.. False, if semantics fail</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool doSemanticFlag = true;

            //// Region Begin
            ISCLNode regionNode = visitableNode as ISCLNode;
            // Assumes a child node; regionChild.LastChild is read before the null test below, so
            // that test never guards it.
            ISCLNode regionChild = regionNode.FirstChild;
            ISCLNode regionend = TreeTraveller.GetInstance.GetPreviousSiblingOf(regionChild.LastChild, SCLNodeType.REGION_END);

            // Checked only for a REGION_START child followed by a REGION_END; anything else
            // passes.
            if (regionChild != null && regionChild.ClassType == SCLNodeType.REGION_START && regionend != null)
            {
                doSemanticFlag = FindWhetherTheLineDoesnotHaveExtraNode(regionNode);
                if (!doSemanticFlag)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX20066_COMPILER_SEMANTIC_WARNING_CONTENT_NOT_ALLOWED_IN_SAME_LINE, regionNode);
                }

                // This overwrites the result of the start check, so the method returns only the
                // end marker's result, though both warnings can still be reported.
                doSemanticFlag = FindWhetherTheLineDoesnotHaveExtraNode(regionend);
                if (!doSemanticFlag)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX20066_COMPILER_SEMANTIC_WARNING_CONTENT_NOT_ALLOWED_IN_SAME_LINE, regionend);
                }
            }

            return doSemanticFlag;
        }


        /// <summary>
        /// Checks if thee line does not have node blankline or newline
        /// </summary>
        /// <param name="node"> current node</param>
        /// <returns>True or False</returns>
        private bool FindWhetherTheLineDoesnotHaveExtraNode(ISCLNode node)
        {
            //// To check whether the line does not have node blankline or newline.
            //// if yes, we should not allow this to be compiled.

            ISCLNode regionPrevSib = node.PrevSib;
            return this.TraverseTheTreeAndCheckBLandNL(regionPrevSib);
        }

        /// <summary>
        /// Checks if thee line does not have node blankline or newline
        /// </summary>
        /// <param name="node"> current node </param>
        /// <returns> True or False</returns>
        private bool TraverseTheTreeAndCheckBLandNL(ISCLNode node)
        {
            // Steps back over blanks; a newline, text ending in "\n" or a comment before the
            // marker means the marker begins its own line.
            while (node != null)
            {
                if (node.ClassType == SCLNodeType.BlankNode)
                {
                    node = node.PrevSib;
                }
                else
                {
                    if (node.ClassType == SCLNodeType.NewLineNode || node.DeepText.EndsWith("\n"))
                    {
                        return true;
                    }
                    else if (node.ClassType == SCLNodeType.CALLING_COMMENT)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Reaching the first sibling counts as the start of a line.
            return true;
        }
        #endregion Methods
    }
}
