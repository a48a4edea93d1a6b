using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Internal Class
    /// Contains semantic analysis handler for Ident
    /// </summary>
    internal class SubRoutineCall : SclTreeNodeOperatorBase
    {
        private enum BlockAccess
        {
            Default,
            Optimized,
            NonOptimized
        }

        /// <summary>
        /// Sub procedure' name if there is a call
        /// </summary>
        /// <remarks>Initialized with NUll and updated in DoSemantics, if available</remarks>
        private ISymbol m_SubNodeIdentInfo;

        /// <summary>
        /// Number of parameter expression list.
        /// </summary>
        /// <remarks>Initialized with 0 and updated in DoSemantics, if proper parameter list is available</remarks>
        private int m_ParameterExpressionCount;

        /// <summary>
        /// Number of parameter assignment
        /// </summary>
        /// <remarks>Initialized with 0 and updated in DoSemantics, if proper parameter list is available</remarks>
        private int m_ParameterAssignmentCount;

        /// <summary>
        /// The minimum number of paramters allowed for the procedure call node
        /// </summary>
        /// <remarks>Initialized with 0 and updated in DoSemantics, if proper parameter list is available</remarks>
        private int m_MinParamters;

        /// <summary>
        /// The maximum number of paramters allowed for the procedure call node
        /// </summary>
        /// <remarks>Initialized with 0 and updated in DoSemantics, if proper parameter list is available</remarks>
        private int m_MaxParamters;

        /// <summary>
        /// Holds the identinfo list of formal parameters in the FD local section
        /// </summary>
        /// <remarks>Initialized with NULL and updated in DoSemantics, if proper parameter list is available</remarks>
        private List<ISymbol> m_FormalParametersIdentInfoList;

        /// <summary>
        /// List of node with child node as parameter assignemtn or parameter expression.
        /// </summary>
        /// <remarks>Initialized with NULL and updated in DoSemantics, if proper parameter list is available</remarks>
        private List<ISCLNode> m_ParametersList;

        /// <summary>
        /// Stores the parameters of the CallBlock <c>SubNodeIdentInfo</c>
        /// </summary> 
        private ISymbol[] m_Parameters;

        /// <summary>
        /// Must be called after this class was instantiated and before calling DoSemantics. It initializes the m_SubNodeIdentInfo field.
        /// </summary>
        public ISymbol SubNodeSymbol
        {
            get
            {
                return m_SubNodeIdentInfo;
            }
            set
            {
                m_SubNodeIdentInfo = value;
            }
        }

        /// <summary>
        /// Returns the number of expression parameters in the call
        /// </summary>
        public int ParameterExpressionCount
        {
            get
            {
                return m_ParameterExpressionCount;
            }
        }

        /// <summary>
        /// Returns the number of assignment parameters in the call
        /// </summary>
        public int ParameterAssignmentCount
        {
            get
            {
                return m_ParameterAssignmentCount;
            }
        }

        /// <summary>
        /// Returns the number of parameters expected by the call minimumly.
        /// </summary>
        public int MinParamters
        {
            get
            {
                return m_MinParamters;
            }
        }

        /// <summary>
        /// Returns the number of parameters expected by the call maximumly.
        /// </summary>
        public int MaxParamters
        {
            get
            {
                return m_MaxParamters;
            }
        }

        /// <summary>
        /// Holds the identinfo list of formal parameters in the FD local section
        /// </summary>
        public List<ISymbol> FormalParametersIdentInfoList
        {
            get
            {
                return m_FormalParametersIdentInfoList;
            }
            set
            {
                // The value is sorted in place, so the caller's list instance ends up reordered by
                // ONr too.
                m_FormalParametersIdentInfoList = value;
                // Sort the Formal Parameter list based on Onr value
                m_FormalParametersIdentInfoList = SortFormalParametersIdentInfoListBasedOnOnrValue(m_FormalParametersIdentInfoList);
            }
        }

        /// <summary>
        /// Returns the symbols of the formal parameters
        /// </summary>
        public IEnumerable<ISymbol> FormalParameterSymbols
        {
            get
            {
                return m_FormalParametersIdentInfoList.Select(ii => ii);
            }
        }

        /// <summary>
        /// Returns all parameters of the call if available.
        /// </summary>
        public ISymbol[] Parameters
        {
            get
            {
                return m_Parameters;
            }
        }

        /// <summary>
        /// List of parameter nodes.
        /// </summary>
        public List<ISCLNode> ParametersList
        {
            get
            {
                return m_ParametersList;
            }
            set
            {
                m_ParametersList = value;
            }
        }


        /// <summary>
        /// Evaluates the semantics of the tree node
        /// </summary>
        /// <param name="semanticManager">Contains the necessary Semantic Information and helper functions</param>
        /// <param name="visitableNode">Tree node</param>
        /// <returns>True, if semantics are successful, false otherwise.</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
           return true;
        }

        /// <summary>
        /// Process Parameters
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="semanticManager"></param>
        protected virtual bool BaseProcessParameters(ISCLIdent subNode,ISemanticManager semanticManager)
        {
            return true;
        }

        /// <summary>
        /// Processes the parameters of the procedure call and initialilzes the members of this class
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="semanticManager"></param>
        protected virtual bool ProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            var ret = true;
            // A call that has a subroutine call sibling after the parent's first child is
            // rejected.
            if (TreeTraveller.GetInstance.GetNextSiblingOf(subNode.Parent.FirstChild, SCLNodeType.SCL_SUBROUTINECALL) != null)
            {
                //error section cannt have params
                return ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Retrieves parameter nodes and stores it in a list.
        /// </summary>
        /// <param name="callee"></param>
        /// <param name="parameters"></param>
        /// <returns>Returns true in the case if found number of parameters in PT Block section is great
        /// than 0, other wise false is returned</returns>
        public bool GetParameters(ISymbol callee, ref ISymbol[] parameters, out int min, out int max)
        {
            min = 0;
            max = 0;

            // not valid, no parameter list can be obtained.
            if (!callee.BasicInfo.IsValid)
            {
                return false;
            }

            // A callee without structural info yields null here and is treated as having no
            // parameters.
            parameters = callee.StructuralInfo?.GetParameters();

            //no parameters in available
            if (parameters == null)
            {
                return false;
            }

            // by the way, we also find out the min and max parameters 
            // the method call demands.
            SymbolHelper.GetParameterBoundaries(callee, parameters, ref min, ref max);

            return true;
        }
        /// <summary>
        /// This line read all optional and mandatory parameters name and store into list
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected List<ISymbol> GetFormalParametersIdentInfoList(ISymbol[] parameters)
        {
            // A null array is reported as a ParserException instead of returning an empty list.
            if (parameters == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionTreeNodeTypeExpected, SCLNodeType.IDENT));
            }
            
                List<ISymbol> tFormalParameterList = GetInputOutputInOutParameters(parameters);
                //Removing EN & ENO from Formal parameter list of FB call and FC call
                tFormalParameterList.RemoveAll(RemoveEnAndEnoParamters);
                return tFormalParameterList;
           
        }

        /// <summary>
        /// Get optional and mandatory input,output and inout parameters name and stores in a list
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>List of input,output and InOut parameter's name</returns>
        public List<ISymbol> GetInputOutputInOutParameters(ISymbol[] parameters)
        {
			List<ISymbol> formalParameterIdentInfo = new List<ISymbol>();
            foreach (ISymbol param in parameters)
            {
                // Only inputs, in-outs and outputs are formal parameters. Every other section is
                // skipped.
                switch (param.BasicInfo.Section)
                {
                    case Section.VAR_INPUT:
                    case Section.VAR_IN_OUT:
                    case Section.VAR_OUTPUT:
                        break;
                    default:
                        continue;
                }
                //Adding optional and mandatory input,output and inout parameters name 
                formalParameterIdentInfo.Add(param);
            }
            return formalParameterIdentInfo;
        }

        /// <summary>
        /// Delegate method added libMode uses for removing EN and ENO from formal parameter list
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected bool RemoveEnAndEnoParamters(ISymbol param)
        {
            // ONr values -2 and -3 mark the EN and ENO parameters that get stripped from the
            // formal list.
            if (param.ParameterInfo.ONr == -2 || param.ParameterInfo.ONr == -3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the parameter nodes of the call
        /// </summary>
        /// <param name="subNode"></param>
        /// <returns></returns>
        protected List<ISCLNode> GetParametersList(ISCLNode subNode)
        {
            List<ISCLNode> parameterSubTreeList = new List<ISCLNode>();  
            // When the call identifier is wrapped in an expression, the parameter list is a
            // sibling of that expression rather than of the identifier, so the search starts one
            // level up.
            if (subNode.Parent is SCLExpression)
            {
                subNode = subNode.Parent;
            }
            var tMethodNode = TreeTraveller.GetInstance.GetNextSiblingOf(subNode, SCLNodeType.MethodParamList);
            if (tMethodNode != null)
            {
                for (var iParameter = tMethodNode.FirstChild; iParameter != null; iParameter = iParameter.NextSib)
                {
                    if (iParameter.ClassType == SCLNodeType.SCL_PARAM || iParameter.ClassType == SCLNodeType.ExpressionChild)
                    {
                        if (iParameter.ClassType == SCLNodeType.SCL_PARAM)
                        {
                            if (iParameter.FirstChild != null)
                            {
                                var tData = TreeTraveller.GetInstance.GetNextSiblingOf(iParameter.FirstChild, SCLNodeType.SCL_SYMPAR) as ISCLSymPa;
                                bool predicate = tData is object;
                           
                                // Only named assignments whose formal has a symbol and an ONr
                                // other than -2, -3 or -5 are kept. Assignments that lack a SymPa
                                // or a symbol are dropped entirely.
                                if (predicate && tData.Symbol is object && tData.Symbol.ParameterInfo?.ONr != -2 && tData.Symbol.ParameterInfo?.ONr != -5 && tData.Symbol.ParameterInfo?.ONr != -3 )
                                {
                                    parameterSubTreeList.Add(iParameter);
                                }
                            }
                        }
                        else
                        {
                            parameterSubTreeList.Add(iParameter);
                        }
                    }
                }
            }
            return parameterSubTreeList;
        }


        /// <summary>
        /// Resolves discommon formal parameter and stores reference into subnode
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="parametersList"></param>
        /// <returns></returns>
        public bool CheckForIdentInformationOfParameters(ISCLIdent subNode, List<ISCLNode> parametersList, ISemanticManager semanticManager)
        {
            bool semanticSucceeded = true;
            _ = subNode.SymbolId;
            // For Sub Routine Call, the symbol should have been init.
            if (SubNodeSymbol == null)
            {
                // for SPLUS InstanceType also, the parameterlist will be evaluated, only if the 
                // symbol is set.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_INTERNAL_NO_IDENT_INFOR, subNode);
                return false;
            }
            foreach (ISCLNode parameter in parametersList)
            {
                var param = TreeTraveller.GetInstance.GetNextSiblingOf(parameter.FirstChild, SCLNodeType.SCL_SYMPAR) as ISCLSymPa;
                // An actual without a SymPa is positional and is skipped. The lookup of a nested
                // subroutine call in it has no effect on the result.
                if (param == null)
                {
                    TreeTraveller.GetInstance.GetNextSiblingOf(parameter.FirstChild, SCLNodeType.SCL_SUBROUTINECALL);
                    continue;
                }
               
                // A visible SymPa with ONr -1 names a formal that could not be resolved, and it is
                // reported as a call error. Every such parameter is reported, not only the first.
                if ((param.Visible == true) && ((-1) == param.ONr))				
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_FUNCTION_CALL_MISSING, parameter);
                    semanticSucceeded = false;
                }
            }
            return semanticSucceeded;
        }

        /// <summary>
        /// Get the number of expressions in the parameter list of the call if available.
        /// </summary>
        /// <param name="parametersList"></param>
        /// <returns></returns>
        protected int CountParameterExpressionsList(List<ISCLNode> parametersList)
        {
            int expressionCount = 0;
            foreach (ISCLNode tNode in parametersList)
            {
                if (tNode.ClassType == SCLNodeType.ExpressionChild)
                {
                    expressionCount++;
                }
            }
            return expressionCount;
        }

        /// <summary>
        /// Get the number of assignment params list of the call if available.
        /// </summary>
        /// <param name="parametersList"></param>
        /// <returns></returns>
        protected int CountParameterAssignmentList(List<ISCLNode> parametersList)
        {
            int assignmentCount = 0;
            foreach (ISCLNode tNode in parametersList)
            {
                if (tNode.ClassType == SCLNodeType.SCL_PARAM)
                {
                    assignmentCount++;
                }
            }
            return assignmentCount;
        }

        /// <summary>
        /// Inserts a constant which is assigned for non-passed paramter
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="formalParameter"></param>
        /// <param name="actualParamExpressionList"></param>
        
        #region Inline SEMANTIC CHECK IN Copy Mechanism
        protected void InsertMissingFormalParameters(ISemanticManager semanticManager, List<ISymbol> formalParameter, List<ISCLNode> actualParamExpressionList)
        {

            // The parent is taken from the first actual expression, so the list must not be empty.
            // The loop also indexes the actuals by formal position, so the list must hold at least
            // as many entries as there are formals.
            var parent = actualParamExpressionList[0].Parent;
            // Formals are sorted by ONr, so formal i is paired with actual expression i.
            formalParameter = SortFormalParametersIdentInfoListBasedOnOnrValue(formalParameter);
            for (int iParam = 0; iParam < formalParameter.Count; iParam++)
            {
                InsertMissingFormalParameter(semanticManager, formalParameter[iParam], actualParamExpressionList[iParam] as ISCLExpression, parent, actualParamExpressionList[iParam].Index);
            }
            return;
        }
        protected void InsertMissingFormalParameter(ISemanticManager semanticManager, ISymbol formalParameter, ISCLExpression actualParamExpression, ISCLNode parent, int index)
        {
            ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;
            ISCLSymPa symPaNode = nodeCreator.Create(SCLNodeType.SCL_SYMPAR) as ISCLSymPa;
            // The inserted SymPa is marked invisible. The duplicate-name check and the
            // missing-parameter check act only on visible SymPa nodes.
            symPaNode.Visible = false;
            symPaNode.Symbol = formalParameter;
            symPaNode.TEBase = formalParameter.BasicInfo.DisplayName;
            ISCLParam ParamNode = nodeCreator.Create(SCLNodeType.SCL_PARAM) as ISCLParam;
            ParamNode.SI = UtilityClass.GetInstance.GetParamType(formalParameter.BasicInfo.Section);
            ParamNode.InsertChild(0, symPaNode);
            // A negative index places the new parameter node at the parent's last child position
            // instead of at the actual's own position.
            if (index >= 0)
            {
                parent.InsertChild(index, ParamNode);
            }
            else
            {
                index = parent.LastChild.Index;
                parent.InsertChild(index, ParamNode);
            }
            // This hangs the actual expression after the new SymPa without detaching it from where
            // it currently sits.
            symPaNode.MoveAfterWithoutDetach(actualParamExpression, actualParamExpression);            
        }
        #endregion

        /// <summary>
        /// To Sort the Formal Parameter List based on Onr value
        /// </summary>
        /// <param name="parametersIdentInfoList"></param>
        /// <returns></returns>
        protected List<ISymbol> SortFormalParametersIdentInfoListBasedOnOnrValue(List<ISymbol> parametersIdentInfoList)
        {
            IComparer<ISymbol> sortByOnr = Comparer<ISymbol>.Create((first, second) => first.ParameterInfo.ONr.CompareTo(second.ParameterInfo.ONr));
            parametersIdentInfoList.Sort(sortByOnr);
            return parametersIdentInfoList;
        }

        /// <summary>
        /// Check whether there any duplicate formal parameter name used in actial parameter
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="parametersList"></param>
        /// <returns></returns>
        protected bool IsDuplicateFormalParameterNameExists(ISemanticManager semanticManager, List<ISCLNode> parametersList)
        {
            bool isDuplicateExist = false;

            List<string> lstOfFormalParaName = new List<string>();
            foreach (ISCLNode node in parametersList)
            {
                ISCLSymPa symPa = TreeTraveller.GetInstance.GetNextSiblingOf(node.FirstChild, SCLNodeType.SCL_SYMPAR) as ISCLSymPa;
                if (null != symPa && symPa.Visible)
                {
                    // Names are compared by DeepText, case-sensitively. Only the first duplicate
                    // is reported, after which the check stops.
                    if (!lstOfFormalParaName.Contains(symPa.DeepText))
                    {
                        lstOfFormalParaName.Add(symPa.DeepText);
                    }
                    else
                    {
                        isDuplicateExist = true;
                        //Error : Duplicate use of formal parameter "{0}" in symbolic call 
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_INVALID_SYMBOLIC_CALL_WITH_DUPLICATE_PARAMETER, symPa, symPa.DeepText);
                        break;
                    }
                }
            }
            return isDuplicateExist;
        }
       
        /// <summary>
        /// recursive call check
        /// </summary>
        /// <param name="selfBlockSymbol"></param>
        /// <returns></returns>
        protected bool IsRecursiveSubRoutineCall(ISymbol selfBlockSymbol)
        {            
            // Both names have their surrounding double quotes removed and are compared ignoring
            // case, so "Foo" and FOO count as the same block.
            return string.Compare(selfBlockSymbol.BasicInfo.DisplayName.Trim(new char[] { '"' }), SubNodeSymbol.BasicInfo.DisplayName.Trim(new char[] { '"' }), StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        protected void UpdateParameterRelatedInfo(ISCLIdent subNode, ISymbol[] parameters, int min, int max)
        {
            m_FormalParametersIdentInfoList = GetFormalParametersIdentInfoList(parameters);
            m_MinParamters = min;
            m_MaxParamters = max;
            m_ParametersList = GetParametersList(subNode);
            m_ParameterExpressionCount = CountParameterExpressionsList(m_ParametersList);
            m_ParameterAssignmentCount = CountParameterAssignmentList(m_ParametersList);
            // The symbol is captured last from subNode, which keeps it consistent with the
            // parameters fetched for it.
            m_SubNodeIdentInfo = subNode.Symbol;
            m_Parameters = parameters;
        }

        public void UpdateParameterRelatedInfo(SubRoutineCall call)
        {
            // This shares references, not copies. Both calls afterwards operate on the same lists.
            m_FormalParametersIdentInfoList = call.m_FormalParametersIdentInfoList;
            m_MinParamters = call.m_MinParamters;
            m_MaxParamters = call.m_MaxParamters;
            m_ParametersList = call.m_ParametersList;
            m_ParameterExpressionCount = call.m_ParameterExpressionCount;
            m_ParameterAssignmentCount = call.m_ParameterAssignmentCount;
            m_SubNodeIdentInfo = call.m_SubNodeIdentInfo;
            m_Parameters = call.m_Parameters;
        }

        /// <summary>
        /// Checks that all mandatory parameters are assigned
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="semanticManager"></param>
        /// <returns></returns>
        protected bool CheckForAnyMissingMandatoryParameters(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            bool isSuccess = true;
            // With no formals there is nothing mandatory to check, so the call succeeds.
            if (FormalParametersIdentInfoList.Count == 0)
            {
                return isSuccess = true;
            }
            List<ISCLNode> lstParamList = ParametersList;
            foreach (ISymbol identInfo in FormalParametersIdentInfoList)
            {
                if (!identInfo.ParameterInfo.IsOptional)
                {
                    // Check the list for parameter assignment
                    // check if the source of parameter assignment is missing
                    bool bMatchingParamNameFound = false;
                    foreach (ISCLNode node in lstParamList)
                    {
                        ISCLSymPa symPa = TreeTraveller.GetInstance.GetNextSiblingOf(node.FirstChild, SCLNodeType.SCL_SYMPAR) as ISCLSymPa;
                        if (symPa != null)

                        {
                            // Formals and actuals are matched by ONr, not by name. Two null ONr
                            // values also compare as equal here.
                            if (symPa.Symbol.ParameterInfo?.ONr == identInfo.ParameterInfo?.ONr)
                            {
                                bMatchingParamNameFound = true;
                                // The matched node is removed from ParametersList itself, because
                                // the list is the same instance. Each actual can then satisfy only
                                // one mandatory formal, and later users of ParametersList see only
                                // the nodes that were not matched.
                                lstParamList.Remove(node);
                                break;
                            }
                        }
                    }
                    if (!bMatchingParamNameFound)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_MANDATORY_PARAM_MISSING, subNode.Parent, identInfo.BasicInfo.DisplayName);
                        isSuccess = false; 
                    }
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// Checks If The BlockClassifer Result. 
        /// Return true if the block can be called according the classifier result (e.g. non-failsafe block calls failsafe block).
        /// Otherwise return false.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="subNodeSymbol"></param>
        /// <param name="subNode"></param>
        /// <returns>Return true if the block can be called according the classifier result</returns>
        protected bool IsSafetyToCallThisBlock(ISemanticManager semanticManager, ISymbol subNodeSymbol, ISCLNode subNode)
        {
            // A callee without block info is not subject to the failsafe rules, so the call is
            // allowed.
            if (subNodeSymbol?.BlockInfo == null)
            {
                return true;
            }
            switch (subNodeSymbol.BlockInfo.FailsafeCallerAuthorization)
            {
                // Ok allows the call without reporting anything.
                case ClassifierResult.Ok:
                    {
                        return true;
                    }
                // The error differs depending on whether the callee itself is failsafe, and the
                // call is rejected either way.
                case ClassifierResult.NotAuthorized:
                    {
                        if (subNodeSymbol.BasicInfo.IsFailsafe)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.FORBIDDEN_CALL_OF_F_BLOCK, subNode);
                        }
                        else
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.FORBIDDEN_CALL_OF_NON_F_BLOCK, subNode);
                        }
                        return false;
                    }
                // This is allowed, with a warning, because the call still needs to be checked.
                case ClassifierResult.Check:
                    {
                        semanticManager.ErrorHandler.ReportSemanticWarning(BlockLogicError.NOT_CHECKED_CALL_OF_NON_F_BLOCK, subNode);
                        return true;
                    }
                // Any other classifier result allows the call.
                default:
                    return true;
            }
        }

        /// <summary>
        /// each parameter  is checked for multi typing
        /// counts no.of params whose validtype is same as typetemplatename
        /// for each typetemplatename, form a list of formal params, actual params & do assignment reference
        /// take each type template name
        /// call function to comput emultitype semantics &
        /// see whether all are evaluated.
        /// if all are evaluated properly, do reference assignment.
        /// if atleast one is valid, do reference assignment for that one
        /// else assign undef type
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="subNode"></param>
        /// <param name="identInfo"></param>
        /// <param name="functionCategory"></param>
        /// <param name="isInstructionCall"></param>
        protected bool SemanticsForSameTypeTemplateNameForMultiType(
            ISemanticManager semanticManager, 
            ISCLIdent subNode, 
            ISymbol identInfo, 
            StandardFunctionCategory functionCategory, 
            bool isInstructionCall)
        {
            var returnValue = true;
            ISymbol[] availableParameters = Parameters;
            if (availableParameters == null)
            {
                int min, max;
                // Parameters are fetched lazily. When they are not yet known, the members are
                // filled in before they are used below.
                if (!GetParameters(identInfo, ref availableParameters, out min, out max))
                {
                    return returnValue = false;
                }
                UpdateParameterRelatedInfo(subNode, availableParameters, min, max);
            }
            IList<ISymbol> multiTypeFormalParamIdentInfo = null;
            List<ISCLNode> multiParamList = null;
            //first do  full type holder and non typeholder semantics for the function call in arithmetic and IUX
            if (isInstructionCall)
            {
                bool tSetReturnType = false;
                var allActualParametersUnspecified = false;
                // The common type calculation only applies when some formal defines the return
                // type.
                if (IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
                {
                    if (IsToChangeReturnType(functionCategory, identInfo.BasicInfo.RawName))
                    {
                        tSetReturnType = true;
                    }
                    // allActualParametersUnspecified is produced here and then used when setting
                    // the return type below.
                    if (!DoMultiTypeParameterAssignmentSemantics(semanticManager, subNode, availableParameters, tSetReturnType, out allActualParametersUnspecified))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(
                                                        MessageId.STL_SEMANTIC_FUNCTION_CALL_MISSING,
                                                         subNode.Parent);
                        // The assignment form records that the call failed before returning.
                        return returnValue = false;
                    }

                    returnValue = CheckFunctionCategoryBitStringFunction(
                                    semanticManager, 
                                    subNode, 
                                    functionCategory, 
                                    returnValue, 
                                    tSetReturnType, 
                                    allActualParametersUnspecified);
                }
            }
            // When no actual is bound to a formal with a type template name, the call succeeds
            // with no further checks. This holds even if an earlier step set returnValue to false.
            if (!GetAllParametersHavingTypeTemplateName(out multiTypeFormalParamIdentInfo, out multiParamList))
            {
                return returnValue = true;
            }
            List<IList<ISymbol>> arrayOfMultiTypeFormalParamIdentInfoList = null;
            List<List<ISCLNode>> arrayOfMultiParamList = null;
            //form a list of formal params and actual params that has same typetemplatename
            FindMultiParametersWithTypeTemplateName(multiTypeFormalParamIdentInfo, multiParamList, out arrayOfMultiTypeFormalParamIdentInfoList, out arrayOfMultiParamList);

            bool isInputtypeEqualsOutputtypeActualParamSet = false;
            List<ISCLNode> inputtypeEqualsOutputtypeActualParamList = new List<ISCLNode>();

            // Each group holds the formals and actuals that share one type template name.
            // returnValue is reassigned for every group, so only the last group's condition checks
            // decide the final result, unless an earlier group returns early.
            for (int numberOfTypeTemplateGroup = 0; numberOfTypeTemplateGroup < arrayOfMultiTypeFormalParamIdentInfoList.Count; numberOfTypeTemplateGroup++)
            {
                //do full typeholder and non type holder semantics for each parameters having same typetemplatename
                if (isInstructionCall && !DoMultiTypeParameterAssignmentSemanticsForEachTypeTemplate(semanticManager, arrayOfMultiTypeFormalParamIdentInfoList[numberOfTypeTemplateGroup], arrayOfMultiParamList[numberOfTypeTemplateGroup]))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_FUNCTION_CALL_MISSING, subNode.Parent);
                    return returnValue = false;
                }
                bool isUnTypedConstantNotAllowed = false;
                bool isNoImplicitConversionAtAllFlagSet = false;
                // Check Param conditions for "UnTyped Constant" and "Implicit Conversion" at all.  
                //for each typetemplatename, each param is checked for condition based assignment validity
                foreach (var leftIdentInfo in arrayOfMultiTypeFormalParamIdentInfoList[numberOfTypeTemplateGroup])
                {
                    CheckConditionsUnTypedConstantAndImplicitConversionAtAll(
                        semanticManager,
                        arrayOfMultiTypeFormalParamIdentInfoList,
                        arrayOfMultiParamList,
                        ref isInputtypeEqualsOutputtypeActualParamSet,
                        inputtypeEqualsOutputtypeActualParamList,
                        numberOfTypeTemplateGroup,
                        ref isUnTypedConstantNotAllowed,
                        ref isNoImplicitConversionAtAllFlagSet,
                        leftIdentInfo);
                    // Once both flags are set, inspecting the remaining formals of the group
                    // cannot change anything.
                    if (isUnTypedConstantNotAllowed && isNoImplicitConversionAtAllFlagSet)
                    {
                        break;
                    }
                }
                // Check Param conditions for Untyped Constants
                CheckNoUntypedConstantsCondition(
                    semanticManager,
                    arrayOfMultiTypeFormalParamIdentInfoList[numberOfTypeTemplateGroup], 
                    arrayOfMultiParamList[numberOfTypeTemplateGroup], 
                    isUnTypedConstantNotAllowed);
                // Check Param conditions for "NoImplicitConversionAtAll"
                returnValue = CheckForNoImplicitConversionAtAllCondition(
                                semanticManager, 
                                arrayOfMultiTypeFormalParamIdentInfoList[numberOfTypeTemplateGroup], 
                                arrayOfMultiParamList[numberOfTypeTemplateGroup], 
                                isNoImplicitConversionAtAllFlagSet);
                // check whether actual input type and output type are same
                if (returnValue && isInputtypeEqualsOutputtypeActualParamSet)
                {
                    returnValue = CheckInputtypeEqualsOutputtype(semanticManager, inputtypeEqualsOutputtypeActualParamList, subNode.Parent);
                    if (returnValue)
                    {
                        returnValue = CheckBlockAccess(semanticManager, inputtypeEqualsOutputtypeActualParamList, subNode.Parent);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// this function checks the conditions which affects the 
        /// assignment of actual parameters to formal and
        /// for multi type evaluation, which are stored in one place,
        /// so that its easy to access for multiple parameters.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="arrayOfMultiTypeFormalParamIdentInfoList"></param>
        /// <param name="arrayOfMultiParamList"></param>
        /// <param name="isInputtypeEqualsOutputtypeFlagSet"></param>
        /// <param name="inputtypeEqualsOutputtypeActualParamList"></param>
        /// <param name="i"></param>
        /// <param name="isUnTypedConstantNotAllowed"></param>
        /// <param name="isNoImplicitConversionAtAllFlagSet"></param>
        /// <param name="leftIdentInfo"></param>
        private void CheckConditionsUnTypedConstantAndImplicitConversionAtAll(
            ISemanticManager semanticManager,
            List<IList<ISymbol>> arrayOfMultiTypeFormalParamIdentInfoList,
            List<List<ISCLNode>> arrayOfMultiParamList,
            ref bool isInputtypeEqualsOutputtypeFlagSet,
            List<ISCLNode> inputtypeEqualsOutputtypeActualParamList,
            int i, ref bool isUnTypedConstantNotAllowed,
            ref bool isNoImplicitConversionAtAllFlagSet,
            ISymbol leftIdentInfo)
        {
            var parameterConditionList = leftIdentInfo.ParameterInfo?.Conditions;
            // A missing condition list sets none of the flags.
            if (parameterConditionList != null && parameterConditionList.Contains(DataTypeConditions.VariableOrSpecifiedConstant))
            {
                isUnTypedConstantNotAllowed = true;
            }
            if (parameterConditionList != null && parameterConditionList.Contains(DataTypeConditions.NoImplicitConversionAtAll))
            {
                isNoImplicitConversionAtAllFlagSet = true;
            }
            // In library mode the input-equals-output condition is never collected, so the related
            // checks are skipped.
            if (!semanticManager.ParserOptions.IsLibMode)
            {
                if (parameterConditionList != null && parameterConditionList.Contains(DataTypeConditions.InputTypeEqualsOutputtype))
                {
                    isInputtypeEqualsOutputtypeFlagSet = true;
                    // The formal and actual lists of a group are parallel, so the formal's index
                    // also selects its actual node.
                    int identNodeIndex = arrayOfMultiTypeFormalParamIdentInfoList[i].IndexOf(leftIdentInfo);
                    if (identNodeIndex != -1)
                    {
                        inputtypeEqualsOutputtypeActualParamList.Add(arrayOfMultiParamList[i][identNodeIndex]);
                    }
                }
            }
        }
        /// <summary>
        /// Check the nullability of return type value for function call belons to BitstringFunction
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="subNode"></param>
        /// <param name="functionCategory"></param>
        /// <param name="isSemanticSuccess"></param>
        /// <param name="isSetReturnType"></param>
        /// <param name="isAllActualParametersUnspecified"></param>
        /// <returns></returns>
        private bool CheckFunctionCategoryBitStringFunction(
            ISemanticManager semanticManager,
            ISCLIdent subNode,
            StandardFunctionCategory functionCategory,
            bool isSemanticSuccess,
            bool isSetReturnType,
            bool isAllActualParametersUnspecified)
		{
            // The return type is set unless a type was already chosen and the category is
            // something other than a bit string function. If all actuals are unspecified, the
            // return type is set with the flag false, which the call example describes as void.
            if (!isSetReturnType || functionCategory == StandardFunctionCategory.BitStringFunction)
            {
                if (isAllActualParametersUnspecified)
                {
                    //When all the parameters are specified as unspecified, then resultant data type of the Bit String function must be set to void
                    //for eg: result := AND(IN1:NIL);, where AND function is of BitString category
                    isSemanticSuccess = StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode, false);
                }
                else
                {
                    isSemanticSuccess = StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
                }
            }
            return isSemanticSuccess;
        }
		
		/// <summary>
        /// Finds the Block Access Type
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="inputtypeEqualsOutputtypeActualParamList"></param>
        /// <param name="subNode"></param>
        /// <returns></returns>
        private bool CheckBlockAccess(ISemanticManager semanticManager, 
            List<ISCLNode> inputtypeEqualsOutputtypeActualParamList, 
            ISCLNode subNode)
        {
            BlockAccess inputtypeActualParamTypeBlockAccess = BlockAccess.Default;
            BlockAccess actualParamBlockAccess = BlockAccess.Default;

            // With fewer than two parameters there is nothing to compare, so the access check
            // passes.
            if (inputtypeEqualsOutputtypeActualParamList != null && inputtypeEqualsOutputtypeActualParamList.Count > 1)
            {
                for (int paramIter = 0; paramIter < inputtypeEqualsOutputtypeActualParamList.Count; paramIter++)
                {
                    ISCLExpression baseExpression = null;
                    var tempNode = inputtypeEqualsOutputtypeActualParamList[paramIter];
                    if (tempNode.FirstChild != null)
                    {
                        baseExpression = TreeTraveller.GetInstance.GetNextSiblingOf(tempNode.FirstChild, SCLNodeType.ExpressionChild) as ISCLExpression;
                    }
                    if (baseExpression != null)
                    {
                        ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(baseExpression, semanticManager.LegacyIdentInfoTypeTranslator);

                        if (identNode != null && identNode.Symbol != null)
                        {
                            ISymbol identInfo = identNode.Symbol;
                            // This walks up the parent symbols until it reaches a global data
                            // block type. The element type is tested first, so the walk stops at
                            // the first enclosing data block.
                            while (SymbolHelper.GetParentSymbol(identInfo) != null)
                            {
                                var tempType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(identInfo);

                                if (tempType.TypeClass == TypeClass.GlobalDataBlockType)
                                {
                                    break;
                                }

                                identInfo = SymbolHelper.GetParentSymbol(identInfo);
                            }

                            if (identInfo != null && semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(identInfo).TypeClass == TypeClass.GlobalDataBlockType)
                            {
                                // The first parameter gives the reference access mode. Every later
                                // parameter overwrites a single mode, so only the last of them is
                                // compared against the first.
                                if (paramIter == 0)
                                {
                                    SetBlockAccess(identInfo, ref inputtypeActualParamTypeBlockAccess);
                                }
                                else
                                {
                                    SetBlockAccess(identInfo, ref actualParamBlockAccess);
                                }
                            }
                        }
                    }
                }
            }

            // A mismatch is reported only when both modes are known and differ, for example an
            // optimized data block paired with a non-optimized one. Parameters outside any data
            // block keep the Default mode and never cause an error.
            if (inputtypeActualParamTypeBlockAccess != BlockAccess.Default 
                && actualParamBlockAccess != BlockAccess.Default
                && inputtypeActualParamTypeBlockAccess != actualParamBlockAccess)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.DataBlockAccess, subNode);
                return false;
            }
            return true;
        }

        private void SetBlockAccess(ISymbol symbol, ref BlockAccess blockAccess)
        {
            // A block restricted to symbolic access counts as optimized. Anything else, including
            // a symbol without block info, counts as non-optimized.
            if (symbol?.BlockInfo != null && symbol.BlockInfo.OnlySymbolicAccess)
            {
                blockAccess = BlockAccess.Optimized;
                return;
            }
            blockAccess = BlockAccess.NonOptimized;
        }


        /// <summary>
        /// Check whether actual input type and output type are same
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="inputtypeEqualsOutputtypeActualParamList"></param>
        /// <param name="subNode"></param>
        /// <returns></returns>
        private bool CheckInputtypeEqualsOutputtype(ISemanticManager semanticManager, List<ISCLNode> inputtypeEqualsOutputtypeActualParamList, ISCLNode subNode)
        {
            // With fewer than two actuals there is nothing to compare, so the check passes.
            if (inputtypeEqualsOutputtypeActualParamList == null || (inputtypeEqualsOutputtypeActualParamList != null && inputtypeEqualsOutputtypeActualParamList.Count <= 1))
            {
                return true;
            }
            TypeClass inputDatatype = TypeClass.Undef;
            TypeClass actualParamType = TypeClass.Undef;
            string inputDataTypeName = string.Empty;
            string actualParamTypeName = string.Empty;
            bool sameDimension = true;
            int inputDimension = 0;
            int actualDimension = 0;
            bool notArrayInStruct = false;
            bool arrayNotInsideStruct = true;
            ISymbol actualIdentInfo = null;
            ISymbol inputIdentInfo = null;
            bool IsValid = true;
            // Any actual without an expression fails the check at once, without reporting an
            // error.
            foreach (ISCLNode actualParamNode in inputtypeEqualsOutputtypeActualParamList)
            {
                ISCLExpression actualParamExpr = TreeTraveller.GetInstance.GetNextSiblingOf(actualParamNode.FirstChild, SCLNodeType.ExpressionChild) as ISCLExpression;
                if (actualParamExpr != null)
                {
                    actualParamType = actualParamExpr.SplType.TypeClass;
                    CheckComparisionActualParamExprWithBlockDBAndStructDataType(semanticManager,
                                                                                    ref actualParamType,
                                                                                    ref actualParamTypeName,
                                                                                    ref notArrayInStruct,
                                                                                    ref actualIdentInfo,
                                                                                    ref inputIdentInfo,
                                                                                    ref IsValid,
                                                                                    actualParamExpr);
                    // Arrays and arrays inside UDT structs go through the dimension and structure
                    // comparison below.
                    if (actualParamExpr.SplType.TypeClass == TypeClass.Array || notArrayInStruct)
                    {
                        ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator);
                        if (identNode != null && identNode.Symbol != null)
                        {
                            var tempExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(identNode.Symbol);
                            if (tempExtendedType.TypeClass == TypeClass.UDT)
                            {
                                if (arrayNotInsideStruct)
                                {
                                    CheckDimensionCountArrayIdentInfo(semanticManager, ref actualParamTypeName, ref sameDimension, ref actualDimension, ref inputDimension, notArrayInStruct, ref inputIdentInfo, ref IsValid, identNode);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Once any non-array actual is seen, the dimension checks are disabled for
                        // all later actuals.
                        arrayNotInsideStruct = false;
                        sameDimension = true;
                    }
                    // The first actual sets the reference type and name. Every later actual is
                    // compared against that one, not against its neighbour.
                    if ((int)inputDatatype == (int)TypeClass.Undef)
                    {
                        inputDatatype = actualParamType;
                        inputDataTypeName = actualParamTypeName;
                        continue;
                    }
                    // Several mismatched pairs are accepted, and accepting one returns success for
                    // the whole list at once: DBAny with UDT, anything involving ANY, VARIANT or
                    // VOID, and Struct with UDT when the names match after quotes are trimmed.
                    if (actualParamType != inputDatatype)
                    {
                        // The pairings tested below are symmetric, so the order of the two types
                        // does not matter.
                        if (CompareInputTypeActualParamTypeDBAnyAndBlockUDT(inputDatatype , actualParamType))
                        {
                            return true;
                        }
                        if (CompareInputTypeActualParamTypeAnyAndVariant(inputDatatype, actualParamType))
                        {
                            return true;
                        } 
                        if (CompareInputTypeActualParamTypeStructAndBlockUDT(inputDatatype, actualParamType))
                        {                          
                            char[] chars = new char[] { '"','\''};
                            // Quotes and apostrophes are trimmed from both names, but the
                            // comparison stays case-sensitive.
                            if(inputDataTypeName.Trim(chars).Equals(actualParamTypeName.Trim(chars)))
                            {
                                return true;
                            }
                        }
                        //Datatype used in actual and formal parameter of block is different
                        semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.DATATYPE_IN_ACTUAL_AND_FORMAL_PARAM_DOES_NOT_MATCH, actualParamExpr, 
                                                                inputDatatype, actualParamType, inputDatatype, "");
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Dimension and structure results carry over from the last comparison made. A mismatch
            // detected for an earlier actual may be overwritten by a later matching one.
            if (!sameDimension || !IsValid)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_INPUT_OUTPUT_TYPE_NOT_SAME, subNode,
                                                                actualParamTypeName, inputDataTypeName);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Checks the Actual Paramter if it is DB or Struct
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="actualParamType"></param>
        /// <param name="actualParamTypeName"></param>
        /// <param name="arrayInStruct"></param>
        /// <param name="actualSymbol"></param>
        /// <param name="inputSymbol"></param>
        /// <param name="IsValid"></param>
        /// <param name="actualParamExpr"></param>
        private void CheckComparisionActualParamExprWithBlockDBAndStructDataType(ISemanticManager semanticManager,
                                                                                    ref TypeClass actualParamType,
                                                                                    ref string actualParamTypeName,
                                                                                    ref bool arrayInStruct,
                                                                                    ref ISymbol actualSymbol,
                                                                                    ref ISymbol inputSymbol,
                                                                                    ref bool IsValid,
                                                                                    ISCLExpression actualParamExpr)
        {
            // For a data block actual, the type class is replaced by its extended type. For a UDT
            // instance, the instance's type name is used for the comparison instead of the data
            // block name.
            if (actualParamExpr.SplType.TypeClass == TypeClass.GlobalDataBlockType)
            {
                ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator);

                if (identNode?.Symbol != null)
                {
                    var tvarExtendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(identNode.Symbol);
                    actualParamType = tvarExtendedType.TypeClass;
                    if (tvarExtendedType.TypeClass == TypeClass.UDT)
                    {
                        var globalType = (ISclInstanceType)identNode.Symbol.TypeInfo.Type;
                        actualParamTypeName = globalType.InstanceOf.Name;
                        CheckForArrayInsideStruct(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(identNode.Symbol), ref actualParamTypeName);
                        return;
                    }
                }
            }
            else if (actualParamExpr.SplType.TypeClass == TypeClass.Struct)
            {
                ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(actualParamExpr, semanticManager.LegacyIdentInfoTypeTranslator);

                if (identNode?.Symbol != null && semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(identNode.Symbol).TypeClass == TypeClass.UDT)
                {
                    actualParamTypeName = identNode.Symbol.TypeInfo.Type.Name;
                    var tempType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(identNode.Symbol);
                    CheckForArrayInsideStruct(tempType, ref actualParamTypeName);
                    //if array of type exists in struct,throw error
                    if (tempType.TypeClass == TypeClass.Array)
                    {
                        // An array-typed UDT field makes the caller run the dimension check even
                        // though the expression's type is Struct.
                        arrayInStruct = true;
                    }
                    else
                    {
                        arrayInStruct = false;
                    }
                    actualSymbol = identNode.Symbol;
                    // Structures are compared pairwise against the previous struct actual. The
                    // current symbol then becomes the reference for the next comparison.
                    if( tempType.TypeClass == TypeClass.Struct)
                    {
                        if(inputSymbol != null)
                        {
                            IsValid = ExpressionPrimaryUtil.GetInstance.CompareStructs(inputSymbol, actualSymbol, semanticManager);
                        }
                        inputSymbol = actualSymbol;
                    }    
                }
            }
        }

        /// <summary>
        /// Array Dimension count checks
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="actualParamTypeName"></param>
        /// <param name="sameDimension"></param>
        /// <param name="actualDimension"></param>
        /// <param name="inputDimension"></param>
        /// <param name="arrayInStruct"></param>
        /// <param name="inputIdentInfo"></param>
        /// <param name="IsValid"></param>
        /// <param name="identNode"></param>
        private void CheckDimensionCountArrayIdentInfo(ISemanticManager semanticManager,
                                                        ref string actualParamTypeName,
                                                        ref bool sameDimension,
                                                        ref int actualDimension,
                                                        ref int inputDimension,
                                                        bool arrayInStruct,
                                                        ref ISymbol inputIdentInfo,
                                                        ref bool IsValid,
                                                        ISCLNode identNode)
        {
            if (!arrayInStruct)
            {
                actualParamTypeName = identNode.Symbol.TypeInfo.Type.Name;
            }
            ISymbol identInfo1 = identNode.Symbol;
            int dimensionCount = UtilityClass.GetInstance.GetDimensionCount(identInfo1);
            // For each rank without a dynamic dimension, actualDimension is overwritten with
            // HighBound minus LowBound. Only the last static rank survives. For example,
            // ARRAY[0..9, 1..4] yields 3.
            for (int iRank = 0; iRank < dimensionCount; iRank++)
            {
                // A rank counts toward actualDimension only when the array has no dynamic
                // dimension.
                if ((identInfo1.TypeInfo.Type as ISplArrayType)?.HasDynamicDimension != true)
                {
                    var arrayDimensions = UtilityClass.GetInstance.GetDimensions(identInfo1);
                    actualDimension = arrayDimensions[iRank].HighBound - arrayDimensions[iRank].LowBound;
                }
            }
            // The comparison is against the previous actual's value, which starts at 0 for the
            // first actual.
            if (inputDimension != actualDimension)
            {
                sameDimension = false;
            }
            else
            {
                sameDimension = true;
            }
            if (inputIdentInfo != null)
            {
                IsValid = ExpressionPrimaryUtil.GetInstance.CompareStructs(inputIdentInfo, identInfo1, semanticManager);
            }
            inputDimension = actualDimension;
            inputIdentInfo = identInfo1;
        }

        /// <summary>
        /// Validates input,output and actual parameter type
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="actualParamType"></param>
        /// <returns></returns>
        private bool CompareInputTypeActualParamTypeStructAndBlockUDT(TypeClass inputType, TypeClass actualParamType)
        {
            // Struct and UDT match in either order, but only together with the type name check at
            // the call site.
            return (inputType == TypeClass.Struct && actualParamType == TypeClass.UDT)||
                (inputType== TypeClass.UDT && actualParamType == TypeClass.Struct);
        }

        /// <summary>
        /// Validates input,output and actual parameter type
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="actualParamType"></param>
        /// <returns></returns>
        private bool CompareInputTypeActualParamTypeAnyAndVariant(TypeClass inputType, TypeClass actualParamType)
        {
            return (inputType == TypeClass.VARIANT || inputType == TypeClass.ANY
                    || inputType == TypeClass.VOID || actualParamType == TypeClass.VOID ||
                    actualParamType == TypeClass.VARIANT || actualParamType == TypeClass.ANY);
        }

        /// <summary>
        /// Validates Actual and Input parameters type
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="actualParamType"></param>
        /// <returns></returns>
        private bool CompareInputTypeActualParamTypeDBAnyAndBlockUDT(TypeClass inputType, TypeClass actualParamType)
        {
            // DBAny and UDT match in either order.
            return (( inputType == TypeClass.DBAny &&
                actualParamType == TypeClass.UDT) ||
                (inputType == TypeClass.UDT  &&
                actualParamType == TypeClass.DBAny));
        }
        
        /// <summary>
        /// check for the existance of array inside handled struct
        /// </summary>
        /// <param name="type"></param>
        /// <param name="actualParamTypeName"></param>
        private void CheckForArrayInsideStruct(ISplType type,ref string actualParamTypeName)
        {
            if (type.TypeClass == TypeClass.Array)
            {
                // This turns a name like "ARRAY[0..3] OF MyType" into "MyType". OF is searched
                // within only the 4 characters starting at the closing bracket. If it is not found
                // there, IndexOf returns -1 and the substring starts at index 1.
                int iCloseSquareBracketIndex = actualParamTypeName.IndexOf(']');
                if (iCloseSquareBracketIndex > 0)
                {
                    iCloseSquareBracketIndex = actualParamTypeName.IndexOf("OF", iCloseSquareBracketIndex, 4, StringComparison.InvariantCultureIgnoreCase);
                    actualParamTypeName = actualParamTypeName.Substring(iCloseSquareBracketIndex + 2);
                    actualParamTypeName = actualParamTypeName.Trim(new char[] { ' ' });
                }
            }
        }

        /// <summary>
        /// this fn checks the case where one param has typetemplate name "ANY10" and other has "ANY9"
        /// returns the control to actual function call and ask it to skip this parameters. function return type
        /// is decided based upon other params.
        /// used in case of function category = miscellaneous function
        /// </summary>
        /// <returns></returns>
        protected bool IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation()
        {
            foreach (ISymbol identInfo in FormalParameterSymbols)
            {
                if (ParamAssignmentUtility.GetInstance.IsFormalParameterDefinesReturnType(identInfo))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// function category wise dirving final typed expression for multi typed params
        /// </summary>
        /// <param name="functionCategory"></param>
        /// <param name="identName"></param>
        /// <returns></returns>
        private bool IsToChangeReturnType(StandardFunctionCategory functionCategory, string identName)
        {
            // Miscellaneous functions always take the common type as their return type.
            // Trigonometric, logarithmic, value transformation and string functions never do, and
            // neither do SQR and SQRT among the arithmetic functions. All other categories do.
            if (functionCategory == StandardFunctionCategory.MiscellaneousFunction)
            {
                return true;
            }
            if (CompareStandardFunctionCategoryTypes(functionCategory))
            {
                return false;
            }
            if (functionCategory == StandardFunctionCategory.ArithmeticFunction)
            {
                // The function name has its double quotes removed before being compared, ignoring
                // case.
                string sFunctionName = identName.Trim(new char[]{'"'});
                if (sFunctionName.Equals("SQR", StringComparison.InvariantCultureIgnoreCase) || sFunctionName.Equals("SQRT", StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the valid Function category type
        /// </summary>
        /// <param name="functionCategory"></param>
        /// <returns></returns>
        private bool CompareStandardFunctionCategoryTypes(StandardFunctionCategory functionCategory)
        {
            return (functionCategory == StandardFunctionCategory.TrigonometricFunction ||
                functionCategory == StandardFunctionCategory.LogarithmicFunction ||
                functionCategory == StandardFunctionCategory.MemValueTransformationFunction ||
                functionCategory == StandardFunctionCategory.StringManipulationFunction);                    
        }

        /// <summary>
        /// to calculate multity typed semantics using union of valid types
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="subNode"></param>
        /// <param name="parameters"></param>
        /// <param name="isSetReturnType"></param>
        /// <param name="isAllActualParametersUnspecified"></param>
        /// <returns></returns>
        private bool DoMultiTypeParameterAssignmentSemantics(
                                                        ISemanticManager semanticManager,
                                                        ISCLIdent subNode, 
                                                        ISymbol[] parameters,
                                                        bool isSetReturnType,
                                                        out bool isAllActualParametersUnspecified)
        {
            bool multiTypeSemanticsResult = true;
            bool isNoMultiType = false;
            isAllActualParametersUnspecified = false;
            List<ISymbol> multiTypeFormalParamSymbols = new List<ISymbol>();
            List<ISCLNode> multiTypeParamList = new List<ISCLNode>();
            //check the formal params != actual params, if true dummy assign actual param =  NIL
            if (!GetAllMultiTypeParameters(semanticManager, subNode, parameters, ref multiTypeFormalParamSymbols, ref multiTypeParamList, out isNoMultiType))
            {
                // When no formal defines the return type, there is nothing to evaluate, so the
                // call succeeds. Any other failure, such as a count mismatch, fails the call.
                if (isNoMultiType)
                {
                    return true;
                }
                return false;
            }
            // If any multi-type formal lacks valid types, the intersection cannot be computed, so
            // the evaluation is skipped and reported as success.
            if (!IsValidMultiTypeIdentInfoList(multiTypeFormalParamSymbols))
            {
                return true;
            }
            List<SclTypeNode> interSectionTypeNodesList = new List<SclTypeNode>();
            //compute intersection of given multi disjoint sets
            if (!StandardFunctionCallUtil.GetInstance.ComputeInterSectionOfMultiTypeSets(semanticManager, multiTypeFormalParamSymbols, ref interSectionTypeNodesList))
            {
                return false;
            }
            // The steps below depend on each other in order. The intersection of the valid types
            // comes first. From it the widest type is picked. Untyped actuals are then typed to
            // it, and finally each assignment is checked against that type.
            ISplType maxSizedType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;
            //chose max sized type from the intersected set
            if (!GetMaxSizedDataType(semanticManager, interSectionTypeNodesList, multiTypeParamList, out isAllActualParametersUnspecified, ref maxSizedType))
            {
                return false;
            }
            //set if any anynumbr or undef args available to maximum type
            if (!SetTypeForAllBitNumActualExpressions(semanticManager, interSectionTypeNodesList, multiTypeParamList, ref maxSizedType))
            {
                return false;
            }
            //parameter assignment for found out typed actual params. issue is  for anynum or undef params
            if (!DoParameterAssignmentSemantics(semanticManager, multiTypeParamList, multiTypeFormalParamSymbols, maxSizedType))
            {
                return multiTypeSemanticsResult = false;
            }
            if (multiTypeSemanticsResult)
            {               
                ISymbol identInfo;
                // The result of TryGetSymbol is not checked. identInfo is used as returned, even
                // if the lookup fails.
                SubRoutineCall.TryGetSymbol(semanticManager, subNode, out identInfo);
                SetReturnTypeForParentExpressionNodeOfBuiltInFunctionCall(subNode, semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(identInfo),
                                                                            isAllActualParametersUnspecified, 
                                                                            isSetReturnType);
            }
            return multiTypeSemanticsResult;
        }

        /// <summary>
        /// to calculate multity typed semantics using union of valid types
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="multiTypeFormalParamSymbolList"></param>
        /// <param name="multiParamList"></param>
        /// <returns></returns>
        private bool DoMultiTypeParameterAssignmentSemanticsForEachTypeTemplate(
            ISemanticManager semanticManager, 
            IList<ISymbol> multiTypeFormalParamSymbolList, 
            List<ISCLNode> multiParamList)
        {
            bool multiTypeSemanticsResult = true;
            bool allActualParamExprTypeUnspecified = false;
            List<SclTypeNode> interSectionTypeNodesList = new List<SclTypeNode>();
            // compute the intersection of all multityped sets

            if (!StandardFunctionCallUtil.GetInstance.ComputeInterSectionOfMultiTypeSets(
                                                    semanticManager, 
                                                    multiTypeFormalParamSymbolList, 
                                                    ref interSectionTypeNodesList))
            {
                return false;
            }
            
            ISplType maxSizedType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;

            if (!GetMaxSizedDataType(semanticManager, interSectionTypeNodesList, multiParamList, out allActualParamExprTypeUnspecified , ref maxSizedType))
            {
                return false;
            }
            // An Undef result means no common type exists for the template group, which the caller
            // reports as a call error.
            if (UtilityClass.GetInstance.IsUndefType(maxSizedType))
            {
                multiTypeSemanticsResult = false;
            }
            return multiTypeSemanticsResult;
        }
        /// <summary>
        /// to separate out params which are multityped and having same typetemplate name
        /// </summary>
        /// <param name="multiTypeFormalParamSymbolList"></param>
        /// <param name="multiTypeParamList"></param>
        /// <returns></returns>
        protected bool GetAllParametersHavingTypeTemplateName(out IList<ISymbol> multiTypeFormalParamSymbolList, out List<ISCLNode> multiTypeParamList)
        {

            bool result = false;
            List<ISCLNode> parametersList = null;            
            parametersList = ParametersList;
            multiTypeFormalParamSymbolList = new List<ISymbol>();
            multiTypeParamList = new List<ISCLNode>();
            for (int iParam = 0; iParam < parametersList.Count; iParam++)
            {
                // Only a SymPa that is the direct first child of the parameter node is considered.
                // Positional expressions are therefore never grouped by template here.
                ISCLSymPa symPa = parametersList[iParam].FirstChild as ISCLSymPa;
                if (symPa != null)
                {
                    ISymbol identInfo = symPa.Symbol;
                    if (identInfo != null)
                    {
                        if (identInfo.ParameterInfo?.TypeTemplateName != null)
                        {
                            multiTypeFormalParamSymbolList.Add(identInfo);
                            multiTypeParamList.Add(parametersList[iParam]);
                        }
                    }
                }
            }
            if (multiTypeFormalParamSymbolList.Count > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// form a list of params having same typetemplatename
        /// </summary>
        /// <param name="multiFormalParamIdentInfo"></param>
        /// <param name="multiParamlist"></param>
        /// <param name="arrayOfMultiTypeFormalParamIdentInfoList"></param>
        /// <param name="arrayOfMultiParamList"></param>
        private void FindMultiParametersWithTypeTemplateName(IList<ISymbol> multiFormalParamIdentInfo, List<ISCLNode> multiParamlist
            , out List<IList<ISymbol>> arrayOfMultiTypeFormalParamIdentInfoList
            , out List<List<ISCLNode>> arrayOfMultiParamList
           )
        {
            IList<ISymbol> tempListOfformalIdentInfo = new List<ISymbol>();
            List<ISCLNode> tempListOfParamList = new List<ISCLNode>();
            arrayOfMultiTypeFormalParamIdentInfoList = new List<IList<ISymbol>>();
            arrayOfMultiParamList = new List<List<ISCLNode>>();
            List<string> listOfTemplateName = new List<string>();
            foreach (var  tIdentInfo in multiFormalParamIdentInfo)
            {
                string tempTypeTemplateName = tIdentInfo.ParameterInfo?.TypeTemplateName;
                if (!string.IsNullOrEmpty(tempTypeTemplateName))
                {
                    if (!listOfTemplateName.Contains(tempTypeTemplateName))
                    {
                        listOfTemplateName.Add(tempTypeTemplateName);
                    }
                }
            }
            // Groups follow the order in which each template name first appears among the formals.
            foreach (string templateName in listOfTemplateName)
            {
                FindListOfParamsWithSameTemplateName(multiFormalParamIdentInfo, multiParamlist, templateName, out tempListOfformalIdentInfo, out tempListOfParamList);
                arrayOfMultiTypeFormalParamIdentInfoList.Add(tempListOfformalIdentInfo);
                arrayOfMultiParamList.Add(tempListOfParamList);
            }
        }

        /// <summary>
        /// param conditions check on unTypedConstants
        /// </summary>
        /// <param name="listOfFormalParameterIdentInfo"></param>
        /// <param name="listOfRightNode"></param>
        /// <param name="isUnTypedConstantNotAllowed"></param>
        /// <returns></returns>
        protected bool CheckNoUntypedConstantsCondition(ISemanticManager semanticManager, IList<ISymbol> listOfFormalParameterIdentInfo, List<ISCLNode> listOfRightNode, bool isUnTypedConstantNotAllowed)
        {
            if (listOfFormalParameterIdentInfo == null || listOfRightNode == null)
            {
                return true;
            }
            if (isUnTypedConstantNotAllowed)
            {
                foreach (ISCLNode tempNode in listOfRightNode)
                {
                    if (tempNode.FirstChild != null)
                    {
                        ISCLExpression rightExpression = TreeTraveller.GetInstance.GetNextSiblingOf(tempNode.FirstChild, SCLNodeType.ExpressionChild) as ISCLExpression;
                        if (rightExpression != null)
                        {
                            // The condition is satisfied as soon as any actual in the group is a
                            // specified constant or has Int or INT type. Only when none qualifies
                            // is the error reported, on the first actual.
                            if (rightExpression.IsSpecifiedConst || rightExpression.SplType.TypeClass == TypeClass.Int || rightExpression.SplType.TypeClass == TypeClass.INT)
                            {
                                return true;
                            }
                        }
                    }
                }
                // No actual qualified, so the error is reported on the first node of the group.
                semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.PARAM_MUST_BE_SPECIFIED_CONST, listOfRightNode[0]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// param conditions check for no implicit conversion at all
        /// </summary>
        /// <param name="listOfFormalParameterIdentInfo"></param>
        /// <param name="listOfRightNode"></param>
        /// <param name="isFlagSet"></param>
        /// <returns></returns>
        private bool CheckForNoImplicitConversionAtAllCondition(ISemanticManager semanticManager, IList<ISymbol> listOfFormalParameterIdentInfo, List<ISCLNode> listOfRightNode, bool isFlagSet)
        {
            if (listOfFormalParameterIdentInfo == null || listOfRightNode == null)
            {
                return true;
            }
            if (isFlagSet)
            {
                ISplType firstSpecifiedConstType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;
                foreach (ISCLNode tempNode in listOfRightNode)
                {
                    ISCLExpression rightExpression = TreeTraveller.GetInstance.GetNextSiblingOf(tempNode.FirstChild, SCLNodeType.ExpressionChild) as ISCLExpression;
                    if (rightExpression != null)
                    {
                        //Fetch the first constant
                        if (firstSpecifiedConstType.TypeClass == TypeClass.Undef && rightExpression.IsSpecifiedConst)
                        {
                            firstSpecifiedConstType = rightExpression.SplType;
                            continue;
                        }
                        if (rightExpression.SplType.TypeClass != firstSpecifiedConstType.TypeClass && (rightExpression.IsSpecifiedConst))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_INVALID_OPERATOR_FOR_INTEGER_TYPES_MIXED, rightExpression, firstSpecifiedConstType.Name, rightExpression.SplType.Name);
                            return false;
                        }
                    }
                    else
                    {
                        // An actual without an expression fails the check without reporting an
                        // error.
                        return false; 
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// get all the in, output, inout parameters havingtype T3 of BuiltInFunc
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="parameters"></param>
        /// <param name="multiTypeFormalParamSymbols"></param>
        /// <param name="multiTypeParamList"></param>
        /// <returns></returns>
        private bool GetAllMultiTypeParameters(ISemanticManager semanticManager, ISCLIdent subNode, ISymbol[] parameters, ref List<ISymbol> multiTypeFormalParamSymbols, ref List<ISCLNode> multiTypeParamList, out bool isNoMultiType)
        {
            bool isSuccess = false;
            isNoMultiType = false;

            List<ISymbol> formalParameters = null;

            List<ISCLNode> actualParameters = ParametersList;
			// A parameter count range with min below max, together with enough formals, marks a
			// generic call with a variable parameter count. Its formal list is rebuilt from the
			// actuals. Otherwise, the formals come straight from the block's parameter list.
			if (MinParamters < MaxParamters && FormalParametersIdentInfoList.Count >= MinParamters)
            {
                if (!ProcessGenericFunctionCallParameters(semanticManager, subNode))
                {
                    return false;
                }
                formalParameters = FormalParametersIdentInfoList;
            }
            else
            {
                // This rebuilds the list from the block's parameters, without EN and ENO, and
                // ignores the stored member.
                formalParameters = GetFormalParametersIdentInfoList(parameters);
            }
            //return false if formal and actual list is not same
            if (formalParameters.Count != actualParameters.Count)
            {
                return false;
            }
            // formal params of type T3 appear like multi types.
            // one actual now should be passed to one of the formal params. 
            if (multiTypeFormalParamSymbols == null)
            {
                multiTypeFormalParamSymbols = new List<ISymbol>();
            }
            if (multiTypeParamList == null)
            {
                multiTypeParamList = new List<ISCLNode>();
            }

            for (int iParam = 0; iParam < actualParameters.Count; iParam++)
            {
                // Only a SymPa that is the direct first child counts here, unlike other places
                // that search the siblings.
                var symPar = actualParameters[iParam].FirstChild as ISCLSymPa;
                if (symPar != null)
                {
                    var identInfo = symPar.Symbol;

                    if (identInfo != null)
                    {
                        if (ParamAssignmentUtility.GetInstance.IsFormalParameterDefinesReturnType(symPar.Symbol))
                        {
                            multiTypeFormalParamSymbols.Add(identInfo);
                            multiTypeParamList.Add(actualParameters[iParam]);
                        }
                    }
                }
            }
            // The result is false either when nothing qualifies or when the counts differ.
            // isNoMultiType tells the two cases apart for the caller.
            if (multiTypeFormalParamSymbols.Count > 0)
            {
                isSuccess = true;
            }
            else
            {
                isNoMultiType = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// Checks whether the symbol has valid type specified
        /// </summary>
        /// <param name="multiTypeFormalParamSymbols"></param>
        /// <returns></returns>
        private bool IsValidMultiTypeIdentInfoList(List<ISymbol> multiTypeFormalParamSymbols)
        {
            // An empty list counts as valid.
            return multiTypeFormalParamSymbols.All(t => t.ParameterInfo?.ValidTypes != null);
        }

        /// <summary>
        /// shows maxsized type found from intersectionTypeNodes & actualExpressionTypes
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="interSectionTypeNodesList"></param>
        /// <param name="multiParamList"></param>
        /// <param name="isAllActualParametersUnspecified"></param>
        /// <param name="maxDataType"></param>
        /// <returns></returns>
        private bool GetMaxSizedDataType(ISemanticManager semanticManager, List<SclTypeNode> interSectionTypeNodesList, List<ISCLNode> multiParamList, out bool isAllActualParametersUnspecified, ref ISplType maxDataType)
        {
           
            maxDataType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;
            isAllActualParametersUnspecified = false;
            maxDataType = StandardFunctionCallUtil.GetInstance.GetMaxSizedDataTypeFromTheTypeNodesListFromSameCategory(semanticManager, interSectionTypeNodesList, multiParamList, out isAllActualParametersUnspecified);

            // If no common type exists and every actual is unspecified, the parser's ArithmeticMax
            // type is used instead of failing.
            if (UtilityClass.GetInstance.IsUndefType(maxDataType))
            {
                if (isAllActualParametersUnspecified)
                {
                    maxDataType = semanticManager.ParserOptions.ArithmeticMax;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Set type for all bit/num/undef actual expressions
        /// </summary>
        /// <param name="interSectionTypeNodes"></param>
        /// <param name="multiParamList"></param>
        /// <param name="knownType"></param>
        /// <returns></returns>
        private bool SetTypeForAllBitNumActualExpressions(ISemanticManager semanticManager, List<SclTypeNode> interSectionTypeNodes, List<ISCLNode> multiParamList, ref ISplType knownType)
        {
            bool isSuccess = true;
            ISCLExpression expression = null;
            ISplType maxSizedType = knownType;
            // The type node of knownType decides which of the two typing paths below is taken.
            SclTypeNode tempSclTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(knownType);
            // Types other than the integer classes are pushed onto each Undef actual. The integer
            // classes Int and INT instead try the signed candidates first and fall back to the
            // unsigned ones.
            if (tempSclTypeNode.SplType.TypeClass != TypeClass.Int && tempSclTypeNode.SplType.TypeClass != TypeClass.INT)
            {
                for (int exprIter = 0; exprIter < multiParamList.Count; exprIter++)
                {
                    expression = TreeTraveller.GetInstance.GetNextSiblingOf(multiParamList[exprIter].FirstChild, SCLNodeType.ExpressionChild) as ISCLExpression;
                    if (UtilityClass.GetInstance.IsUndefType(expression.SplType))
                    {
                        isSuccess = false;
                        //check for special types SSAR,PII,PIQ, VSTACK, Trans
                        // these types does not have knowntype and hence cant use SetTypeForRightExprOfAssignment
                        if (Assignment.IsSpecialType(semanticManager, knownType))
                        {
                            return isSuccess;
                        }
                        // The IEC Datatype checking is done in the call SetTypeForRightExprOfAssignment
                        if (semanticManager.ParserTypeSystem.SetTypeForRightExprOfAssignment(semanticManager, knownType, expression, false, false, null, 0d, 0d, false, true))
                        {
                            isSuccess = true;
                            // If typing the expression widened it beyond knownType, the wider type
                            // is reported back through knownType.
                            if (!expression.SplType.Equals(knownType))
                            {
                                maxSizedType = expression.SplType;
                            }
                        }
                        if (!isSuccess)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                List<SclTypeNode> signedNodeList = new List<SclTypeNode>();
                List<SclTypeNode> unsignedNodeList = new List<SclTypeNode>();
                StandardFunctionCallUtil.GetInstance.GetTypeNodesBySignedAndUnsigned(interSectionTypeNodes, ref signedNodeList, ref unsignedNodeList);
                // The signed candidates are tried first. The unsigned ones are used only if the
                // signed attempt fails.
                isSuccess = StandardFunctionCallUtil.GetInstance.SetType(semanticManager, signedNodeList, multiParamList);
                if(!isSuccess)
                {
                    isSuccess = StandardFunctionCallUtil.GetInstance.SetType(semanticManager, unsignedNodeList, multiParamList);
                }
            }
            // knownType is replaced only when typing an expression chose a different type.
            if (maxSizedType != knownType)
            {
                knownType = maxSizedType;
            }
            return isSuccess;
        }

        /// <summary>
        /// assign actual param to pass into formal and mark assigned param as typed
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="multiParamList"></param>
        /// <param name="multiTypeFormalParamSymbols"></param>
        /// <param name="maxSizedType"></param>
        /// <returns></returns>
        private bool DoParameterAssignmentSemantics(
                                                    ISemanticManager semanticManager,
                                                    List<ISCLNode> multiParamList, 
                                                    List<ISymbol> multiTypeFormalParamSymbols, 
                                                    ISplType maxSizedType)
        {
            bool isSuccess = true;
            ISCLSymPa formalIdentNode = null;
            ISCLExpression actualParamExpr = null;
            // multiParamList drives the loop, so multiTypeFormalParamSymbols must be at least as
            // long.
            for (int paramIter = 0; paramIter < multiParamList.Count; paramIter++)
            {
                // Formals and actuals are paired by index, so both lists must have equal length.
                // Every pair is checked, even after one fails.
                ParamAssignment paramAssignment = GetParamAssignmentClassObject(semanticManager, multiTypeFormalParamSymbols[paramIter]);
                formalIdentNode = TreeTraveller.GetInstance.GetNextSiblingOf(multiParamList[paramIter].FirstChild, SCLNodeType.SCL_SYMPAR) as ISCLSymPa;
                actualParamExpr = TreeTraveller.GetInstance.GetNextSiblingOf(multiParamList[paramIter].FirstChild, SCLNodeType.ExpressionChild) as ISCLExpression;
                if (!paramAssignment.DoParameterAssignmentSemantics(semanticManager, multiParamList[paramIter] as ISCLBaseNode, formalIdentNode, actualParamExpr , multiTypeFormalParamSymbols[paramIter], true, maxSizedType))
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }
        
        /// <summary>
        /// Set ReturnType For Parent Expression Node of BuiltIn Function Call if found
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="resultantType"></param>
        /// <param name="isAllActualParametersUnspecified"></param>
        /// <param name="isSetReturnType"></param>
        protected void SetReturnTypeForParentExpressionNodeOfBuiltInFunctionCall(ISCLIdent subNode, ISplType resultantType, 
                                                                                bool isAllActualParametersUnspecified, 
                                                                                bool isSetReturnType)
        {
            // The result type lives on the expression node two levels above the identifier. The
            // call node sits between them.
            var tempExpressionNode = subNode.Parent.Parent;
            if (tempExpressionNode != null && tempExpressionNode.ClassType == SCLNodeType.ExpressionChild)
            {
                // The expression's type is overwritten only when the caller asked for the return
                // type to be set.
                if (isSetReturnType)
                {
                    ((tempExpressionNode as ISCLExpression).SplType) = resultantType;
                }
                // The call result counts as a specified constant unless every actual is
                // unspecified and the instruction has no explicit return type.
                tempExpressionNode.IsSpecifiedConst = (!(isAllActualParametersUnspecified&&(!((subNode.Symbol).InstructionInfo.HasExplizitReturnType))));
            }
        }

        /// <summary>
        /// Basesd on parameter typetemplatename,form a list
        /// </summary>
        /// <param name="multiFormalParamIdentInfo"></param>
        /// <param name="multiParamlist"></param>
        /// <param name="templateName"></param>
        /// <param name="tempListOfformalSymbol"></param>
        /// <param name="tempListOfParamList"></param>
        private void FindListOfParamsWithSameTemplateName(IList<ISymbol> multiFormalParamIdentInfo, List<ISCLNode> multiParamlist                                                                        
                                                                        , string templateName
                                                                        , out IList<ISymbol> tempListOfformalSymbol
                                                                        , out List<ISCLNode> tempListOfParamList
                                                                )
        {
            tempListOfParamList = new List<ISCLNode>();
            tempListOfformalSymbol = multiFormalParamIdentInfo.Where(typeNode => typeNode.ParameterInfo?.TypeTemplateName == templateName).ToList();
            foreach (var tIdentInfo in tempListOfformalSymbol)
            {
                // IndexOf finds the first equal symbol. If the same formal symbol appears twice,
                // both entries map to the first actual.
                int onr = multiFormalParamIdentInfo.IndexOf(tIdentInfo);
                tempListOfParamList.Add(multiParamlist[onr]);
            }
        }

        /// <summary>
        /// Builds the formal parameter list of a generic function call from its actual parameters
        /// </summary>
        /// <param name="subNode"></param>
        /// <returns></returns>
        protected bool ProcessGenericFunctionCallParameters(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            bool success = true;
            // Loop should run in the list of parameters to form a identinfo list      
            List<ISymbol> tFormalParameterInfoList = new List<ISymbol>();
            List<int> onrList = new List<int>();
            // With no formals, a generic call cannot be mapped, and this is reported as a call
            // error.
            if (FormalParametersIdentInfoList.Count == 0)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_FUNCTION_CALL_MISSING, subNode.Parent);
                // The assignment form records that the call failed before returning.
                return success = false;
            }
            // The first formal in ONr order serves as the base for the positional lookup in
            // IsVariableExist below. An empty list is rejected above, so index 0 always exists
            // here.
            int firstDataMemSymbolID = FormalParametersIdentInfoList[0].SymbolID;
            //CHECK WHETHER ALL PARAMETERS ARE POSITIONAL OR NAMED
            // If true, check number of parameters enough or not and if its id correctly ordered
            if (ParameterAssignmentCount == ParametersList.Count)
            {
                foreach (ISCLNode paramNode in ParametersList)
                {
                    ISCLSymPa symPa = TreeTraveller.GetInstance.GetNextSiblingOf(paramNode.FirstChild, SCLNodeType.SCL_SYMPAR) as ISCLSymPa;
                    if (symPa != null)
                    {
                        onrList.Add(symPa.ONr);
                        tFormalParameterInfoList.Add(symPa.Symbol);
                    }
                }
                // call semantics for sequence of identinfo for Named Call
                if (!IsParametersSequenceInCorrectOrder(semanticManager, onrList, subNode))
                {
                    return success = false;
                }
            }
            else
            {
                // it's positional or mix of positional and named call
                // Identinfo of parameter available in Formal List, which is in the section and onr order
                for (int iParam = 0; iParam < ParametersList.Count; iParam++)
                {
                    onrList.Add(iParam);
                }
                // For positional call, IdentInfo is created based on list handled.
                // Before taking into the list check whether the ordering is proper
                for (int iKey = 0; iKey < onrList.Count; iKey++)
                {
                    // Each position is resolved relative to the first formal's SymbolID. An
                    // unresolved position is reported as a call error.
                    ISymbol identinfo = semanticManager.IdentCacheChecker.IsVariableExist(onrList[iKey], firstDataMemSymbolID, semanticManager.ParserOptions.NotInTransaction);
                    if (identinfo == null)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_FUNCTION_CALL_MISSING, subNode.Parent);
                        return success = false;
                    }
                    tFormalParameterInfoList.Add(identinfo);
                }
            }
            // This goes through the property setter, so the rebuilt list is sorted by ONr again
            // before it is stored.
            FormalParametersIdentInfoList = tFormalParameterInfoList;
            return success;
        }

        /// <summary>
        /// Get param assignment class object
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="multiTypeFormalParamSymbol"></param>
        /// <returns></returns>
        private ParamAssignment GetParamAssignmentClassObject(ISemanticManager semanticManager, ISymbol multiTypeFormalParamSymbol)
        {
            ISclTreeNodeOperator sclTreenodeOperator = null;
            SCL_SYNTAXINFOTYPE tSyntaxType = SCL_SYNTAXINFOTYPE.SCL_SI_NONE;
            Section section = multiTypeFormalParamSymbol.BasicInfo.Section;
            // The assignment handler is chosen by the formal's section. Any other section looks up
            // SCL_SI_NONE and may yield null.
            if (section == Section.VAR_INPUT)
            {
                tSyntaxType = SCL_SYNTAXINFOTYPE.SCL_SI_ASSIGNMENT_INPUT;
            }
            else if (section == Section.VAR_OUTPUT)
            {
                tSyntaxType = SCL_SYNTAXINFOTYPE.SCL_SI_ASSIGNMENT_OUTPUT;
            }
            else if (section == Section.VAR_IN_OUT)
            {
                tSyntaxType = SCL_SYNTAXINFOTYPE.SCL_SI_ASSIGNMENT_INOUT;
            }
            semanticManager.TryGetSemanticHandler(tSyntaxType, out sclTreenodeOperator);
            return sclTreenodeOperator as ParamAssignment;
        }

        /// <summary>
        /// Getting all data from the symPa node and adding those node to var onrList, tempList for validating the sequence
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="onrList"></param>
        /// <returns></returns>
        private bool IsParametersSequenceInCorrectOrder(ISemanticManager semanticManager, IList<int> onrList, ISCLIdent subNode)
        {
            bool success = true;
            ISymbol identInfo = null;
            if (!TryGetSymbol(semanticManager, subNode, out identInfo))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_FUNCTION_CALL_MISSING, subNode.Parent);
                return (false);
            }
            // Every index from 0 up to the count must appear among the collected ONr values. For
            // example, ONr values {0,2} fail at i=1 and report "IN1" as unavailable. Only the
            // first gap is reported, because the loop breaks there.
            for (int i = 0; i < onrList.Count; i++)
            {
                //The ONR value 33 = IN33 is used in builtInFunction MUX with explicit known return type
                if ((identInfo.BasicInfo.DisplayName.ToUpper(CultureInfo.InvariantCulture).Trim(new char[] { '"' }) == "MUX") && onrList[i] == 33)
                {
                    continue;
                }
                // In the sequence, m_FormalParameterList should contain the ONR of param whose Param assignment has ordered at index as i.
                if (!onrList.Contains(i))
                {
                    // criteria fails
                    success = false;
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_UNAVAILABLE_PARAM, subNode.Parent, "IN" + i);
                    break;
                }
            }
            return success;
        }

        /// <summary>
        /// Process parameters for Function Call and Function Block Call
        /// </summary>
        /// <param name="subNode"></param>
        /// <returns></returns>
        protected bool ProcessParametersFunctionCallAndFunctionBlockCall(ISCLIdent subNode)
        {
            // Returns true only when no SCL_SUBROUTINECALL node follows the first child of the
            // call's parent, so a call that has such a sibling is treated as not processable.
            return TreeTraveller.GetInstance.GetNextSiblingOf(subNode.Parent.FirstChild, SCLNodeType.SCL_SUBROUTINECALL) == null;
        }

        /// <summary>
        /// Pre-processes the parameters of the procedure call and initialilzes the members of this class
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="semanticManager"></param>
        /// <returns>True if it is able to process parameters else returns false</returns>
        /// <remarks>It is executed in the pre-pass of semantic analysis for procedure call</remarks>
        public bool PreProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            ISymbol identInfo = null;
            // Without a symbol, nothing can be preprocessed, and no error is reported here.
            if (!TryGetSymbol(semanticManager, subNode, out identInfo))
            {
                return false;
            }

            CheckForNestedMultiInstance(subNode, semanticManager.ErrorHandler);

            ISymbol[] parameters = null;
            int min, max;
            if (!GetParameters(identInfo, ref parameters, out min, out max))
            {
                // a message had been recorded already within block manager class
                // Get Parameters internally calls GetSymbol of blockManager
                IPLLMessage identInfoMessage = identInfo?.BasicInfo.Message;
                // The symbol's own message is reported when it has one. The generic error is used
                // only if the parent has no semantic error yet, so the same failure is not
                // reported twice.
                if (identInfoMessage != null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(identInfoMessage.MessageId, subNode, identInfoMessage.GetAdditionalText());
                }
                else
                {
                    // when the symbol is invalid, but had not been passed to the first semantic, 
                    // also the (DataStructure / identInfo) was not updated...
                    // accordingly, for error list updation, an error was not updated in the fist semantic.
                    if (!subNode.Parent.HasSemanticError)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_INTERNAL_NO_IDENT_INFOR, subNode);
                    }
                }
                return false;
            }

			// Any error node anywhere under the call stops preprocessing before the members are
			// updated.
			if (!CheckErrorInParameters(subNode.Parent))
            {
                return false;
            }

            // actual process start here. In case, the symbol has already been obtained through GetParameters,
            // at least valid check has been done. The member to obtain it as been through, too.
            UpdateParameterRelatedInfo(subNode, parameters, min, max);

            // Members are updated before BaseProcessParameters runs, so overrides can rely on
            // them.
            return BaseProcessParameters(subNode,semanticManager);
        }

        /// <summary>
        /// Issue error when FB instance is declared in FB
        /// </summary>
        /// <param name="subNode"></param>
        /// <param name="errorHandler"></param>
        private void CheckForNestedMultiInstance(ISCLNode subNode, ISemanticError errorHandler)
        {
            SymbolKind subNodeSymbolKind = subNode.Symbol.SymbolKind;
            ISymbol parentSymbol = SymbolHelper.GetParentSymbol(subNode.Symbol);

            if (parentSymbol == null)
            {
                return;
            }

            SymbolKind parentSymbolKind = parentSymbol.SymbolKind;

            // Check that no nested multi instance FBs are generated
            if (subNodeSymbolKind == SymbolKind.Variable && parentSymbolKind == SymbolKind.Variable)
            {
                // Allow IEC-timer and counter multi instance in IEC Lib, but afterwards error
                if (subNode.Symbol.InstructionInfo != null && subNode.Symbol.InstructionInfo.IsIecCounterTimer)
                {
                    return;
                }

                errorHandler.ReportSemanticError(MessageId.STL_SEMANTIC_INTERNAL_NO_IDENT_INFOR, subNode);
            }
        }

        /// <summary>
        /// Check whether specific lib constrains are fullfilled.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="subNode"></param>
        /// <returns></returns>
        protected bool DoLibSpecificCheck(ISemanticManager semanticManager, ISCLIdent subNode)
        {   
            ISymbol tSymbol = subNode.Symbol;

            // Without a type symbol there is no library check to run, so the call passes.
            if (tSymbol == null || SymbolHelper.GetTypeSymbol(tSymbol) == null)
            {
                return true;
            }

            int cprType = SymbolHelper.GetTypeSymbol(tSymbol).BasicInfo.RefID;
            ILibElementSpecificSyntaxCheck iObj = semanticManager.IdentCache.GetLibSpecificSyntaxCheck(cprType);
            // Types that have no registered library check always pass.
            if (iObj == null)
            {
                return true;
            }

            ILibElementSpecificSyntaxCheckData[] paramOfInterest;
            ILibElementSpecificSyntaxCheckData[] paramToBeChecked;

            Dictionary<int, ISCLNode>  nodes = new Dictionary<int, ISCLNode>();

            FillSpecificCheckParamArrays(subNode, iObj, out paramToBeChecked, out paramOfInterest, ref nodes);
            // If the library check passes, no messages are produced. Otherwise its messages are
            // reported, but the call still returns false.
            if (iObj.PostLangSyntaxCheck(cprType, paramToBeChecked, paramOfInterest))
            {
                return true;
            }

            List<IPLLMessage> messageList = new List<IPLLMessage>();

            GetNodeValue(semanticManager, paramToBeChecked, paramOfInterest, nodes, messageList);

            return false;
        }

        private void GetNodeValue(ISemanticManager semanticManager, ILibElementSpecificSyntaxCheckData[] paramToBeChecked, ILibElementSpecificSyntaxCheckData[] paramOfInterest, Dictionary<int, ISCLNode> nodes, List<IPLLMessage> messageList)
        {
            IPLLMessage[] messages = CreateMessages(paramOfInterest);

            if (messages != null)
                messageList.AddRange(messages);

            messages =  CreateMessages(paramToBeChecked);
            if(messages != null)
                messageList.AddRange(messages);

            if (messageList.Count > 0)
            {
                foreach (IPLLMessage message in messageList)
                {
                    // Only errors and warnings are reported. A message whose UId has no recorded
                    // node is reported with a null node.
                    if (message.Severity == MessageSeverity.Error || message.Severity == MessageSeverity.Warning)
                    {
                        ISCLNode matchNode;

                        nodes.TryGetValue(message.UId, out matchNode);

                        semanticManager.ErrorHandler.ReportErrorWithoutCreatingNewMessage(message, matchNode);
                    }
                }
            }
        }

        private IPLLMessage[] CreateMessages(ILibElementSpecificSyntaxCheckData[] param)
        {
            List<IPLLMessage> messageList = new List<IPLLMessage>();

            for (int i = 0; i < param.Length; i++)
            {
                if (param[i] == null)
                {
                    continue;
                }
                IMessageCell generatedMessage = param[i].MessageCell;

                if (generatedMessage != null)
                {
                    // Each message is tied to the actual parameter's UId, which is the key used
                    // later to find the node to report it on.
                    PLLMessage plMessage = new PLLMessage(generatedMessage, param[i].ActualParamUID, DetermineMessageSeverity(generatedMessage));
                    messageList.Add(plMessage);
                }
            }

            // The method returns null rather than an empty array when no cell holds a message.
            if (messageList.Count > 0)
            {
                return messageList.ToArray();
            }

            return null;
        }

        private MessageSeverity DetermineMessageSeverity(IMessageCell message)
        {
            MessageSeverity usedSeverity = MessageSeverity.Error;

            // Errors take precedence over warnings. A cell with neither is still treated as an
            // error.
            if (message.ErrorCount > 0)
                return MessageSeverity.Error;

            if (message.WarningCount > 0)
                return MessageSeverity.Warning;

            return usedSeverity;
        }

        private void FillSpecificCheckParamArrays(ISCLIdent subNode, ILibElementSpecificSyntaxCheck libSpecificCheck, out ILibElementSpecificSyntaxCheckData[] paramToBeChecked, out ILibElementSpecificSyntaxCheckData[] paramOfInterest, ref Dictionary<int, ISCLNode> nodes)
        {
            paramToBeChecked = libSpecificCheck.GetParametersToBeChecked();
            paramOfInterest = libSpecificCheck.GetParametersOfInterest();

            // Parameters of interest are filled before the parameters to be checked, and both
            // register their nodes in the same dictionary.
            FillSpecificCheckParamArraysUidRefId(subNode, ref paramOfInterest, ref nodes);
            FillSpecificCheckParamArraysUidRefId(subNode, ref paramToBeChecked, ref nodes);
        }

        private void FillSpecificCheckParamArraysUidRefId(ISCLIdent subNode, ref ILibElementSpecificSyntaxCheckData[] paramArray, ref Dictionary<int, ISCLNode> nodes)
        {
            for (int i = 0; i < paramArray.Length; i++)
            {
                // Formal Param Num of = 0 means complete function call...
                if (paramArray[i].FormalParamNum == 0)
                {
                    paramArray[i].ActualParamUID = subNode.UId;
                    paramArray[i].ActualParamRefID = subNode.Symbol.BasicInfo.RefID;

                    // The same node can be referenced by several check entries, so it is added
                    // only once.
                    if (!nodes.ContainsKey(subNode.UId))
                    {
                        nodes.Add(subNode.UId, subNode);
                    }

                    continue;
                }

                List<ISCLNode> paramList = ParametersList;

                int paramOnr = paramArray[i].FormalParamNum - 1;

                foreach (var param in paramList)
                {
                    var paramNode = param as ISCLParam;

                    // Positional expressions have no formal ONr and cannot match, so they are
                    // skipped.
                    if (paramNode == null)
                        continue;

                    // The ONr is compared with a nullable value, so formals without parameter info
                    // never match.
                    if (paramOnr == paramNode.FirstChild.Symbol?.ParameterInfo?.ONr)
                    {
                        ISCLNode node = paramNode.FirstChild.GetNextSibOf(SCLNodeType.ExpressionChild);

                        CheckLibSpecificSyntaxForExpression(paramArray, nodes, i, node);
                        break;
                    }
                }
            }
        }

        private void CheckLibSpecificSyntaxForExpression(ILibElementSpecificSyntaxCheckData[] paramArray, Dictionary<int, ISCLNode> nodes, int i, ISCLNode expression)
        {
            if (expression == null)
            {
                return;
            }

            // The reference ID is cleared first, so it stays 0 when the expression has no
            // resolvable symbol.
            paramArray[i].ActualParamRefID = 0;
            paramArray[i].ActualParamUID = expression.UId;

            // The same expression can be referenced by several check entries, so it is added only
            // once.
            if (!nodes.ContainsKey(expression.UId))
            {
                nodes.Add(expression.UId, expression);
            }

            // Only a composite expression with children can provide a symbol reference. For other
            // nodes only the UId is recorded.
            if (!(expression is SCLExpression) || expression.FirstChild == null)
            {
                return;
            }

            ISCLNode tempActualNode = expression.FirstChild;
            SCL_SYNTAXINFOTYPE sclType = (expression as ISCLExpression).SI;
            tempActualNode = CheckCompareActualParameterAndsclSyntaxInfoType(tempActualNode, sclType);

            if (tempActualNode == null)
            {
                return;
            }

            ISymbol tempNode = tempActualNode.Symbol;

            if (tempNode == null)
            {
                return;
            }

            paramArray[i].ActualParamRefID = tempNode.BasicInfo.RefID;
        }

        private ISCLNode CheckCompareActualParameterAndsclSyntaxInfoType(ISCLNode actualParameter, SCL_SYNTAXINFOTYPE sclSyntaxinfotype)
        {
            if (actualParameter is SCLExpression)
            {
                switch (sclSyntaxinfotype)
                {
                    case SCL_SYNTAXINFOTYPE.SCL_SI_COMPARE_BLOCK:
                    case SCL_SYNTAXINFOTYPE.SCL_SI_CONDITIONAL_EXPR:
                    case SCL_SYNTAXINFOTYPE.SCL_SI_COMPARE_EXPR:
                        {
                            // For comparison and conditional expressions, the symbol is taken from
                            // the last operand.
                            while (actualParameter.NextSib != null)
                            {
                                actualParameter = actualParameter.NextSib;
                            }
                            break;
                        }
                }
            }
            return actualParameter;
        }

        /// <summary>
        /// Validates parameter
        /// </summary>
        /// <param name="funcNode"></param>
        /// <returns></returns>
        private bool CheckErrorInParameters(ISCLNode funcNode)
        {
            int numOfExpressions = funcNode.NoOfBranches;
            for (int exprIter = 0; exprIter < numOfExpressions; exprIter++)
            {
                ISCLNode tempExprNode = funcNode.GetChild(exprIter);
                // The walk descends into every child branch and fails on the first leaf that
                // carries an error. Only leaf nodes are tested.
                if (tempExprNode.NoOfBranches != 0)
                {
                    if (!CheckErrorInParameters(tempExprNode))
                    {
                        return false;
                    }
                }
                else
                {
                    if (tempExprNode.HasError)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

    }
}
