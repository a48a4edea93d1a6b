/*
 * Checks a call to a standard string function by branching on the resolved symbol's raw name,
 * compared without regard to case. The base class's GetIdentInfoOfStdSubNode resolves the symbol
 * first, and if that fails the method returns false at once. For FIND and LEN, the return type is
 * set through the shared StandardFunctionCallUtil singleton. CONCAT only has its argument count
 * checked. The other listed names pass with no further check, and any unlisted name makes the
 * result false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class StandardStringManipulationFunctionCall : StandardFunctionCall
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            bool isSemanticCompleted = true;
            ISCLIdent subNode = visitableNode as ISCLIdent;
            ISymbol symbol = null;
            //Ident will be checked in GetIdentInfo. Hence error handling for Ident check is not required here
            if (false == base.GetIdentInfoOfStdSubNode(semanticManager, subNode, ref symbol))
            {
                return false;
            }
            // The raw name is used as it is, with no quote trimming, so a name wrapped in double
            // quotes matches none of the branches and ends in the else branch.
            string functionName = symbol.BasicInfo.RawName;
            //ssemantics will be performed on the basis of name
            //i.e. REPLACE, FIND, DELETE, INSERT, MID, RIGHT, LEFT,
            //     CONCAT, LEN
            if (functionName.Equals("REPLACE", StringComparison.InvariantCultureIgnoreCase))
            {
                // Do nothing.
            }
            else if (functionName.Equals("FIND", StringComparison.InvariantCultureIgnoreCase))
            {
                isSemanticCompleted = DoSemanticsForFindFunctionCall(semanticManager, subNode);
            }
            else if (functionName.Equals("DELETE", StringComparison.InvariantCultureIgnoreCase))
            {
                // Do Nothing
            }
            else if (functionName.Equals("INSERT", StringComparison.InvariantCultureIgnoreCase))
            {
                // Do Nothing
            }
            else if (functionName.Equals("MID", StringComparison.InvariantCultureIgnoreCase))
            {
                // Do Nothing
            }
            else if (functionName.Equals("RIGHT", StringComparison.InvariantCultureIgnoreCase))
            {
                // Do Nothing
            }
            else if (functionName.Equals("LEFT", StringComparison.InvariantCultureIgnoreCase))
            {
                // Do Nothing
            }
            else if (functionName.Equals("CONCAT", StringComparison.InvariantCultureIgnoreCase))
            {
                isSemanticCompleted = DoSemanticsForConcatFunctionCall(semanticManager, subNode);
            }
            else if (functionName.Equals("LEN", StringComparison.InvariantCultureIgnoreCase))
            {
                isSemanticCompleted = DoSemanticsForLenFunctionCall(semanticManager, subNode);
            }
            else
            {
                // An unlisted name fails here without any error being reported by this method.
                isSemanticCompleted = false;
            }

            return isSemanticCompleted;
        }

        /// <summary>
        /// Whatever SetReturnType reports becomes the result, so a failure there makes DoSemantics
        /// return false for FIND.
        /// </summary>
        private bool DoSemanticsForFindFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Set return type for find function call
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }

        /// <summary>
        /// For CONCAT, only the number of arguments is validated here, and no return type is set.
        /// </summary>
        private bool DoSemanticsForConcatFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            IList<ISCLNode> parameterList = GetParametersList(subNode);
            //Check for correct number of parameters (2 to 32)
            if (false == IsNumberOfParametersWithinRange(parameterList.Count,
                            2,
                            32))
            {
                // The count error is attached to the parent of the ident node, not to the ident,
                // and the argument nodes themselves are not examined.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_1094__ERR__INVALID_PARAM_COUNT_FC, subNode.Parent as ISCLNode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// As with FIND, the outcome of SetReturnType decides whether the LEN call passes.
        /// </summary>
        private bool DoSemanticsForLenFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Set return type for len function call
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }
    }
}
