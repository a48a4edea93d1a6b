namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
    using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
    using Siemens.Welrator.PlcLanguages.PLInterface;

    using SCLTypeSystem;
    using Siemens.Welrator.Lang.API.TypeSystem;
    using TypeCategories = SCLTypeSystem.TypeCategories;
    using Siemens.Welrator.Lang.Model.Idents;

    internal partial class ParamAssignment : Assignment
    {
        #region Fields

        /// <summary>
        /// Symbol info for the formal parameter(symbol information for the Left hand side of the Param Assignment)
        /// </summary>
        private ISymbol m_LeftSymbol;

        /// <summary>
        /// Symbol info for the Actual parameter(symbol information for the Right hand side of the Param Assignment)
        /// </summary>
        private ISymbol m_RightSymbol;

        /// <summary>
        /// The Section of the Symbol For the Actual parameter(of the Rhs)
        /// </summary>
        private Section m_RightSymbolInfoSection;

        /// <summary>
        /// The section of the Symbol for the Formal Parameter(of the Lhs)
        /// </summary>
        private Section m_LeftSymbolInfoSection;

        /// <summary>
        /// The  type of the Symbol For the Formal Parameter(of the Lhs)
        /// </summary>
        private ISplType m_LeftSymbolInfoType;

        /// <summary>
        /// The Type of the Symbol for the Actual Parameter( of the Rhs)
        /// </summary>
        private ISplType m_RightSymbolInfoType;

        /// <summary>
        /// The type node of left side
        /// </summary>
        private SclTypeNode m_LeftTypeNode;

        /// <summary>
        /// The type node of right side
        /// </summary>
        private SclTypeNode m_RightTypeNode;

        /// <summary>
        /// Symbol info of the callee block after the call symbol
        /// </summary>
        private ISymbol m_CalleeSymbol;

        /// <summary>
        /// Symbol info of the caller block after the call symbol
        /// </summary>
        private ISymbol m_CallerSymbol;

        /// <summary>
        /// Type of callee after conversion to LegacyIdentInfo
        /// </summary>
        private ISplType m_CalleeIdentInfoType;

        /// <summary>
        /// Type of caller after conversion to LegacyIdentInfo
        /// </summary>
        private ISplType m_CallerIdentInfoType;

        /// <summary>
        /// The expression on the right hand side of the param assignment
        /// </summary>
        private ISCLExpression m_RightExpression;
        /// <summary>
        /// The paramassignment node
        /// </summary>
        private ISCLBaseNode m_ParamAssignNode;

        private IList<DataTypeConditions> m_FormalIdentConditions;

        /// <summary>
        /// holds the calleesub node when DoSemantics is invoked from CallStatement
        /// </summary>
        private static ISCLIdent m_calleeSubNode;

        private bool m_IsThrowWarning;

        private bool m_IsCandidateForWeakTypeChecking;

        private bool m_IsImplicitCheckAlreadyPerformed = false;

        private bool m_IsNotSupportedLossyImplicitConversion;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the type node of left side
        /// </summary>
        protected SclTypeNode LeftTypeNode
        {
            get { return m_LeftTypeNode; }
            set { m_LeftTypeNode = value; }
        }

        /// <summary>
        /// Gets or sets the type node of right side
        /// </summary>
        protected SclTypeNode RightTypeNode
        {
            get { return m_RightTypeNode; }
            set { m_RightTypeNode = value; }
        }

        /// <summary>
        /// Section of the right symbolinfo
        /// </summary>
        protected Section RightSymbolInfoSection
        {
            get { return m_RightSymbolInfoSection; }
            set { m_RightSymbolInfoSection = value; }
        }

        /// <summary>
        /// Section of the left symbolinfo
        /// </summary>
        protected Section LeftSymbolInfoSection
        {
            get { return m_LeftSymbolInfoSection; }
            set { m_LeftSymbolInfoSection = value; }
        }

        /// <summary>
        /// Type of the left symbolinfo
        /// </summary>
        protected ISplType LeftSymbolInfoType
        {
            get { return m_LeftSymbolInfoType; }
            set { m_LeftSymbolInfoType = value; }
        }

        /// <summary>
        /// Type of the right symbolinfo
        /// </summary>
        protected ISplType RightSymbolInfoType
        {
            get { return m_RightSymbolInfoType; }
            set { m_RightSymbolInfoType = value; }
        }

        /// <summary>
        /// rigth expression
        /// </summary>
        protected ISCLExpression RightExpression
        {
            get { return m_RightExpression; }
            set { m_RightExpression = value; }
        }

        protected bool IsThrowWarning
        {
            get { return m_IsThrowWarning; }
            set { m_IsThrowWarning = value; }
        }

        /// <summary>
        /// Gets or Sets the
        /// </summary>
        protected bool IsCandidateForWeakTypeChecking
        {
            get { return m_IsCandidateForWeakTypeChecking; }
            set { m_IsCandidateForWeakTypeChecking = value; }
        }

        /// <summary>
        /// Gets or Sets the
        /// </summary>
        protected bool IsImplicitCheckAlreadyPerformed
        {
            get { return m_IsImplicitCheckAlreadyPerformed; }
            set { m_IsImplicitCheckAlreadyPerformed = value; }
        }

        protected bool IsNotSupportedLossyImplicitConversion
        {
            get { return m_IsNotSupportedLossyImplicitConversion; }
            set { m_IsNotSupportedLossyImplicitConversion = value; }
        }

        /// <summary>
        /// Gets or sets the param assign node
        /// </summary>
        protected ISCLBaseNode ParamAssignNode
        {
            get { return m_ParamAssignNode; }
            set { m_ParamAssignNode = value; }
        }

        /// <summary>
        /// Type of callee after conversion to LegacyIdentInfo
        /// </summary>
        protected ISplType CalleeIdentInfoType
        {
            get { return m_CalleeIdentInfoType; }
            set { m_CalleeIdentInfoType = value; }
        }

        /// <summary>
        /// Type of caller after conversion to LegacyIdentInfo
        /// </summary>
        protected ISplType CallerIdentInfoType
        {
            get { return m_CallerIdentInfoType; }
            set { m_CallerIdentInfoType = value; }
        }

        #endregion

        /// <summary>
        /// Does semantics of the class
        /// </summary>
        /// <param name="semanticManager">semantic manager</param>
        /// <param name="visitableNode">visitable node</param>
        /// <returns>status of validity</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Not to be executed as semantics of param assignment are done by different classes depending on the callee
            return true;
        }

        protected bool ParamPassingRulesForCalls()
        {

            // Both the formal symbol and the actual symbol must be resolved before any passing
            // rule can apply.
            if (GetLeftSymbolInfo() == null || GetRightSymbolInfo() == null)
            {
                return false;
            }
            return true;
        }



        protected ISymbol GetCalleeIdentInfo(ISCLNode paramNode, ISemanticManager semanticManager)
        {
            ISymbol calleeSymbol = null;
            // The callee identifier is normally the IDENT sibling just before the parameter list's
            // parent. This field is static, so every ParamAssignment instance shares the last
            // callee node found, and each call overwrites it.
            m_calleeSubNode = TreeTraveller.GetInstance.GetPreviousSiblingOf(paramNode.Parent, SCLNodeType.IDENT) as ISCLIdent;
            if (m_calleeSubNode == null)
            {
                // For Call instruction, the statement node has parenthesis node after the call node
                ISCLNode paraNode = TreeTraveller.GetInstance.GetPreviousSiblingOf(paramNode.Parent, SCLNodeType.PARA);
                // When no IDENT sibling precedes the list, the callee is searched after the first
                // child of a preceding PARA node. If neither search finds it, the method returns
                // null and no callee symbol is resolved.
                if (paraNode != null && paraNode.FirstChild != null)
                {
                    m_calleeSubNode = TreeTraveller.GetInstance.GetNextSiblingOf(paraNode.FirstChild, SCLNodeType.IDENT) as ISCLIdent;
                }
                if (m_calleeSubNode == null)
                {
                    return null;
                }
            }
            // A callee node whose symbol cannot be resolved also yields null, so callers must
            // handle null for both an unresolved node and an unresolved symbol.
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, m_calleeSubNode, out calleeSymbol))
            {
                return null;
            }
            return calleeSymbol;
        }

        /// <summary>
        /// Will perform param assignment validation for pointer types
        /// </summary>
        /// <param name="legacyIdentInfoTypeTranslator">legacy type translator</param>
        /// <returns>status of validity</returns>
        protected bool IsValidElementaryToNumberType(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // A pointer actual, or an array whose element type is a pointer, is accepted.
            // Everything else, including an unresolved right symbol, returns false.
            if (GetRightSymbolInfo() != null && RightSymbolInfoType.TypeClass == TypeClass.POINTER)
            {
                return true;
            }
            if (GetRightSymbolInfo() != null && RightSymbolInfoType.TypeClass == TypeClass.ARRAY)
            {
                if (legacyIdentInfoTypeTranslator.TranslateElementType(GetRightSymbolInfo()).TypeClass == TypeClass.POINTER)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set the left symbol information of the class ParamAssignment
        /// </summary>
        /// <param name="symbol">symbol to be set to symbolInfo</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacy ident info translator</param>
        protected void SetLeftSymbolInfo(ISymbol symbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            m_LeftSymbol = symbol;
            // For a null symbol, the section and type are left holding their previous values
            // rather than being cleared.
            if (null != m_LeftSymbol)
            {
                m_LeftSymbolInfoSection = m_LeftSymbol.BasicInfo.Section;

                //IwA:351827 - Fix to support types based on complex types when passing to an function
                m_LeftSymbolInfoType = legacyIdentInfoTypeTranslator.TranslateType(m_LeftSymbol);
            }
        }

        /// <summary>
        /// gets the left symbol information of the class ParamAssignment
        /// </summary>
        /// <returns>left symbol information</returns>
        protected ISymbol GetLeftSymbolInfo()
        {
            return m_LeftSymbol;
        }

        /// <summary>
        /// Set the right symbol information of the class ParamAssignment
        /// </summary>
        /// <param name="symbol">symbol to be set to symbolInfo</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacy ident info translator</param>
        protected void SetRightSymbolInfo(ISymbol symbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            m_RightSymbol = symbol;
            if (null != m_RightSymbol)
            {
                m_RightSymbolInfoSection = m_RightSymbol.BasicInfo.Section;
                m_RightSymbolInfoType = legacyIdentInfoTypeTranslator.TranslateType(m_RightSymbol);

                // For x -> is treated as indirect assignment, and the additional check for the type to array will 
                // ensure that this is resolved.
                if (m_RightSymbolInfoType.TypeClass == TypeClass.ARRAY && RightExpression != null 
                    && RightExpression.SplType.TypeClass != TypeClass.ARRAY)
                {
                    m_RightSymbolInfoType = legacyIdentInfoTypeTranslator.TranslateElementType(m_RightSymbol);
                }
            }
        }

        /// <summary>
        /// gets the right symbol information of the class ParamAssignment
        /// </summary>
        /// <returns>right symbol information</returns>
        protected ISymbol GetRightSymbolInfo()
        {
            return m_RightSymbol;
        }

        /// <summary>
        /// Set the caller identifier info of the class ParamAssignment
        /// </summary>
        /// <param name="symbol">symbol to be set to symbolInfo</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacy ident info translator</param>
        private void SetCallerIdentInfo(ISymbol symbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            m_CallerSymbol = symbol;
            if (null != m_CallerSymbol)
            {
                m_CallerIdentInfoType = legacyIdentInfoTypeTranslator.TranslateType(m_CallerSymbol);
            }
        }

        /// <summary>
        /// gets the caller identifier information of the class ParamAssignment
        /// </summary>
        /// <returns>right symbol information</returns>
        private ISymbol GetCallerIdentInfo()
        {
            return m_CallerSymbol;
        }

        /// <summary>
        /// Set the callee identifier info of the class ParamAssignment
        /// </summary>
        /// <param name="symbol">symbol to be set to symbolInfo</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacy ident info translator</param>
        protected void SetCalleeIdentInfo(ISymbol symbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            m_CalleeSymbol = symbol;
            if (null != m_CalleeSymbol)
            {
                m_CalleeIdentInfoType = legacyIdentInfoTypeTranslator.TranslateType(m_CalleeSymbol);
            }
        }

        /// <summary>
        /// gets the callee identifier information of the class ParamAssignment
        /// </summary>
        /// <returns>right symbol information</returns>
        protected ISymbol GetCalleeIdentInfo()
        {
            return m_CalleeSymbol;
        }

        #region prim c Param assignment checks
        private bool IsValidPrimCAssignmentToAny(ISemanticManager semanticManager)
        {
            TargetCpu currentTarget = semanticManager.ParserOptions.CurrentCpu;
            // This assumes the right expression is a node whose first child is a base node. A null
            // expression or child would throw here.
            SCL_SYNTAXINFOTYPE syntaxType = ((RightExpression as ISCLNode).FirstChild as ISCLBaseNode).SI;
            // Actuals whose element type is an FC, FB, SFC or DB reference are accepted for every
            // CPU before the syntax check below.
            if(IsValidPrimCAssignmentToAnyForElementTypeCheck(semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(GetRightSymbolInfo())))
            {
                return true;
            }
            
            // Classic CPUs accept identifiers, FB and call syntax, or a NULL constant. Other CPUs
            // accept a typed constant, call syntax or a NULL constant instead.
            if (UtilityClass.GetInstance.IsClassicCPU(currentTarget))
            {
                if (syntaxType == SCL_SYNTAXINFOTYPE.IDENTIFIER || syntaxType == SCL_SYNTAXINFOTYPE.FB ||
                     syntaxType == SCL_SYNTAXINFOTYPE.CALL || ParamAssignmentUtility.GetInstance.IsNullConstant((RightExpression as ISCLNode).FirstChild as ISCLBaseNode))
                {
                    return true;
                }
            }
            else
            {
                if (syntaxType == SCL_SYNTAXINFOTYPE.TYPE_CONST ||
                    syntaxType == SCL_SYNTAXINFOTYPE.CALL || ParamAssignmentUtility.GetInstance.IsNullConstant((RightExpression as ISCLNode).FirstChild as ISCLBaseNode))
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsValidElementTypeForFC(ISplType elementType)
        {
            // This tests the actual's own type for FC, but tests the element type for the other
            // kinds.
            if (RightSymbolInfoType.TypeClass == TypeClass.FC || elementType.TypeClass == TypeClass.DB_FB_REF
                || elementType.TypeClass == TypeClass.FB || elementType.TypeClass == TypeClass.DB_UDT_REF
                || elementType.TypeClass == TypeClass.SFC)
            {
                return true;
            }
            return false;
        }

        private bool IsValidPrimCAssignmentToAnyForElementTypeCheck(ISplType elementType)
        {
            if (GetRightSymbolInfo() != null && IsValidElementTypeForFC(elementType))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Indexed Extended Param Assignment Checks

        private bool IsValidAddOffExpressionToAnyAndPointerTypeParamAssignmentForAllCalls()
        {
            // Address-offset actuals are always accepted. A data block actual only marks the
            // data-copy warning, which is reported later for classic CPUs.
            if (RightSymbolInfoSection == Section.DataBlock)
            {
                IsThrowWarning = true;
            }

            return true;
        }
        #endregion

        #region Exp param assignment check(s)
        private bool IsValidExpAssignmentToVariant()
        {
            ISymbol parentSymbol = SymbolHelper.GetParentSymbol(GetLeftSymbolInfo());
            string curElementName = parentSymbol == null ? null : parentSymbol.BasicInfo.RawName;

            // A VARIANT formal accepts a typed constant or a NULL constant. It also accepts a
            // symbolic constant, but only when the formal's parent is named typeof or type_of
            // (case-insensitive).
            if (((RightExpression as ISCLNode).FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.TYPE_CONST ||
                ParamAssignmentUtility.GetInstance.IsNullConstant((RightExpression as ISCLNode).FirstChild as ISCLBaseNode) ||
                ((curElementName != null && (curElementName.Equals("typeof", StringComparison.InvariantCultureIgnoreCase) ||
                                             curElementName.Equals("type_of", StringComparison.InvariantCultureIgnoreCase))) &&
                														(RightExpression as ISCLNode).FirstChild != null &&
                														UtilityClass.GetInstance.IsSymbolicConstant(((RightExpression as ISCLNode).FirstChild as ISCLBaseNode).SI)))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Var/DB Assignment checks
        private bool IsValidVarDBParameterAssignment(ISemanticManager semanticManager, ISemanticError errorHandler, ISCLExpression rightExpression, ref bool isErrorReported)
        {
            TargetCpu cpu = semanticManager.ParserOptions.CurrentCpu;

            bool rules = true;
            // Pairs the caller kind with the callee kind. An OB caller is handled like an FC.
            // Callers other than FB, FC or OB, and callee kinds not listed that are not the
            // built-in function type, pass without checks.
            switch (CallerIdentInfoType.TypeClass)
            {
                case TypeClass.FB:
                    switch (CalleeIdentInfoType.TypeClass)
                    {
                        case TypeClass.FC:
                        case TypeClass.DB_FC_REF:
                            rules = IsValidVarDBParameterAssignmentForFBToFCCall(semanticManager, errorHandler, rightExpression, ref isErrorReported);
                            break;

                        case TypeClass.ANY:
                        case TypeClass.FB:
                        case TypeClass.DB_FB_REF:
                        case TypeClass.UDT:
                        case TypeClass.DB_UDT_REF:
                            rules = IsValidVarDBParameterAssignmentForFBToFBCall(semanticManager, errorHandler, rightExpression, ref isErrorReported);
                            break;

                        default:
                            // A built-in function callee is checked with the FB-to-FC rules,
                            // because it is matched by type equality rather than by type class.
                            if (CalleeIdentInfoType.Equals(SclTypes.BuildInFunction))
                            {
                                rules = IsValidVarDBParameterAssignmentForFBToFCCall(semanticManager, errorHandler, rightExpression, ref isErrorReported);
                            }
                            break;
                    }
                    break;

                case TypeClass.FC:
                case TypeClass.OB:
                    switch (CalleeIdentInfoType.TypeClass)
                    {
                        case TypeClass.FC:
                        case TypeClass.DB_FC_REF:
                            rules = IsValidVarDBParameterAssignmentForFCToFCCall(semanticManager, errorHandler, rightExpression, ref isErrorReported);
                            break;

                        case TypeClass.ANY:
                        case TypeClass.FB:
                        case TypeClass.DB_FB_REF:
                        case TypeClass.UDT:
                        case TypeClass.DB_UDT_REF:
                            rules = IsValidVarDBParameterAssignmentForFCToFBCall(semanticManager, errorHandler, rightExpression, ref isErrorReported);
                            break;

                        default:
                            // A built-in function callee called from an FC or OB uses the FC-to-FC
                            // rules.
                            if (CalleeIdentInfoType.Equals(SclTypes.BuildInFunction))
                            {
                                rules = IsValidVarDBParameterAssignmentForFCToFCCall(semanticManager, errorHandler, rightExpression, ref isErrorReported);
                            }
                            break;
                    }
                    break;
            }
            return rules;
        }
        #endregion

        /// <summary>
        /// Changes made to the CheckSemantics.
        /// this calls the corresponding method if the caller is a function or a function block etc.
        /// LeftSymbolInfo is the formal param info ,  RightSymbolInfo is the Actual param info.
        /// LeftSymbolInfoType is the type of the formal param ,  RightSymbolInfoType is the type of the  Actual param
        /// </summary>
        /// <param name="semanticManager">semantic manager</param>
        /// <param name="paramAssignNode">parameter assignment scl tree node</param>
        /// <param name="rightExpression">SclExpression</param>
        /// <returns>true or false</returns>
        protected bool IsValidParameterAssignment(
            ISemanticManager semanticManager,
            ISCLNode paramAssignNode,
            ISCLExpression rightExpression)
        {
            bool status = true;
            bool isErrorReported = false;

            // Analysis runs on the inner expression that the tree traveller returns, when there is
            // one. Otherwise the expression passed in is used as it is.
            ISCLExpression tempExpr = TreeTraveller.GetInstance.GetValidExpressionForParamassignment(rightExpression);
            if (tempExpr != null)
            {
                rightExpression = tempExpr;
            }
            // Without both caller and callee symbols no rule can be chosen. The method returns
            // false here without reporting an error and without running the access and memory
            // checks.
            if (GetCallerIdentInfo() == null || GetCalleeIdentInfo() == null)
            {
                return false;
            }
            // The syntax kind of the actual expression selects the rule set. Any kind not listed
            // falls through to the complex-expression check.
            switch ((rightExpression as ISCLBaseNode).SI)
            {
                case SCL_SYNTAXINFOTYPE.SIGNEDEXPRESSION:
                    status = CheckExpressionParamAssignmentRules(semanticManager);
                    break;

                case SCL_SYNTAXINFOTYPE.PRIM_D:
                    status = IsValidPrimDExpressionParamAssignment(semanticManager, rightExpression, ref isErrorReported);
                    break;

                case SCL_SYNTAXINFOTYPE.DOT:
                    status = IsValidDotExpressionParamAssignment(semanticManager, rightExpression);
                    break;

                case SCL_SYNTAXINFOTYPE.IND:
                    status = IsValidIndExpressionParamAssignment(semanticManager, rightExpression);
                    break;

                case SCL_SYNTAXINFOTYPE.ADDOFF_EXP:
                    status = CheckAddOffExpressionParamAssignmentRules(semanticManager, rightExpression);
                    break;

                case SCL_SYNTAXINFOTYPE.SELSLICE:
                    status = CheckSelSliceExpressionParamAssignmentRules(semanticManager, rightExpression);
                    break;

                case SCL_SYNTAXINFOTYPE.CHECKED_REF_EXPRESSION:
                    // A checked reference passed to an Input formal is validated like a complex
                    // expression; for any other section the reference rules apply. This
                    // dereferences the left symbol without a null check, so it must be set before
                    // this point.
                    if (GetLeftSymbolInfo().BasicInfo.Section == Section.Input)
                    {
                        status = IsValidComplexExprParameterAssignment();
                    }
                    else
                    {
                        status = IsValidReferenceExpressionParamAssignment();
                    }
                    break;

                case SCL_SYNTAXINFOTYPE.IDENTFUNC:
                    // Ignore function calls for param assignments. 
                    // They are handled in the CallStatementListNode - handling special cases like LOW_BOUND etc.,
                    status = true;
                    break;

                default:
                    status = IsValidComplexExprParameterAssignment();
                    break;
            }
            // A generic parameter error is reported only when the sub-check failed and did not
            // already report its own error. On failure the method returns early, so no data-copy
            // warnings are raised for a rejected assignment.
            if (!status && !isErrorReported)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STAT_SEM_ERROR_PARAMS, paramAssignNode);
                return status = false;
            }
            CheckParameterAccessAndMemoryViolations(semanticManager, paramAssignNode, rightExpression);
            // The warning flag is reset after each assignment, so a warning raised for one
            // parameter does not carry over to the next.
            IsThrowWarning = false;
            return status;
        }

        private bool IsValidReferenceExpressionParamAssignment()
        {
            bool isValid = true;
            // A reference actual may not feed elementary, derived or parameter formals. Reference
            // to reference is then decided by caller and callee kind. Non-reference actuals, and
            // formals in none of these categories, are accepted.
            if((RightTypeNode.TypeCategory & TypeCategories.AnyRef) == TypeCategories.AnyRef)
            {
                if ((LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
                {
                    isValid = false;
                }
                else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived)
                {
                    isValid = false;
                }
                else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
                {
                    isValid = false;
                }
                else if ((LeftTypeNode.TypeCategory & TypeCategories.AnyRef) == TypeCategories.AnyRef)
                {
                    isValid = IsValidReferenceToReferenceTypeParamAssignment();
                }
            }
            return isValid;
        }
               
        private bool IsValidReferenceToReferenceTypeParamAssignment()
        {
            bool status = true;
            if (GetCallerIdentInfo() == null || GetCalleeIdentInfo() == null)
            {
                return false;
            }
            // Calls from an FC or OB into an FB or an FB instance DB are rejected. FC callees are
            // checked by the specific rule. Any other caller or callee pairing is accepted by
            // default.
            switch (CallerIdentInfoType.TypeClass)
            {
                case TypeClass.FC:
                case TypeClass.OB:

                    switch (CalleeIdentInfoType.TypeClass)
                    {
                        case TypeClass.FC:
                            status = IsValidReferenceToReferenceTypeParamAssignmentForFCToFCCall();
                            break;
                        case TypeClass.FB:
                        case TypeClass.DB_FB_REF:
                            status = false;
                            break;
                    }
                    break;

                case TypeClass.FB:

                    switch (CalleeIdentInfoType.TypeClass)
                    {
                        case TypeClass.FC:
                            status = IsValidReferenceToReferenceTypeParamAssignmentForFBToFCCall();
                            break;

                        case TypeClass.FB:
                        case TypeClass.DB_FB_REF:
                            status = false;
                            break;
                    }
                    break;
            }
            return status;
        }

        /// <summary>
        /// From an FB into an FC, only actuals declared in a data block may be passed to a
        /// reference formal.
        /// </summary>
        private bool IsValidReferenceToReferenceTypeParamAssignmentForFBToFCCall()
        {
        
           // a stat dbstruct or temp should not be able to assigned to a ref or variant
            return GetRightSymbolInfo().BasicInfo.Section == Section.DataBlock;
           }
        
        /// <summary>
        /// The base rule rejects reference to reference passing between FCs. Derived classes may
        /// allow it by overriding this method.
        /// </summary>
        protected virtual bool IsValidReferenceToReferenceTypeParamAssignmentForFCToFCCall()
        {
            return false;
        }

        #region Checks for paramaccess types and memory area violations
        private void CheckParameterAccessAndMemoryViolations(ISemanticManager semanticManager, ISCLNode paramAssignNode, ISCLExpression rightExpression)
        {
            if (GetLeftSymbolInfo() != null && GetRightSymbolInfo() != null)
            {
                ISplType leftSymbolInfoType = LeftSymbolInfoType;
                // Library and built-in formals are checked against their element type instead of
                // the translated type. The parameter-type test below therefore sees the type of
                // the element.
                if (SymbolHelper.IsLibraryOrBuiltInParameterSymbol(GetLeftSymbolInfo()))
                {
                    leftSymbolInfoType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(GetLeftSymbolInfo());
                }

                // false condition means, the LHS is a param_access type
                if (!ParamAssignmentUtility.GetInstance.IsParameterType(leftSymbolInfoType)) 
                {
                    // Walk up the right symbol's parent chain and keep the section of the
                    // outermost parent, so a struct member or array element is judged by the
                    // section of the variable it belongs to. With no parent, the section set by
                    // SetRightSymbolInfo stays. This overwrites RightSymbolInfoSection, so any
                    // check after this point sees the outermost section.
                    for (ISymbol parentSymbol = SymbolHelper.GetParentSymbol(GetRightSymbolInfo()); parentSymbol != null; parentSymbol = SymbolHelper.GetParentSymbol(parentSymbol))
                    {
                        RightSymbolInfoSection = parentSymbol.BasicInfo.Section;
                    }
                    // An input passed on to an output or in/out formal gets the data-copy warning.
                    // This branch runs only when the formal is not a parameter-access type.
                    if (RightSymbolInfoSection == Section.Input && (LeftSymbolInfoSection == Section.Output || LeftSymbolInfoSection == Section.InOut))
                    {
                        semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.STAT_SEM_W_AVOID_DATACOPY1, paramAssignNode, (rightExpression as ISCLNode).DeepText, GetLeftSymbolInfo().BasicInfo.DisplayName);
                    }
                }
                // To handle warnings for VariantToPrimE assgignment like AnyInput to VariantOutput[a], VariantDb1[b] and so on..
                else if (leftSymbolInfoType.TypeClass == TypeClass.VARIANT)
                {
                    // For a VARIANT formal, the warning is deferred through m_IsThrowWarning.
                    // Input to Output/InOut and InOut to Output/Input count as risky.
                    // RightSymbolInfoSection here is the symbol's own section, because the parent
                    // walk above runs only in the other branch.
                    if ((RightSymbolInfoSection == Section.Input && (LeftSymbolInfoSection == Section.Output || LeftSymbolInfoSection == Section.InOut)) ||
                        (RightSymbolInfoSection == Section.InOut && (LeftSymbolInfoSection == Section.Output || LeftSymbolInfoSection == Section.Input)))
                    {
                        m_IsThrowWarning = true;
                    }
                }
            }
            // The flag may also have been set earlier in the same check, for example by the ADDOFF
            // rule for data block actuals. It is reported only when the current CPU is exactly
            // S7400; for every other CPU it is dropped silently.
            if (m_IsThrowWarning && semanticManager.ParserOptions.CurrentCpu == TargetCpu.S7400) //For classic cpu only
            {
                semanticManager.ErrorHandler.ReportSemanticWarning(MessageId.STAT_SEM_W_RISK_DATA_COPY, paramAssignNode, (rightExpression as ISCLNode).DeepText, GetLeftSymbolInfo().BasicInfo.DisplayName);
            }
        }
        #endregion

    }

}
