using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Do Semantic Check for Input Param Assignment
    /// </summary>	
    internal class InputParamAssignment : ParamAssignment
    {
        /// <summary>
        /// Implements the IVisitable interface Do method.
        /// Manages all the Semantics for Input parameter assignment
        /// </summary>
        /// <param name="visitableNode">Node being visited</param>
        /// <param name="semanticManager">Object that manages all the Semantics.</param>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            #region parameter checking
            // The argument check comes first because every error path below reports through this
            // manager.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }
            // Only used as the location for fatal-error reports; it may be null if the node is not
            // an ISCLNode.
            ISCLNode inputAssignmentNode = visitableNode as ISCLNode;
            #endregion

            // Current node is of type IN_PA. As there is no visiting for this node, holding this
            // node in this way is safe.
            ISCLBaseNode inputParamAssignNode = visitableNode as ISCLBaseNode;
            if (inputParamAssignNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_FATAL_ERROR, inputAssignmentNode);
                return false;
            }

            // The callee ident info is stored on the instance and read by the shared base checks,
            // so it must be set before any of them run.
            SetCalleeIdentInfo(GetCalleeIdentInfo(inputParamAssignNode, semanticManager), semanticManager.LegacyIdentInfoTypeTranslator);

            // We can't check any further. Major errors have been diagnosed already with the FB.
            if (null == GetCalleeIdentInfo())
            {
                // Returns without clearing the callee ident info, which is already null on this
                // path.
                return false;
            }

            // Get the first formal parameter of the FB - we do not handle formal parameter names
            // yet.
            ISCLSymPa formalParameterName = TreeTraveller.GetInstance.GetNextSiblingOf(inputParamAssignNode.FirstChild,
                SCLNodeType.PARAMETER_BASE) as ISCLSymPa;
            // A parameter assignment without a formal parameter node is a malformed tree, so it is
            // reported as fatal.
            if (formalParameterName == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_FATAL_ERROR, inputAssignmentNode);
                return false;
            }

            // Find Actual parameter
            ISCLExpression actParam = TreeTraveller.GetInstance.GetNextSiblingOf(inputParamAssignNode.FirstChild,
                SCLNodeType.EXPRESSION) as ISCLExpression;
            // No error is reported for a missing actual parameter; the method only returns false.
            if (actParam == null)
            {
                return false;
            }

            #region Check "/"
            // An OP_PARA node in an input assignment means the output operator was used where only
            // ":=" is allowed.
            ISCLNode formalOpParaNode = TreeTraveller.GetInstance.GetNextSiblingOf(inputParamAssignNode.FirstChild,
                SCLNodeType.OP_PARA);
            if (formalOpParaNode != null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_SAME_TYPE,
                    formalOpParaNode);
                return false;
            }
            #endregion
            ISCLNode comparisonNode = TreeTraveller.GetInstance.GetNextSiblingOf(inputParamAssignNode.FirstChild,
                SCLNodeType.COMPARISON);
            // A visible formal parameter must be bound with a comparison-typed assignment node;
            // the error is located at formalOpParaNode, which is null on this path.
            if (comparisonNode == null && formalParameterName.Visible)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_SAME_TYPE, formalOpParaNode);
                return false;
            }

            // Get the right symbol - the type of the node we're after here.
            ISymbol widenedFormalParameterSymbol;
            // TryGetSymbol reports its own diagnostics, so failure only returns here.
            if (!TryGetSymbol(semanticManager, formalParameterName, out widenedFormalParameterSymbol))
            {
                return false;
            }

            // Bug-Id: 1249952
            string returnString;
            // The false argument checks the actual parameter as a readable source; the output side
            // passes true to require an assignable target.
            if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, actParam, false, out returnString))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_IDENTIFIER_NOT_KNOWN, actParam);
                return false;
            }
            // The initialization check runs only for compile calls where the block language equals
            // the IgnoreOn option.
            if (semanticManager.ParserOptions.IsCompileCall &&
                semanticManager.ParserOptions.BlockLanguage == semanticManager.ParserOptions.IgnoreOn)
            {
                ISymbol ident;
                Statement.Assignment.GetRightIdentInfoIfAny(semanticManager, actParam, out ident);
                semanticManager.OutputInitializationStateChecker.CheckAndWarnForUnInitializedOutputVariable(actParam, ident);
            }

            // This early return also skips the library-parameter check and leaves the callee ident
            // info set for the next use.
            if (ParamAssignmentUtility.GetInstance.IsFormalParameterDefinesReturnType(widenedFormalParameterSymbol))
            {
                // Formal parameter references array, timer, Counter, Fb, SFb.
                // Assigment has no type check performed.
                // Type is replaced by the type of the actual parameter.
                return true;
            }

            // The actual parameter's children must carry their types before the assignment check
            // below compares them.
            if (!ParamAssignmentUtility.GetInstance.VisitAllChildrenOfActualParameterAndSetType(actParam, widenedFormalParameterSymbol, semanticManager))
            {
                return false;
            }
            // The assignment result is kept aside so that the library-parameter check still runs
            // when the assignment fails.
            bool bRetVal = DoParameterAssignmentSemantics(semanticManager, inputParamAssignNode, formalParameterName, actParam, widenedFormalParameterSymbol, false,
                ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef);

            // Check for illegal types as a data type of a formal library parameter.
            DoSemanticsForFormalParam(semanticManager, widenedFormalParameterSymbol, actParam);

            // Reset calle identinfo
            SetCalleeIdentInfo(null, semanticManager.LegacyIdentInfoTypeTranslator);

            // The callee ident info is cleared just above, so later nodes do not read this call's
            // callee.
            return bRetVal;
        }

        /// <summary>
        /// Does Semantic Check for Input Param Assignment.
        /// </summary>
        protected override bool IsValidReferenceToReferenceTypeParamAssignmentForFCToFCCall()
        {
            // For an FC-to-FC call, a reference-typed actual may come only from the caller's input
            // or in/out section.
            return (GetRightSymbolInfo().BasicInfo.Section == Section.A_INPUTSECT ||
                GetRightSymbolInfo().BasicInfo.Section == Section.D_INOUTSECT); 
        }

        /// <summary>
        /// Checking illegal types as a data type of a formal library parameter.
        /// As those foo can only load the parameter address. This address can't be used in a nested elementary type.
        /// </summary>
        private void DoSemanticsForFormalParam(ISemanticManager semanticManager, ISymbol formalParamSymbol, ISCLExpression actualParamExpr)
        {
            // Only a struct-typed library or built-in parameter is restricted; any other formal
            // type passes without an error.
            if (formalParamSymbol != null && SymbolHelper.IsLibraryOrBuiltInParameterSymbol(formalParamSymbol) 
                && semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(formalParamSymbol).TypeClass == TypeClass.Struct && !IsValidTypeForParameterDataType(semanticManager))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_ILLEGAL_TYPE_FOR_PARAMETER, actualParamExpr);
            }
        }

        /// <summary>
        /// Checks whether StructuredType has nested Udt and has local ident.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <returns></returns>
        private bool IsValidTypeForParameterDataType(ISemanticManager semanticManager)
        {
            // Without right-side symbol info nothing is known about the actual parameter, so the
            // type counts as invalid.
            if (GetRightSymbolInfo() != null)
            {
                ISymbol symbol = semanticManager.IdentCacheChecker.GetSelfBlock;
                ISplType currentBlockType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
                // Only calls made inside an FC, OB or FB can pass; any other calling block yields
                // false.
                if (currentBlockType.TypeClass == TypeClass.Function || currentBlockType.TypeClass == TypeClass.OB
                    || currentBlockType.TypeClass == TypeClass.FunctionBlock)
                {
                    Section actualSection = GetRightSymbolInfo().BasicInfo.Section;
                    //At this point we are inside the ident which is passing to the formal parameter, lets see something like Ident1.Ident2.Ident3.Ident4
                    //Here we will look from Ident4 --> Ident1 
                    //If Ident1 has niether any parent ident, acts like string transaction block,(1) 
                    //or ident in FB DB --> (2) GET_SYMBOL_NAME(SYMBOL := FB_DB.A) especially for GET_SYMBOL_NAME and GET_SYMBOL_PATH
                    //or ident in Local Instance DB --> (3) GET_SYMBOL_NAME(SYMBOL := #a_InstanceFB_Db.ArrayOfStruct1[3].value1) especially for GET_SYMBOL_NAME and GET_SYMBOL_PATH
                    //or ident in local section -->(4) GET_SYMBOL_NAME(SYMBOL := #b) especially for GET_SYMBOL_NAME and GET_SYMBOL_PATH
                    //or ident in temp section -->(4) GET_SYMBOL_NAME(SYMBOL := #c) especially for GET_SYMBOL_NAME and GET_SYMBOL_PATH
                    //then we can't use ident inside the structured type for the above mentioned cases
                    switch (actualSection)
                    {
                        // Local, output and input sections share one check; every other section
                        // falls through to false.
                        case Section.B_LOCALSECT:
                        case Section.C_OUTPUTSECT:
                        case Section.A_INPUTSECT:
                            {
                                ISymbol identSym = null;
                                ISymbol parentSym = SymbolHelper.GetParentSymbol(GetRightSymbolInfo());
                                // A symbol with no parent is a top-level ident and is accepted
                                // directly.
                                if (parentSym == null)
                                {
                                    return true;
                                }
                                // Walks to the outermost ident; for A.B.C, identSym ends on A.
                                while (parentSym != null)
                                {
                                    identSym = parentSym;
                                    parentSym = SymbolHelper.GetParentSymbol(parentSym);
                                }
                                // An outermost ident without a type symbol is accepted, unless it
                                // is passed to a GetSymbolName or GetSymbolPath instruction.
                                if (SymbolHelper.GetTypeSymbol(identSym) == null)
                                {
                                    if (IsGetSymbolInstruction())
                                    {
                                        return false;
                                    }
                                    return true;
                                }
                            }
                            // An outermost ident that has a type symbol leaves the switch and is
                            // rejected below.
                            break;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if the call is to get_symbol instructions for input or inout param
        /// </summary>
        /// <returns></returns>
        private bool IsGetSymbolInstruction()
        {
            // The formal parameter's parent is the called object; only a parent that is an
            // instruction is compared by name.
            if (SymbolHelper.GetParentSymbol(GetLeftSymbolInfo()) != null)
            {
                ISymbol parentSym = SymbolHelper.GetParentSymbol(GetLeftSymbolInfo());
                // Never true, since the enclosing test already proved the parent is not null.
                if (parentSym == null)
                {
                    return false;
                }
                if (parentSym.SymbolKind == SymbolKind.Instruction && parentSym.InstructionInfo != null)
                {
                    string sName = parentSym.InstructionInfo.InstructionIdent.Name;
                    // The names are compared case-insensitively and culture-invariantly, so
                    // "getsymbolname" also matches.
                    if (string.Compare(sName, "GetSymbolName", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                        string.Compare(sName, "GetSymbolPath", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
