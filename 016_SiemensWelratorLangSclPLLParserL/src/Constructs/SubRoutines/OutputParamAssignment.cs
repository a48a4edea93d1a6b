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
    /// Do Semantic Check For Output Parameter Assignment
    /// </summary>	
    internal class OutputParamAssignment : ParamAssignment
    {
        #region methods
        /// <summary>
        /// Implements the IVisitable interface Do method.
        /// Manages all the Semantics for Output parameter assignment
        /// </summary>
        /// <param name="visitableNode">Node being visited</param>
        /// <param name="semanticManager">Object that manages all the Semantics.</param>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            #region parameter checking
            // Check the SymbolContext
            if (semanticManager == null)
            {
                // The argument check comes first because every error path below reports through
                // this manager.
                throw new ArgumentNullException("semanticManager");
            }

            // Initialize the precondition.
            ISCLNode outputAssignmentNode = visitableNode as ISCLNode;
            #endregion

            // Current node is of type OUT_PA. As there is no visiting for this node, holding this
            // node in this way is safe.
            ISCLBaseNode outputParamAssign = visitableNode as ISCLBaseNode;
            if (null == outputParamAssign)
            {
                // The node is not an ISCLBaseNode, so the tree is malformed and the error is
                // reported as fatal.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_FATAL_ERROR,
                                                                 outputAssignmentNode);
                return false;
            }

            // Identinfo of FB function or data block find and check none of them is an error!
            SetCalleeIdentInfo(GetCalleeIdentInfo(outputParamAssign, semanticManager), semanticManager.LegacyIdentInfoTypeTranslator);
    
            // We can't check any further. Major errors have been diagnosed already with the FB.
            if (null == GetCalleeIdentInfo())
            {
                return false;
            }

            // Get the first formal parameter of the FB - we do not handle formal parameter names
            // yet.
            ISCLSymPa formalParamNode = TreeTraveller.GetInstance.GetNextSiblingOf(outputParamAssign.FirstChild,
                                                                                   SCLNodeType.PARAMETER_BASE) as
                                        ISCLSymPa;
            if (formalParamNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_FATAL_ERROR,
                                                                 outputAssignmentNode);
                return false;

            }

            // Find Actual parameter
            ISCLExpression actParam = TreeTraveller.GetInstance.GetNextSiblingOf(outputParamAssign.FirstChild,
                                                                                 SCLNodeType.EXPRESSION) as
                                      ISCLExpression;
            // No error is reported for a missing actual parameter; the method only returns false.
            if (actParam == null)
            {
                return false;
            }

            //For == checking. 
            if (!CheckAssignmentParameter(semanticManager, visitableNode, outputAssignmentNode, outputParamAssign, formalParamNode))
            {
                return false;
            }

            // Get the right symbol - the type of the node we're after here.
            ISymbol widenedFormalParameterSymbol;
            if (!TryGetSymbol(semanticManager, formalParamNode, out widenedFormalParameterSymbol))
            {
                return false;
            }

            // Bug-Id: 1249952
            string returnString;
            // True requires an assignable target, because the callee writes into the actual
            // parameter.
            if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, actParam, true, out returnString))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_NOT_ASSIGNABLE, actParam);
                return false;
            }
            // The actual is marked as initialized because the call writes it; this runs only for
            // compile calls where the block language equals IgnoreOn.
            if (semanticManager.ParserOptions.IsCompileCall &&
                semanticManager.ParserOptions.BlockLanguage == semanticManager.ParserOptions.IgnoreOn)
            {
                ISymbol ident;
                Statement.Assignment.GetRightIdentInfoIfAny(semanticManager, actParam, out ident);
                semanticManager.OutputInitializationStateChecker.InitializedOutputVariable(ident);
            }

            // This early return leaves the callee ident info set for the next use.
            if (ParamAssignmentUtility.GetInstance.IsFormalParameterDefinesReturnType(widenedFormalParameterSymbol))
            {
                // Formal parameter references array, timer, counter, fb, sfb.
                // Assigment has no type check performed.
                // Type is replaced by the type of the actual parameter.
                return true;
            }

            if (!ParamAssignmentUtility.GetInstance.VisitAllChildrenOfActualParameterAndSetType(actParam, widenedFormalParameterSymbol, semanticManager))
            {
                return false;
            }

            //Do semantic Check for Output Param Assignment
            bool bRetVal = DoParameterAssignmentSemantics(semanticManager, outputParamAssign, formalParamNode, actParam, widenedFormalParameterSymbol, false,
                ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef);

            // Reset calle identinfo
            SetCalleeIdentInfo(null, semanticManager.LegacyIdentInfoTypeTranslator);

            return bRetVal;
        }

        /// <summary>
        /// Does Semantic Check for Output Param Assignment.
        /// </summary>
        protected override bool IsValidReferenceToReferenceTypeParamAssignmentForFCToFCCall()
        {
            // For an FC-to-FC call, a reference-typed actual may come only from the caller's
            // output or in/out section.
            return (GetRightSymbolInfo().BasicInfo.Section == Section.C_OUTPUTSECT || GetRightSymbolInfo().BasicInfo.Section == Section.D_INOUTSECT);
        }

        #region Assignment Parameter Checking
        /// <summary>
        /// Checking ":=" which should only apper with OutputParameter
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <param name="paramNode"></param>
        /// <param name="outputParamAssign"></param>
        /// <param name="formalParamNode"></param>
        /// <returns></returns>
        private bool CheckAssignmentParameter(ISemanticManager semanticManager, IVisitable visitableNode, ISCLNode paramNode, ISCLBaseNode outputParamAssign, ISCLSymPa formalParamNode)
        {
            // For safety.
            ISCLNode assignmentNode = null;
            // A COMPARISON node here means ":=" was written for an output parameter.
            assignmentNode = TreeTraveller.GetInstance.GetNextSiblingOf(outputParamAssign.FirstChild, SCLNodeType.COMPARISON);
            if (assignmentNode != null)
            {
                // Statement-only checking rejects the operator outright, since there is no rewrite
                // step in that mode.
                if (semanticManager.ParserOptions.ParserInterfaceCallType == ParserInterfaceCallType.CheckStatements)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_ILLEGAL_TYPE_FOR_PARAMETER, paramNode);
                    return false;
                }
                InsertOpParaNode(semanticManager, visitableNode);
            }
            else
            {
                assignmentNode = TreeTraveller.GetInstance.GetNextSiblingOf(outputParamAssign.FirstChild, SCLNodeType.OP_PARA);
                // Without either operator, a visible formal parameter is an error; it is reported
                // at assignmentNode, which is null on this path.
                if (assignmentNode == null && formalParamNode.Visible)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_SAME_TYPE, assignmentNode);
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Gives semantic error if Identinfo is readonly.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="ignoreAccessibilityCheck"></param>
        /// <returns></returns>
        protected override bool IsReadOnly(ISemanticManager semanticManager, bool ignoreAccessibilityCheck)
        {
            BlockLogicError IsReadOnlyErrorMsgId;
            // Checking readonly for right parameter
            if (UtilityClass.GetInstance.IsReadOnly(GetRightSymbolInfo(), ignoreAccessibilityCheck, false, out IsReadOnlyErrorMsgId))
            {
                semanticManager.ErrorHandler.ReportSemanticError(IsReadOnlyErrorMsgId, ParamAssignNode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks whether LeftType and RightType are valid.
        /// </summary>
        protected override bool CheckParameterType(ISemanticManager semanticManager)
        {
            return ValidateParameterTypes(semanticManager);
        }

        /// <summary>
        /// Validates rest of the semantics for output assignments.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="rightSymbol"></param>
        /// <param name="leftSymbol"></param>
        /// <param name="extendedTypeChecker"></param>
        protected override bool ValidateSectionSpecificSemantics(ISemanticManager semanticManager, ISymbol rightSymbol, ISymbol leftSymbol, ExtendedTypeChecker extendedTypeChecker)
        {
            // Skip all other checks if candidateForTilde is true.
            if (IsCandidateForWeakTypeChecking)
            {
                return true;
            }

            // It will check for type conversion, either implicit or CONFLICT.
            if ((RightTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
            {
                if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
                {
                    //check the type converison, either implicit promotion or conflict.
                    if (LeftTypeNode.SplType != RightTypeNode.SplType)
                    {
                        // Set before the classic-CPU check so that an early error still marks the
                        // implicit check as done.
                        IsImplicitCheckAlreadyPerformed = true;
                        // Do not allow implicit type conversions for classic and classic WA-Mode.
                        if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_SAME_TYPE, ParamAssignNode);
                            return false;
                        }

                        // Data flows from the formal to the actual, so the formal's type is the
                        // source of the conversion.
                        bool isValidConversion = semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(leftSymbol, rightSymbol,
                        RightTypeNode.SplType, LeftTypeNode.SplType, AssignmentType.ParameterAssignment,
                        semanticManager.ParserOptions.CurrentTypeConversionMode, IsNotSupportedLossyImplicitConversion, null);

                        // Swaping of nodes required for diagnostics for formal errors.
                        SclTypeNode tempNode = LeftTypeNode;
                        // The swap lets the diagnostic read the types in the direction the data
                        // flows.
                        LeftTypeNode = RightTypeNode;
                        RightTypeNode = tempNode;

                        // No more checks needed!
                        if (!isValidConversion)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_ERR_ASSIGNMENT_NO_SUPRESS, ParamAssignNode,
                                GetRightSymbolInfo() == null ? RightTypeNode.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(GetRightSymbolInfo(), RightTypeNode).Name,
                                extendedTypeChecker.GetExtendedTypeforErrorReporting(GetLeftSymbolInfo(), LeftTypeNode).Name);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        // 2308752:abuse of OUT_PARA node, because semantic has a guess of lack of "
        // Workaround: Change the assignment node to an OP_PARA node when semantic stage
        // and change it back when code generation stage
        private void InsertOpParaNode(ISemanticManager semanticManager, IVisitable visitableNode)
        {

            // Assumes the node is an ISCLParam; a direct cast would fail on anything else.
            ISCLParam param = visitableNode as ISCLParam;
            ISCLNode opPara = TreeTraveller.GetInstance.GetNextSiblingOf(param.FirstChild, SCLNodeType.COMPARISON);
            if (opPara != null)
            {
                // No rewrite when the next sibling is a CALLERNAME.
                if (param.NextSib != null && param.NextSib.ClassType == SCLNodeType.CALLERNAME)
                    return;
                ISCLNode newOPPara = semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.OP_PARA);
                // Inserted before the old node is cut, so the new node takes its place in the
                // sibling order.
                opPara.InsertBefore(newOPPara);
                opPara.Cut();
                (opPara as IDisposable).Dispose();
            }
        }

        #endregion

    }
}
