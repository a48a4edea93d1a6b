using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;


using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Dispatches LIMIT, MUX, SEL, MAX, MIN and DEMUX to their own checks; any other name passes
    /// with success and without a return type being set.
    /// </summary>
    internal sealed class StandardSelectionFunctionCall : StandardFunctionCall
    {        
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            bool isSemanticSuccess = true;
            ISCLIdent subNode = visitableNode as ISCLIdent;
            ISymbol subNodeSymbol = null;
            //Ident will be checked in GetIdentInfo. Hence error handling for Ident check is not required here
            if (false == GetIdentInfoOfStdSubNode(semanticManager, subNode, ref subNodeSymbol))
            {
                return false;
            }

            // Unlike the logarithmic and trigonometric checks this reads RawName, not DisplayName;
            // the upper-casing also makes the ignore-case comparisons below redundant but
            // harmless.
            string functionName = subNodeSymbol.BasicInfo.RawName.Trim('"').ToUpper(CultureInfo.InvariantCulture);
            //Ssemantics will be performed on the basis of name – LIMIT , MULTIPLEX , SELECT
            if (String.Compare(functionName, "LIMIT", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticSuccess = DoSemanticsForLimitFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "MUX", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticSuccess = DoSemanticsForMuxFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "SEL", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticSuccess = DoSemanticsForSelFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "MAX", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticSuccess = DoSemanticsForMaxFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "MIN", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticSuccess = DoSemanticsForMinFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "DEMUX", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // DEMUX gets no count or return type check, only the check that every mandatory
                // parameter was supplied.
                isSemanticSuccess = CheckForAnyMissingMandatoryParameters(subNode, semanticManager, subNodeSymbol);
            }
            return isSemanticSuccess;
        }

        /// <summary>
        /// LIMIT has no parameter count check here and always reports success, even if setting the
        /// return type fails.
        /// </summary>
        private bool DoSemanticsForLimitFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Do not set the return type if it is to be calculated using common type mechanism
            if (false == IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
            {
                //Proceeds with all the semantics related to parameters of selection function call for LIMIT, MAX and MIN function
                ProcessParamtersOfSelectionFunctionCall(semanticManager, subNode);
            }
            return true;
        }

        /// <summary>
        /// MUX accepts 3 to 34 parameters, e.g. 2 or 35 arguments are rejected, and the return type
        /// is set only after the count passes.
        /// </summary>
        private bool DoSemanticsForMuxFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            bool isSemanticsCompleted = true;
            IList<ISCLNode> parameterList = GetParametersList(subNode);
            //Check for correct number of parameters (3 to 34)
            isSemanticsCompleted = IsNumberOfParametersWithinRange(parameterList.Count,
                                    3,
                                    34);
            if (false == isSemanticsCompleted)
            {
                // The error is attached to the call's parent node, not the identifier, so it marks
                // the whole call expression.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_1094__ERR__INVALID_PARAM_COUNT_FC, subNode.Parent as ISCLNode);
                return isSemanticsCompleted;
            }
            //Do not set the return type if it is to be calculated using common type mechanism
            if (false == IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
            {
                //Proceeds with all the semantics related to parameters of selection function call for 
                //MUX and SEL function
                ProcessParamtersOfSelectionFunctionCall(semanticManager, subNode);
            }
            return isSemanticsCompleted;
        }

        /// <summary>
        /// SEL has no parameter count check here and always reports success; the result of setting
        /// the return type is dropped.
        /// </summary>
        private bool DoSemanticsForSelFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Do not set the return type if it is to be calculated using common type mechanism
            if (false == IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
            {
                //Proceeds with all the semantics related to parameters of selection function call for 
                //MUX and SEL function
                ProcessParamtersOfSelectionFunctionCall(semanticManager, subNode);
            }
            return true;
        }

        private bool DoSemanticsForMaxFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            return DoSemanticsForMinAndMaxFunctionCalls(semanticManager, subNode);
        }

        private bool DoSemanticsForMinFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            return DoSemanticsForMinAndMaxFunctionCalls(semanticManager, subNode);
        }

        /// <summary>
        /// MAX and MIN share one check: 2 to 32 parameters, e.g. MAX(a) or 33 arguments is an
        /// error.
        /// </summary>
        private bool DoSemanticsForMinAndMaxFunctionCalls(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            bool isSemanticsCompleted = true;
            IList<ISCLNode> parameterList = GetParametersList(subNode);
            //Check for correct number of parameters (2 to 32)
            isSemanticsCompleted = IsNumberOfParametersWithinRange(parameterList.Count,
                                    2,
                                    32);
            if (false == isSemanticsCompleted)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_1094__ERR__INVALID_PARAM_COUNT_FC, subNode.Parent as ISCLNode);
                return isSemanticsCompleted;
            }
            //Do not set the return type if it is to be calculated using common type mechanism
            if (false == IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
            {
                //Proceeds with all the semantics related to parameters of selection function call for LIMIT, MAX and MIN function
                ProcessParamtersOfSelectionFunctionCall(semanticManager, subNode);
            }
            return isSemanticsCompleted;
        }

        /// <summary>
        /// Looks up the formal parameters of the symbol, records them on the call node and then
        /// checks that no mandatory one was left out.
        /// </summary>
        private bool CheckForAnyMissingMandatoryParameters(ISCLIdent subNode, ISemanticManager semanticManager, ISymbol symbol)
        {
           ISymbol[] formalParameters = null;
           int startIndexOfInPara = default(int);
           int noOfInPara = default(int);
           if (false == GetParameters(symbol, ref formalParameters, out startIndexOfInPara, out noOfInPara))
            {
                // If the formal parameters cannot be read the check fails without reporting an
                // error here.
                return false;
            }

           // This must run before the check below, which reads the parameter information stored on
           // the node.
           UpdateParameterRelatedInfo(subNode, formalParameters, startIndexOfInPara, noOfInPara);
        
           return CheckForAnyMissingMandatoryParameters(subNode, semanticManager);
        }

        private bool ProcessParamtersOfSelectionFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }
    }
}
