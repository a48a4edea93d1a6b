/*
 * Resolves the identifiers the SCL parser meets (variables, constants, call parameters, labels,
 * struct members, array elements and dereference targets) into symbols from an injected ident
 * cache, and in most cases stores the result on the tree node. Most lookups build a scope with
 * CreateScope, query GetSymbol by name and node UId, and then turn a symbol that is invalid and
 * has no message into null. A stack of function-call items carries the symbol and scope of the
 * call being parsed; parameter lookups read its top, so pushes and pops must bracket each call.
 * Outside a transaction, several methods return the node's existing symbol without querying.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using static Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    #region "Ident Cache Checker"
    /// <summary>
    /// Every lookup goes through m_IdentCache. Between calls the checker itself keeps only the
    /// function-call stack and the type system reference, so one instance carries call context
    /// across the nodes it is handed.
    /// </summary>
    public sealed class IdentCacheChecker : IIdentCacheChecker
    {
        #region class members

        /// <summary>
        /// Identcache storing the identifier informations
        /// </summary>
        private IPLLInfo m_IdentCache;

        /// <summary>
        /// Storing the instance of Type system.
        /// </summary>
        private TypeSystem m_TypeSystem;

        ///<summary>
        ///stack containing the catched objectidentinfo of currently processing function call
        ///</summary>
        private readonly Stack<IdentCacheStackItem> m_FunctionCallRefIDs;

        /// <summary>
        /// To Report semantic Errors.
        /// </summary>
        private readonly ISemanticError m_ErrorHandler;

        /// <summary>
        ///Parser options
        ///</summary>
        private readonly ParserOption m_ParserOptions;
        #endregion

        #region Public Members

        /// <summary>
        /// Returns the Identcache of the Checker Class
        /// </summary>
        public IPLLInfo IdentCache
        {
            get
            {
                // Internal code also reads this property to reach LegacyIdentInfoTypeTranslator,
                // which maps a symbol to the ISplType compared in the constant and struct-member
                // checks.
                return m_IdentCache;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// internal specific constructor for IdentCacheChecker
        /// </summary>
        /// <param name="identcache">object providing the identinformations</param>
        public IdentCacheChecker(IPLLInfo identcache, ISemanticError errorHandler, ParserOption parserOption)
        {
            this.m_IdentCache = identcache;
            this.m_ErrorHandler = errorHandler;
            // Starts empty, so until a call item is pushed RetrieveCurrentFunctionRefId hands out
            // a default item with no symbol.
            this.m_FunctionCallRefIDs = new Stack<IdentCacheStackItem>();
            // Its NotInTransaction flag and CurrentCpu drive GetConstIdentInfo, while the other
            // lookup methods take the transaction flag as an argument instead.
            this.m_ParserOptions = parserOption;
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Function to set and get Plc Type system property
        /// </summary>
        public TypeSystem IdentTypeSystem
        {
            get { return m_TypeSystem; }
            set { m_TypeSystem = value; }
        }

        /// <summary>
        /// Resolves a plain variable by name with a null scope and the node's UId.
        /// </summary>
        public ISymbol IsVariableExist(ISCLNode varNode,
            string varName, bool isNotInTransaction)
        {
            // The checks run in a fixed order. A null node gives null first. Outside a transaction
            // the node's stored symbol is returned even when varName is empty or the symbol is
            // null.
            if (varNode == null)
            {
                return null;
            }

            if (isNotInTransaction)
            {
                return varNode.Symbol;
            }

            if (String.IsNullOrEmpty(varName))
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            // Queried afresh even when the node already has a symbol; the result replaces it, so a
            // failed lookup leaves null on the node.
            ISymbol identInfo = this.m_IdentCache.GetSymbol(varName, null,
                varNode.UId, XRefAccessKind.UnknownAccessKind, false/* isAssignmentInLongSyntax is not correctly determined at this point*/);

            varNode.Symbol = identInfo;
            return identInfo;
        }

        /// <summary>
        /// Returns symbol components for absolute access rather than a single symbol. Unlike
        /// IsVariableExist, an empty name or null node throws even outside a transaction, and
        /// nothing is written back to the node.
        /// </summary>
        public ISymbolComponent[] IsVariableExistEXV2(ISCLNode varNode,
        string varName, bool isNotInTransaction)
        {
            if (String.IsNullOrEmpty(varName))
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            if (varNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            if (isNotInTransaction)
            {
                // Outside a transaction the node's symbol is wrapped in a one-element array, even
                // if that symbol is null.
                return new ISymbolComponent[] { new SymbolComponent(varNode.Symbol) };
            }

            return this.m_IdentCache.GetSymbolsForAbsolute(varName, null,
                varNode.UId, XRefAccessKind.UnknownAccessKind, false);
        }

        /// <summary>
        /// Uses the first allowed type as the extended left type as well. A null or empty list
        /// returns null with isWithinRange false. GetArrayDimensions calls this with only DInt
        /// allowed.
        /// </summary>
        public ISymbol GetConstIdentInfo(ISCLNode constNode,
            ISplType[] allowedTypes, out bool isWithinRange, bool isSpecified = false)
        {
            isWithinRange = false;
            if ((allowedTypes != null) && (allowedTypes.Length >= 1))
            {
                return GetConstIdentInfo(constNode, allowedTypes, allowedTypes[0], out isWithinRange, isSpecified);
            }
            return null;
        }

        /// <summary>
        /// Resolves a constant node and reports through isWithinRange whether its value fits the
        /// type chosen by one of three branches: S5Time syntax, a specified type, or automatic
        /// conversion. A found symbol is returned even when the flag is false, so the flag, not the
        /// return value, signals a value that does not fit.
        /// </summary>
        public ISymbol GetConstIdentInfo(ISCLNode constNode,
            ISplType[] allowedTypes, ISplType extendedLeftType,
            out bool isWithinRange, bool isSpecified)
        {
            if (constNode == null)
            {
                // A null node throws even when allowedTypes is null, since this check comes first.
                throw new ArgumentNullException("constNode");
            }

            // Constant Type by default is UNDEF
            isWithinRange = false;
            // Undef is the starting value that the automatic-conversion branch may replace; the
            // S5Time and specified branches overwrite it directly.
            ISplType constantType = CommonTypes.Undef;

            ISymbol constInfo;

            if (allowedTypes == null)
            {
                return null;
            }

            // Outside a transaction the node's stored symbol is used as it is, with no query and
            // no match against allowedTypes.
            if (m_ParserOptions.NotInTransaction)
            {
                constInfo = constNode.Symbol;
            }
            else
            {
                var allowedPlcTypes = new List<ISplType>(allowedTypes);
                // The cache is queried only when the node has no symbol or its translated type is
                // missing from allowedTypes. Example: a node typed DInt with allowed {DInt} keeps
                // its symbol, while the same node with allowed {Int} is re-resolved.
                if ((null == constNode.Symbol) || (null != constNode.Symbol &&
                    (!allowedPlcTypes.Contains((IdentCache.LegacyIdentInfoTypeTranslator.TranslateType(constNode.Symbol))))))
                {
                    // The cache receives its own copy of the allowed types, separate from the
                    // caller's array.
                    var originalTypes = new ISplType[allowedTypes.Length];
                    for (int iter = 0; iter < allowedTypes.Length; iter++)
                    {
                        originalTypes[iter] = allowedTypes[iter];
                    }

                    constInfo = this.m_IdentCache.GetConstInformation(
                        constNode.TEBase, (object)constNode, XRefAccessKind.UnknownAccessKind,
                        originalTypes, extendedLeftType);
                }
                else
                {
                    constInfo = constNode.Symbol;
                }
            }

            if (constInfo == null)
            {
                return null;
            }
            // The translated type of the resolved symbol decides the branch below; for a reused
            // symbol it is the type already matched above.
            ISplType translatedType = IdentCache.LegacyIdentInfoTypeTranslator.TranslateType(constInfo);

            // If Constant type is UNDEFINED then it is treated as within range
            if (translatedType.TypeClass == TypeClass.Undefined)
            {
                // Set Flag true
                isWithinRange = true;
                // An undefined constant returns here with isWithinRange true, skipping the message
                // report and the CPU check below.
                return constInfo;
            }

            // Now we are Reportig Error in three cases :
            // 1) Allowed Type is "UInt"  and Constant is S5Time then Store Constant about which
            // the Check Is being done
            // 2) If type is not specifid but value is in range
            // the data type will be exteded to its maximum range
            // 3) if Type is already specified validate the constant type
            if ((UtilityClass.GetInstance.IsS5TimewithTimeSyntax(allowedTypes[0].TypeClass,
                constNode.TEBase)))
            {
                // Flag used in Switch Case to report Error
                isWithinRange = ConstantDateTimeUtil.GetInstance.ValidateRangeForS5Time(
                    constInfo.ConstantInfo.ValueText, constNode.TEBase);
                // In the S5Time branch, the value text is checked against the S5Time rules to give
                // the range flag. The reported type is the first allowed type rather than the
                // constant's own type.
                constantType = allowedTypes[0];
            }
            else if (isSpecified)
            {
                /* if the contant type is not extendable */
                if (translatedType.TypeClass == TypeClass.WString)
                {
                    /* validate the range of contant value with that of its own type */
                    isWithinRange = CheckConstantRange(constInfo, translatedType);
                }
                else
                {
                    /* validate the range of contant value with that of expected type*/
                    isWithinRange = CheckConstantRange(constInfo, allowedTypes[0]);
                }

                // For a specified type, a WString constant is range-checked against its own type
                // and any other constant against the first allowed type. In both cases the
                // resulting type is the constant's own translated type.
                constantType = IdentCache.LegacyIdentInfoTypeTranslator.TranslateType(constInfo);
            }
            else
            {
                // Validate for automatic conversion
                UtilityClass.GetInstance.IsParserHasToChangeTheType(translatedType, ref constantType,
                    allowedTypes[0], constInfo.ConstantInfo.ValueText, m_ParserOptions.CurrentCpu);

                // If the parent is an Alarm, The constant must be validated based on the incremented type of the parent
                if (Assignment.IsAlarmType(extendedLeftType))
                {
                    // After the conversion step may have replaced constantType, an alarm-typed
                    // left side makes the range check use extendedLeftType instead of the
                    // converted type.
                    isWithinRange = CheckConstantRange(constInfo, extendedLeftType);
                }
                else
                {
                    // Otherwise the range is checked against constantType as the conversion step
                    // left it; if it stayed Undef, the check receives Undef.
                    isWithinRange = CheckConstantRange(constInfo, constantType);
                }
            }

            IPLLMessage message = constInfo.BasicInfo.Message;

            // An invalid symbol is reported only when it carries a message; one without a message
            // passes silently and is still returned.
            if (!constInfo.BasicInfo.IsValid && message != null)
            {
                m_ErrorHandler.ReportErrorMessage(message, constNode);
            }

            // A type not valid for the current CPU forces isWithinRange false regardless of the
            // range result, though the symbol is still returned.
            if(!UtilityClass.GetInstance.IsValidDataTypeInCurrentCpu(IdentTypeSystem, constantType, m_ParserOptions.CurrentCpu))
            {
                isWithinRange = false;
            }

            return constInfo;
        }

        /// <summary>
        /// A null symbol counts as out of range; otherwise the cache's CheckConstant decides.
        /// </summary>
        public bool CheckConstantRange(ISymbol identInfo, ISplType type)
        {
            if (identInfo == null)
            {
                return false;
            }

            return m_IdentCache.CheckConstant(identInfo, type);
        }

        public bool CheckDBDotFBCall(ISCLNode nodeOfDb, ISCLNode nodeOfFb,
            out IPLLMessage pllMessage)
        {
            // The message is reset first, so a caller sees null when either node is missing and
            // false is returned.
            pllMessage = null;

            if (nodeOfDb == null || nodeOfFb == null)
            {
                return false;
            }

            // The cache receives pllMessage by ref and may fill it when it rejects the DB-with-FB
            // call.
            return m_IdentCache.CheckDbFbCall(nodeOfDb, nodeOfFb, ref pllMessage);
        }

        public bool UseDBDotFBSyntax(ISymbol identInfoOfDb)
        {
            return m_IdentCache.UseDbFbSyntax(identInfoOfDb);
        }

        public bool CheckDBNode(ISCLNode node, out IPLLMessage pllMessage)
        {
            return m_IdentCache.CheckNode(node, out pllMessage);
        }

        /// <summary>
        /// Returns false only when the node holds a data-block symbol that passes CheckDBNode. It
        /// returns true both when the check does not apply (no symbol, or not a data block) and
        /// when CheckDBNode fails, in which case the cache's message is reported on the node.
        /// </summary>
        public bool DBOnlyStoreinLoadMemoryCheck(ISCLNode dbNode)
        {
            if (dbNode == null)
            {
                throw new ArgumentNullException("dbNode");
            }

            var identInfo = dbNode.Symbol;

            if (identInfo == null ||
                IdentCache.LegacyIdentInfoTypeTranslator.TranslateType(identInfo).TypeClass != TypeClass.DataBlock)
            {
                return true;
            }

            IPLLMessage pllMessage;
            // The message from CheckDBNode is reported as it is, without a new message being
            // built.
            if(!CheckDBNode(dbNode, out pllMessage))
            {
                // Report the error.
                m_ErrorHandler.ReportErrorWithoutCreatingNewMessage(pllMessage, dbNode);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resolves a call parameter within the function call on top of the stack; a symbol already
        /// on the node is returned without a new query.
        /// </summary>
        public ISymbol IsParameterExist(ISCLNode varNode)
        {
            ISymbol identInfo;
            if (varNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            String symName = varNode.DeepText;
            if (String.IsNullOrEmpty(symName))
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            if (varNode.Symbol == null)
            {
                // With an empty stack this is the default item, whose scope is DB and whose symbol
                // is null, so the scope is built with no context symbol.
                IdentCacheStackItem identCacheStack = RetrieveCurrentFunctionRefId();

                if (identCacheStack == null)
                {
                    throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
                }

                // this is a normal variable
                var scopeLocal = m_IdentCache.CreateScope(identCacheStack.Scope, 0, identCacheStack.Symbol);
                // Looked up by the node's full text in the call's scope and stored on the node, so
                // later visits skip the query.
                identInfo = m_IdentCache.GetSymbol(symName, scopeLocal, varNode.UId,
                    XRefAccessKind.UnknownAccessKind, false/* isAssignmentInLongSyntax is not evaluated at this point*/);

                //Determined defined symbol is visible here or not, now is only a placeholder
                varNode.Symbol = identInfo;
            }

            identInfo = varNode.Symbol;
            return identInfo;
        }

        /// <summary>
        /// Returns null on every path; outside a transaction it returns before the refId check.
        /// </summary>
        public ISymbol IsVariableExist(int orderNumber, int refId, bool isNotInTransaction)
        {
            if (isNotInTransaction)
            {
                return null;
            }

            // A negative refId raises the exception only inside a transaction.
            if (refId < 0)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.SemanticExceptionRefIdNotSet));
            }

            return null;
        }

        /// <summary>
        /// Resolves a label in the given label scope, caching the result on the node as
        /// IsParameterExist does.
        /// </summary>
        public ISymbol IsLabelExist(ISCLNode varNode, string varName, ScopeType labelScope)
        {
            if (String.IsNullOrEmpty(varName) || varNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            // A node not wrapped in double quotes at both ends, whose previous sibling ends with a
            // quote or whose next sibling starts with one, is part of a label split across nodes.
            // The lookup is skipped and the node's symbol is left untouched.
            if (!varNode.DeepText.StartsWith("\"") || !varNode.DeepText.EndsWith("\""))
            {
                if ((varNode.PrevSib != null && varNode.PrevSib.DeepText.EndsWith("\"")) ||
                    (varNode.NextSib != null && varNode.NextSib.DeepText.StartsWith("\"")))
                {
                    //-- Label new Expection: The label has not following formation: "label".  
                    //-- eg. "label:
                    return null;
                }
            }

            ISymbol identInfo;
            if (varNode.Symbol == null)
            {
                // Get the info associated with the current label
                var scopeLocal = m_IdentCache.CreateScope(labelScope, 0);
                // The label scope is created without a context symbol, unlike the member lookups.
                identInfo = m_IdentCache.GetSymbol(varName, scopeLocal, varNode.UId,
                    XRefAccessKind.UnknownAccessKind, false/* isAssignmentInLongSyntax is not evaluated at this point*/);

                //Determined defined symbol is visible here or not, now is only a placeholder
                varNode.Symbol = identInfo;
            }

            identInfo = varNode.Symbol;
            return identInfo;
        }

        /// <summary>
        /// Function returns the to object info of self interface.
        /// </summary>
        public ISymbol GetSelfBlock
        {
            get
            {
                return this.m_IdentCache.SelfBlock;
            }
        }

        /// <summary>
        /// Resolves a member access such as parent.member from the parent's symbol, choosing the
        /// lookup scope by the parent's type class. It marks syntax info on some nodes, writes the
        /// raw result to the member node, reports access to internal members, and returns null for
        /// missing or silently invalid symbols.
        /// </summary>
        public ISymbol IsStructMemberVariableExist(ISCLNode parentTreeNode, ISCLNode memberVariableNode, string headerFamily, ref ISplType parentIdentInfoType, ISCLNode directParentNode = null)
        {
            // A null family is compared as the empty string in the accessibility check.
            if (headerFamily == null)
            {
                headerFamily = String.Empty;
            }
            if (parentTreeNode == null || memberVariableNode == null)
            {
                throw new ParserException(
                    UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
            }

            ISymbol identInfo = null;
            String symbolName = memberVariableNode.DeepText;
            // The out type stays Void unless the symbol-table branch below sets it to the parent's
            // type; the function-call branch and the early returns leave it Void.
            parentIdentInfoType = CommonTypes.Void;
            
            ISymbol parentSymbolNode = null;

            // An explicit direct parent wins; otherwise the struct variable node is searched from
            // the parent tree node.
            ISCLNode ident = directParentNode;

            if (ident == null)
            {
                ident = TreeTraveller.GetInstance.GetStructVariableNode(parentTreeNode, IdentCache.LegacyIdentInfoTypeTranslator);
            }

            ISCLIdent identNode = ident as ISCLIdent;
            ISCLBaseNode symbol = memberVariableNode as ISCLBaseNode;


            //It is a Local TO access
            if (ident != null && ident.ClassType == SCLNodeType.FunctionTransaction)
            {
                // For a call result, the member is resolved only when the called symbol is a
                // built-in function whose element type is a data block or function block; any
                // other call leaves identInfo null.
                parentSymbolNode = ident.FirstChild.Symbol;
                if (parentSymbolNode == null)
                {
                    return null;
                }
                if (SclTypes.BuildInFunction.Equals(IdentCache.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbolNode)))
                {
                    var returnType = IdentCache.LegacyIdentInfoTypeTranslator.TranslateElementType(parentSymbolNode);
                    if ((returnType.TypeClass == TypeClass.DataBlock) || (returnType.TypeClass == TypeClass.FunctionBlock))
                    {
                        // This lookup goes through the call stack with FB scope unless the top
                        // item overrides it, so it depends on the matching call item having been
                        // pushed.
                        identInfo = this.IsFunctionMemberVariableExist(memberVariableNode);
                        if (symbol != null)
                        {
                            symbol.SI = SCL_SYNTAXINFOTYPE.SI_LOCALONLY_SYM;
                        }
                    }
                }
            }
            //check whether the parentNode is systemTable symbol node
            else if (identNode != null)
            {
                parentSymbolNode = identNode.Symbol;
                if (parentSymbolNode == null)
                {
                    return null;
                }

                // The default scope is the parent's DB scope. The parent tree text becomes its
                // display name, but any scope the switch creates instead does not carry that name.
                var localScopeToAccess = m_IdentCache.CreateScope(ScopeType.DB, 0, parentSymbolNode);
                localScopeToAccess.ContextSymbolDisplayName = parentTreeNode.DeepText;

                var parentSymbol = IdentCache.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbolNode);
                parentIdentInfoType = parentSymbol;

                // Each parent type class is handled differently. Struct marks the parent node
                // unless it is a UDT element. Parameter and IEC types switch to an FBInstance
                // scope. DB and FB may mark the member node. String returns null before any
                // lookup.
                switch (parentSymbol.TypeClass)
                {
                    case TypeClass.Struct:
                        {
                            if (identNode.SI != SCL_SYNTAXINFOTYPE.SI_UDT_ELEM)
                            {
                                identNode.SI = SCL_SYNTAXINFOTYPE.SI_STRUCT_VAR;
                            }
                        }
                        break;

                    case TypeClass.Parameter:
                        {
                            localScopeToAccess =
                                m_IdentCache.CreateScope(ScopeType.FBInstance, 0, parentSymbolNode);
                        }
                        break;
                    case TypeClass.DataBlock:
                    case TypeClass.FunctionBlock:
                        {
                            if (UtilityClass.GetInstance.ValidateDBAddressIdentifier(memberVariableNode.DeepText))
                            {
                                // Only a member text accepted as a DB address, on a parent that is
                                // a variable parameter or shown absolute, gets the member node
                                // marked.
                                if (parentSymbolNode.ParameterInfo?.IsVariable == true || 
                                    parentSymbolNode.BasicInfo.ShowAbsolute == true)
                                {
                                    if (symbol != null)
                                    {
                                        symbol.SI = SCL_SYNTAXINFOTYPE.SI_LOCALONLY_SYM;
                                    }
                                }
                            }
                        }
                        break;

                    default:
                        /* If TOP Symbol of database type is IEC_Time, IEC_Timer or IEC_Counter Save symbols on the stack
                         * The member variables can be accessed as :
                         * MyIEC_Timer.PT.t and MyIEC_Timer.Q.
                         * 't' or 'Q' will be pushed on the queue and further access of 't' or 'Q' will be evaluated on the stack,
                         * if value is note found using the queue.
                         * */
                        if ((UtilityClass.GetInstance.IsIecType(parentSymbol)))
                        {
                            localScopeToAccess = m_IdentCache.CreateScope(ScopeType.FBInstance, 0, parentSymbolNode);
                        }
                        else if (TypeClass.String == parentSymbol.TypeClass)
                        {
                            // If a parent node is a String, it's an error and we should avoid lookup for member.
                            // In C++ Lib, such operation is not reported as error.
                            return null;
                        }
                        break;
                }

                // The lookup uses the member's own text in the scope chosen above.
                identInfo = m_IdentCache.GetSymbol(symbolName, localScopeToAccess, memberVariableNode.UId,
                    XRefAccessKind.UnknownAccessKind, false);

                /* If TOP Symbol of database type is IEC_Time, IEC_Timer or IEC_Counter
                 * The member variables can be accessed as :
                 * MyIEC_Timer.PT.t and MyIEC_Timer.Q.
                 * Access of 'Q' or 't' can be done by searching the stack when value is not
                 * found using queue.
                 * */
                if (UtilityClass.GetInstance.IsIecType(parentSymbol))
                {
                    // For IEC types, a missing or invalid result from the FBInstance scope is
                    // retried in the parent's DB scope, and the retry's result replaces the first.
                    if ((identInfo != null && !identInfo.BasicInfo.IsValid) || identInfo == null)
                    {
                        localScopeToAccess = m_IdentCache.CreateScope(ScopeType.DB, 0, parentSymbolNode);

                        identInfo = m_IdentCache.GetSymbol(symbolName, localScopeToAccess, memberVariableNode.UId,
                            XRefAccessKind.UnknownAccessKind, false);
                    }
                }

            }

            // The node receives the raw result, including an invalid symbol that the filter below
            // may still turn into null for the caller.
            memberVariableNode.Symbol = identInfo;
            ISymbol info = identInfo;

            bool isAccessibilityError = false;
            /* Report "Access to ... Not Possible" for access to none accessible member of symbol's variables which aren't found in the caches.*/
            if (null != identInfo && !identInfo.BasicInfo.IsValid)
            {
                // For an invalid symbol, Internal and InternalPlusNamespace members are refused,
                // and InternalPlusNamespacePlusFamily members only when the block header family
                // differs. Example: family "X" against headerFamily "Y" reports the error on the
                // parent tree node.
                if ((Accessibility.Internal == identInfo.BasicInfo.Accessibility ||
                    Accessibility.InternalPlusNamespace == identInfo.BasicInfo.Accessibility ||
                    (Accessibility.InternalPlusNamespacePlusFamily == identInfo.BasicInfo.Accessibility &&
                     info?.BlockInfo?.HeaderFamily != headerFamily)))
                {
                    m_ErrorHandler.ReportSemanticError(BlockLogicError.BsclAccessToInternalNotPossible, parentTreeNode);
                    isAccessibilityError = true;
                }
            }

            // symbol is found but isVisibleHere is false, then set identInfo to null.                
            if (null == identInfo || (!identInfo.BasicInfo.IsValid && null == identInfo.BasicInfo.Message && !isAccessibilityError))
            {
                // An invalid symbol is kept for the caller when it has a message or triggered the
                // accessibility error; only a silent invalid symbol becomes null.
                identInfo = null;
            }
            return identInfo;
        }

        /// <summary>
        /// Resolves a member accessed on an array element of a parent identifier, taking the
        /// subscripts from the bracket nodes near the member's parent.
        /// </summary>
        public ISymbol GetPeripheralIdentOnArray(ISCLNode parentTreeNode, ISCLNode memberVariableNode)
        {
            if (parentTreeNode == null || memberVariableNode == null)
            {
                throw new ParserException(
                    UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
            }
            ISymbol identInfo = null;
            String symbolName = memberVariableNode.DeepText;


            ISCLIdent ident = parentTreeNode as ISCLIdent;

            if (ident != null)
            {
                ISymbol parentSymbol = ident.Symbol;
                if (parentSymbol == null)
                {
                    return null;
                }

                // The subscripts come from the nearest preceding CloseBracket sibling of the
                // member's parent; without one, null dimensions are passed to the scope.
                var arraySubscriptNode = memberVariableNode.Parent?.GetPrevSibOf(SCLNodeType.CloseBracket);

                ISymbol[] diments = null;

                if (arraySubscriptNode != null)
                {
                    diments = GetArrayDimensions(arraySubscriptNode);
                }

                // Unlike GetIdentOnArrayElementAccess, this scope's second argument is 0 rather
                // than the parent's SymbolID.
                var localScopeToAccess = m_IdentCache.CreateScope(ScopeType.ArrayElement, 0, parentSymbol, diments);

                identInfo = m_IdentCache.GetSymbol(symbolName, localScopeToAccess, memberVariableNode.UId,
                    XRefAccessKind.UnknownAccessKind, false);
            }

            if (memberVariableNode.Parent != null)
            {
                // The result lands on the member's parent node, not on the member, and before the
                // filter below. An invalid symbol without a message therefore stays on the node
                // even though null is returned.
                memberVariableNode.Parent.Symbol = identInfo;
            }

            // symbol is found but isVisibleHere is false, then set identInfo to null.
            if (identInfo == null || (!identInfo.BasicInfo.IsValid && identInfo.BasicInfo.Message == null))
            {
                identInfo = null;
            }

            return identInfo;
        }

        /// <summary>
        /// Resolves the element of an array access. Nothing is written to a node, so attaching the
        /// result is left to the caller.
        /// </summary>
        public ISymbol GetIdentOnArrayElementAccess(ISymbol parentSymbol, ISCLNode newNode, ISymbol[] dimensions)
        {
            if (parentSymbol == null || newNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            var localStructScope = m_IdentCache.CreateScope(ScopeType.ArrayElement, parentSymbol.SymbolID, parentSymbol, dimensions);
            // The query carries an empty name; the element is described only through the scope,
            // its dimensions and the parent's SymbolID.
            ISymbol identInfo = m_IdentCache.GetSymbol(string.Empty, localStructScope, newNode.UId,
                    XRefAccessKind.UnknownAccessKind, false);

            // symbol is found but isVisibleHere is false, then set identInfo to null.
            if (identInfo == null || (!identInfo.BasicInfo.IsValid && identInfo.BasicInfo.Message == null))
            {
                identInfo = null;
            }

            return identInfo;
        }

        /// <summary>
        /// Resolves the target of a dereference on parentIdent and attaches it to the placeholder
        /// node.
        /// </summary>
        public void AttachIdentForDereferenceAccess(ISymbol parentIdent, ISCLNode emptySymVarNode)
        {
            if (parentIdent == null ||
                emptySymVarNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            var parentPlcSymbol = parentIdent;

            var localScopeToAccess = m_IdentCache.CreateScope(ScopeType.DeRef, parentIdent.SymbolID, parentPlcSymbol);
            var identInfo = m_IdentCache.GetSymbol(string.Empty, localScopeToAccess, emptySymVarNode.UId,
                XRefAccessKind.UnknownAccessKind, false);

            // symbol is found but isVisibleHere is false, then set identInfo to null.
            if (identInfo == null || (!identInfo.BasicInfo.IsValid && identInfo.BasicInfo.Message == null))
            {
                identInfo = null;
            }

            // Here the filter runs before the write, so the node gets null instead of a silent
            // invalid symbol, unlike the other methods that attach results.
            emptySymVarNode.Symbol = identInfo;
        }
        /// <summary>
        /// The two wrappers differ only in the default scope, FB here and FBInstance in
        /// IsDBVariableExist; a top stack item with CheckScope set overrides either.
        /// </summary>
        public ISymbol IsFunctionMemberVariableExist(ISCLNode paramNode)
        {
            return RetrieveStackAndQueryIdentcache(paramNode, ScopeType.FB);
        }
        public ISymbol IsDBVariableExist(ISCLNode paramNode)
        {
            return RetrieveStackAndQueryIdentcache(paramNode, ScopeType.FBInstance);
        }
        /// <summary>
        /// Queries in the context of the top call item and overwrites the node's symbol. With an
        /// empty stack the default item has no symbol, so no query runs and the node's existing
        /// symbol, possibly null, is returned.
        /// </summary>
        public ISymbol RetrieveStackAndQueryIdentcache(ISCLNode paramNode, ScopeType scopetype)
        {
            if (paramNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.UnexpectedNullReference));
            }

            ISymbol identInfo;

            /* get the top parameter info from stack and get informations from IdentCache*/
            IdentCacheStackItem identCacheStack = RetrieveCurrentFunctionRefId();

            if (identCacheStack.Symbol != null)
            {
                if (identCacheStack.CheckScope)
                {
                    scopetype = identCacheStack.Scope;
                }

                ISymbolScope scope = m_IdentCache.CreateScope(scopetype, 0, identCacheStack.Symbol);
                identInfo = m_IdentCache.GetSymbol(paramNode.DeepText, scope, paramNode.UId,
                    XRefAccessKind.UnknownAccessKind, false);

                paramNode.Symbol = identInfo;
            }

            identInfo = paramNode.Symbol;
            return identInfo;
        }
        #endregion

        #region Function call methods

        /// <summary>
        /// Pushes the call's symbol and scope. Each push needs a matching
        /// RemoveCurrentFunctionRefId once the call is processed, or later lookups read the wrong
        /// context.
        /// </summary>
        public void StoreCurrentFunctionRefId(ISymbol objIdentInfo, bool checkScopeType, ScopeType scopeType)
        {
            m_FunctionCallRefIDs.Push(new IdentCacheStackItem(objIdentInfo, checkScopeType, scopeType));
        }

        /// <summary>
        /// Never returns null: with an empty stack a fresh default item is returned, not pushed.
        /// </summary>
        public IdentCacheStackItem RetrieveCurrentFunctionRefId()
        {
            if (m_FunctionCallRefIDs.Count > 0)
            {
                return m_FunctionCallRefIDs.Peek();
            }

            // Added second false default scoping has to be based on certain assumption.
            return new IdentCacheStackItem(null, false, ScopeType.DB);
        }

        /// <summary>
        /// Returns false instead of throwing when the stack is already empty.
        /// </summary>
        public bool RemoveCurrentFunctionRefId()
        {
            if (m_FunctionCallRefIDs.Count > 0)
            {
                m_FunctionCallRefIDs.Pop();
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Builds at most one entry per subscript expression between the brackets, in order, for
        /// use as array-scope dimensions; null marks a position that did not resolve.
        /// </summary>
        public ISymbol[] GetArrayDimensions(ISCLNode closeBracket)
        {
            if (closeBracket == null)
            {
                throw new ArgumentNullException("closeBracket");
            }

            // Without an opening bracket before the closing one, an empty array is returned.
            ISCLNode openBracket = closeBracket.GetPrevSibOf(SCLNodeType.RBracketOpen);

            if (openBracket == null)
            {
                return new ISymbol[0];
            }

            IList<ISymbol> dimension = new List<ISymbol>();

            ISCLNode current = openBracket.NextSib;

            // Walks the siblings up to the closing bracket; nodes that are not expressions are
            // skipped without adding an entry.
            while (current != null && current.ClassType != SCLNodeType.CloseBracket)
            {
                ISCLExpression subscript = current as ISCLExpression;

                if (subscript == null)
                {
                    current = current.NextSib;
                    continue;
                }

                #region subscriptExpression

                // SI_OR wrappers are unwrapped by moving, repeatedly, to the next Expression
                // sibling of the first child until a non-OR expression is reached.
                while (subscript != null && subscript.SI == SCL_SYNTAXINFOTYPE.SI_OR)
                {
                    subscript = subscript.FirstChild.GetNextSibOf(SCLNodeType.Expression) as ISCLExpression;
                }

                switch (subscript.SI)
                {
                    // The first child is resolved as a DInt constant if not yet resolved. A
                    // missing or out-of-range result reports the natural-number dimension error
                    // and leaves the node's symbol unset.
                    case SCL_SYNTAXINFOTYPE.SI_EXPR_1VAR_DOTDOT:
                        ISCLNode constantNode = subscript.FirstChild;

                        if (constantNode != null)
                        {
                            if (constantNode.Symbol == null)
                            {
                                bool isWithinRange;

                                var validDataTypes = new ISplType[] { CommonTypes.DInt };

                                ISymbol identInfo = GetConstIdentInfo(constantNode, validDataTypes, out isWithinRange, false);

                                if (identInfo != null && isWithinRange)
                                {
                                    constantNode.Symbol = identInfo;
                                }
                                else
                                {
                                    m_ErrorHandler.ReportSemanticError(DataAndError.Syntax_Error_NaturNumberDimensions, subscript);
                                }
                            }

                            // The node's symbol is added even when null, so a failed constant
                            // keeps its position. A symbol set earlier is added without
                            // re-validation.
                            dimension.Add(constantNode.Symbol);
                        }
                        break;
                    // An identifier subscript counts only when its symbol is a constant symbol;
                    // otherwise a null placeholder holds the position.
                    case SCL_SYNTAXINFOTYPE.SI_EXPR_1CONST:
                        ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(subscript, IdentCache.LegacyIdentInfoTypeTranslator);

                        if (identNode != null && identNode.Symbol != null &&
                            identNode.Symbol.IsConstSymbol())
                        {
                            dimension.Add(identNode.Symbol);
                        }
                        else
                        {
                            dimension.Add(null);
                        }

                        break;
                    // Any other subscript form adds null, so the position is still kept.
                    default:
                        dimension.Add(null);
                        break;
                }
                #endregion subscriptExpression

                current = current.NextSib;

            }

            return dimension.ToArray();
        }

    }
    #endregion
}
