using System;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.Compatibility;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using ISCLNode = Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    // This class is used to do semantic analysis of shared instance FB Call statements.

    // Inherits from : FunctionBlockCall

    internal sealed class SharedInstanceFunctionBlockCall : FunctionBlockCall
    {
        /// <summary>
        /// Checks that the sub node of a shared instance call refers to a valid FB or SFB instance.
        /// </summary>
        /// <param name="subNode">SubNode of type IIdentity is expected here</param>
        /// <returns>Whether the operation successes or failes.</returns>
        protected override bool ProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            bool isProcessed = true;
            // A call whose first child is an error node is skipped without reporting a second
            // error.
            if (TreeTraveller.GetInstance.IsErrorNode(subNode.Parent.FirstChild))
            {
                return isProcessed = false;
            }
            ISymbol subSymbolInfo = null;
            subSymbolInfo = subNode.Symbol;
          
            ISymbol fbSymbolInfo = subNode.Symbol;
            // Symbols of these two kinds count as compilable; any other symbol kind skips the
            // existence checks below.
            bool isNonCompilableIdenInfo = (subSymbolInfo is IdentInfoSymbol || subSymbolInfo is IdentInfoFromIecplType) ? false : true;
            
            ISplType fbType= semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(fbSymbolInfo);
            // IEC types need no checks here; all other types must resolve to an FB or SFB type
            // symbol.
            if (!UtilityClass.GetInstance.IsIecType(fbType))
            {
                ISymbol typeSymInfo = SymbolHelper.GetTypeSymbol(subSymbolInfo);

                // Any failing condition reports SCLP_SEM_700: missing symbol, missing or invalid
                // block, no type symbol, or a type that is neither IEC_FB nor IEC_SFB.
                if ((subSymbolInfo == null)
                    || (!isNonCompilableIdenInfo && fbSymbolInfo == null)
                    || (!isNonCompilableIdenInfo && !fbSymbolInfo.BasicInfo.IsExisting)
                    || (!subSymbolInfo.BasicInfo.IsValid)
                    || (typeSymInfo == null)
                    || (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(typeSymInfo).TypeClass != TypeClass.IEC_FB &&
                        semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(typeSymInfo).TypeClass != TypeClass.IEC_SFB)
                    )
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLP_SEM_700, subNode);
                    return isProcessed = false;
                }
            }

            return isProcessed;
        }

        /// <summary>
        /// Checks whether the FB call is recursive or not
        /// </summary>
        /// <param name="selfBlockSymbol">SelfBlock symbol</param>
        /// <returns>Returns true if the FB call to be done is a recursive call</returns>
        private bool IsRecursiveInstanceCall(ISymbol selfBlockSymbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            bool isRecursive = false;

            ISymbol typeSymInfo = SymbolHelper.GetTypeSymbol(SubNodeSymbol);

            if (typeSymInfo == null)
            {
                return isRecursive;
            }

            // The call counts as recursive only when name, type class and block number all match.
            // Names are compared without surrounding quotes and ignoring case, so "FB1" matches
            // fb1.
            if (string.Compare(selfBlockSymbol.BasicInfo.DisplayName.Trim('"'), typeSymInfo.BasicInfo.DisplayName.Trim('"'), StringComparison.InvariantCultureIgnoreCase) == 0
                && legacyIdentInfoTypeTranslator.TranslateElementType(typeSymInfo).TypeClass == legacyIdentInfoTypeTranslator.TranslateElementType(selfBlockSymbol).TypeClass
                && (typeSymInfo.BlockInfo.BlockNumber == selfBlockSymbol.BlockInfo.BlockNumber))
            {
                isRecursive = true;
            }

            return isRecursive;
        }       

        /// <summary>
        /// Method Name:  DoSemantics
        /// Summary:     Reports recursive instance calls on classic CPUs
        ///              and runs the checks for shared and local instance calls.
        /// </summary>
        /// <param name="semanticManager">Semantic manager of the current block</param>
        /// <param name="subNode">Identifier node of the call</param>
        /// <returns> boolean</returns>
        public bool DoSemantics(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            // Recursive instance calls are reported only on classic CPUs; other CPUs go straight
            // on to the shared and local instance checks.
            if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu) && IsRecursiveInstanceCall(semanticManager.IdentCacheChecker.GetSelfBlock,semanticManager.LegacyIdentInfoTypeTranslator))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLP_SEM_728, subNode);
                return false;
            }
            if (!DoSemanticsForSharedAndLocalInstanceFunctionCallBlock(semanticManager, subNode))
            {
                return false;
            }
            return true;
        }
    }
}
