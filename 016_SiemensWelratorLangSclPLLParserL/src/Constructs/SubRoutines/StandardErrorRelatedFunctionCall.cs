using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Class used for semantic analysis of standard error 
    /// related function
    /// </summary>
    internal class StandardErrorRelatedFunctionCall : StandardFunctionCall
    {
        /// <summary>
        /// Performs the semantic analysis of a standard error related function call
        /// </summary>
        /// <param name="semanticManager">An instance of ISemanticManager interface</param>
        /// <param name="visitableNode">A visitable tree node</param>
        /// <returns>A logical value of true or false</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }
            ISCLIdent sclStdSubNode = visitableNode as ISCLIdent;
            ISymbol stdSubNodeIdentInfo = null;
            if (!GetIdentInfoOfStdSubNode(semanticManager, sclStdSubNode, ref stdSubNodeIdentInfo))
            {
                return false;
            }

            // Only GET_ERR_ID needs work here; every other error-related function is accepted once
            // its symbol resolves.
            if (string.Compare(((ISCLNode)sclStdSubNode).Text, "GET_ERR_ID", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // When the symbol has no constant info, or it is not a specified constant, the
                // wide-string form is expected.
                bool isWideStringFormularExpected = !(stdSubNodeIdentInfo.ConstantInfo?.IsSpecifiedConst ?? false);
                SetReturnTypeForParentExpressionNodeOfBuiltInFunctionCall(sclStdSubNode,
                    semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(stdSubNodeIdentInfo), isWideStringFormularExpected, true);
            }
            return true;
        }
    }
}
