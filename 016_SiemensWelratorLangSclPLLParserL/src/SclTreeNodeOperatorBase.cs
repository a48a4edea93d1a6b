/*
 * Supplies a default DoSemantics that accepts every node, plus a static helper that turns an
 * identifier node into its symbol. The helper reports problems through the semantic manager's
 * error handler: an unknown identifier, an invalid symbol's stored message, an inaccessible
 * symbol, or a variable without an init part. A valid symbol is returned as usable. An invalid one
 * is accepted only in the init-part cases.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Base class for the tree node operators. It supplies default behaviour
    /// (DoSemantics succeeds) and the shared symbol lookup.
    /// </summary>
    internal class SclTreeNodeOperatorBase : ISclTreeNodeOperator
    {

        public virtual bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return true;
        }


        /// <summary>
        /// Returns true only when the symbol may be used. When it returns false, symbol may still
        /// hold the node's symbol, so callers should check the result rather than null.
        /// </summary>
        protected static bool TryGetSymbol(ISemanticManager semanticManager, ISCLIdent node, out ISymbol symbol)
        {
            symbol = null;
            // A null node fails without reporting any error.
            if (node == null)
                return false;

            symbol = node.Symbol;
            if (symbol == null)
            {
                // A missing symbol on a _STASH node fails silently. Any other node gets an
                // unknown-identifier error.
                if (node.ClassType != SCLNodeType._STASH)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STR_UNKNOWN_IDENT, node);
                }
                return false;
            }
            else if (!symbol.BasicInfo.IsValid)
            {
                IPLLMessage errorMessage = symbol.BasicInfo.Message;
                if (errorMessage != null)
                {
                    // Inside a typed constant, the error goes on the constant node itself.
                    // Messages already on its first child, the value, are deleted first, so that
                    // the value and the constant do not both carry errors.
                    if (node.Parent != null && node.Parent.ClassType == SCLNodeType.SCLTree__TypedConstant)
                    {
                        ISCLNode constantValueNode = node.Parent.FirstChild;
                        if (constantValueNode != null && constantValueNode.HasSemanticError)
                        {
                            semanticManager.ErrorHandler.DeleteExistingMessages(constantValueNode);
                        }
                        semanticManager.ErrorHandler.ReportSemanticError(errorMessage.MessageId, node.Parent,
                            (object[])errorMessage.GetAdditionalText());
                    }
                    else
                    {
                        semanticManager.ErrorHandler.ReportErrorMessage(errorMessage, node);
                    }
                }
                else
                {
                    // Public-C2 and private symbols are never accessible here. Intern symbols are
                    // inaccessible only when their header family differs from the current block's.
                    // A missing BlockInfo counts as an empty family, so two symbols without block
                    // info count as the same family.
                    if (symbol.BasicInfo.Accessibility == Accessibility.eACCESS_PUBLIC_C2
                        || symbol.BasicInfo.Accessibility == Accessibility.eACCESS_PRIVATE
                        || (symbol.BasicInfo.Accessibility == Accessibility.eACCESS_INTERN
                            && (symbol.BlockInfo != null ? symbol.BlockInfo.HeaderFamily : string.Empty)
                               != (semanticManager.ParserOptions.SelfBlockV2.BlockInfo != null ? semanticManager.ParserOptions.SelfBlockV2.BlockInfo.HeaderFamily : string.Empty)))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.STR2_IDENT_NOT_ACCESSIBLE_C2, node);
                    }
                    else
                    {
                        // The type class is translated from the legacy ident info to decide
                        // whether the symbol names a block data type.
                        bool isBlockDataType = UtilityClass.GetInstance.IsBlockDataType(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass);
                        // A block itself (a symbol of a block data type that is not a variable
                        // parameter) is still usable. A variable has no init part, unless it is
                        // declared with AS.
                        if (!isBlockDataType || symbol.ParameterInfo?.IsVariable == true)
                        {
                            // A variable declared with AS is accepted even though its symbol is
                            // invalid.
                            if (node.ClassType == SCLNodeType.SCLTree__VariableWithAs)
                                return true;

                            ISCLNode problemNode = node;
                            // For an attributed node, the error is placed on the parent. Array,
                            // struct, UDT and SLWSTRING types get a more specific message than the
                            // generic missing-init-part one.
                            if (node.ClassType == SCLNodeType.SCLTree__Attributted)
                            {
                                problemNode = node.Parent;
                                switch (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass)
                                {
                                    case TypeClass.TYCL_ARRAY:
                                    case TypeClass.TYCL_STRUCT:
                                    case TypeClass.TYCL_UDT:
                                    case TypeClass.TYCL_SLWSTRING:
                                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SEM_VARIABLE_WITH_DATA_TYPE_WITHOUT_INIT, problemNode, problemNode.DeepText);
                                        return false;
                                }
                            }
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STR_MISSING_INITPART_IN_BLOCK_SC, problemNode, problemNode.DeepText);
                            return false;
                        }
                        return true;
                    }
                }
                // Reached after an invalid symbol's message or an accessibility error has been
                // reported. Both cases fail.
                return false;
            }

            // Only a valid symbol reaches this point.
            return true;
        }

    }
}
