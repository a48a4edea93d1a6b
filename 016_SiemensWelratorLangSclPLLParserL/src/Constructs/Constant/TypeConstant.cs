/*
 * Checks a type-constant leaf: it must be an ISCLNode under a Constant expression. It then sets
 * that parent's type to SclTypes.Type and marks the parent as a specified constant. When the node
 * or its parent does not fit, STRUCTURAL_ERROR is reported and false is returned.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;

using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

using IVisitable = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.IVisitable;
using MessageId = Siemens.Welrator.PlcLanguages.SclPLL.MessageId;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    /// <internalonly/>
    class TypeConstant : ConstantElementaryBase
    {
        /// <param name="semanticManager">Instance of semantic Manager</param>
        /// <exception>Throws ArgumentNullException when semanticManager is null</exception>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // A missing manager throws, because without it no error can be reported.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }
            var constNode = visitableNode as ISCLNode;
            ISCLExpression parent = null;
            if (constNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;
            }

            // The parent expression is what receives the type, so a parent that is not an
            // ISCLExpression is rejected.
            parent = constNode.Parent as ISCLExpression;
            if (parent == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;
            }

            // Only a parent of syntax kind Constant is accepted here.
            if (parent.SI != SCL_SYNTAXINFOTYPE.Constant)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;
            }
            //taking datatypeseen as SclType by default and if later it is decided that constant
            //is of structured type then updating the type
            parent.SplType = SclTypes.Type;
            // The parent is flagged as a specified constant unconditionally, and the check
            // succeeds once the parent has been updated.
            parent.IsSpecifiedConst = true;
            return true;            
        }
    }
}
