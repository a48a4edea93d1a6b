using System;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// this class is inherited from AbstractFunctionBlockCall, implement the visitable and Dosemantics.
    /// </summary>
    sealed internal class LocalInstanceFunctionBlockCall : FunctionBlockCall
    {
        /// <summary>
        /// implements IVisitable's DoSemantics.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Checking this node is done by the overload that takes the instance ident, so this
            // visit always succeeds.
            return true;
        }

        /// <summary>
        /// loads the instance name.
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="semanticManager"></param>
        protected override bool ProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            // Returns false when the call has a CALLERNAME sibling, that is, when a local instance
            // call is not empty.
            bool bRetVal = true;

            //We should check whether Local Instance call is Empty Call or not, because for shared instance we can have empty call
            if (TreeTraveller.GetInstance.GetNextSiblingOf(subNode.Parent.FirstChild, SCLNodeType.CALLERNAME) != null)
                return bRetVal = false;
            return bRetVal;
        }

        /// <summary>
        /// Overload called directly with the instance ident; subNode.Symbol must not be null.
        /// </summary>
        public bool DoSemantics(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            bool bRetVal = true;

            //1st should check whether instance can be created based on its section type
            Section section = subNode.Symbol.BasicInfo.Section;

            ISplType instanceOfIdentInfo = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(subNode.Symbol);
            ISymbol selfBlock = semanticManager.ParserOptions.SelfBlockV2;
            // The shared and local instance checks run first; they report their own errors, so no
            // second one is raised here.
            if (!DoSemanticsForSharedAndLocalInstanceFunctionCallBlock(semanticManager, subNode))
            {
                return false;
            }
            ISplType subNodeType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(subNode.Symbol);
            // Rejected: an FB instance in the input section when the current CPU value is 0, or an
            // array or struct in an FC's input or output section.
            if ((section == Section.A_INPUTSECT && (subNodeType.TypeClass == TypeClass.Instance) && (int)semanticManager.ParserOptions.CurrentCpu == 0) ||
            (selfBlock != null && (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(selfBlock)).TypeClass == TypeClass.Function
            && (section == Section.A_INPUTSECT || section == Section.C_OUTPUTSECT) && (instanceOfIdentInfo.TypeClass == TypeClass.Array ||
            instanceOfIdentInfo.TypeClass == TypeClass.Struct)))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_FB_INST_NOT_ALLOW_INPUT_SEC, subNode.Parent, subNode.Parent.DeepText);
                return false;
            }
            return bRetVal;
        }

    }
}
