/*
 * Decides which nodes of a parsed SCL tree get semantic checking, and supplies the handler object
 * for each node kind. The constructor builds a parser-level type system from the parser options
 * and hands it to the ident cache checker. It also fixes the set of semantic node kinds once;
 * handler map entries are then added lazily, at most one per kind, on first lookup. During
 * traversal IsCandidateForSemantics filters nodes using a done set keyed by node UId and a shared
 * error-node set. AddParentToErrorNodes grows that set upward and
 * PropagateErrorToImmediateChildren grows it downward, so nodes near an error are skipped. Clear
 * resets the per-run sets between parses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using ISplCommonTypes = Siemens.Welrator.Lang.API.TypeSystem.ISplCommonTypes;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    public sealed class SemanticManager : ISemanticManager
    {
        #region Fields
        IIdentCacheChecker m_IdentCacheChecker;
        ISemanticError m_ErrorHandler;
        ISclTypeSystem m_SclTypeSystem;
        SCLTypeSystem.TypeSystem m_TypeSystem;
        /// <summary>
        /// UIds of nodes already checked, filled by SetSemanticsDone; a node whose UId is here is
        /// no longer a candidate until Clear empties the set.
        /// </summary>
        PEHashSet<int> m_SemanticDoneList = new PEHashSet<int>();
        /// <summary>
        /// Within this class the list is only cleared, in Clear; it is exposed to callers as
        /// SemanticPostponedList.
        /// </summary>
        Collection<ISCLNode> m_SemanticPostponedList = new Collection<ISCLNode>();
        /// <summary>
        /// Nodes excluded from semantic checking because they are, or sit next to, an erroneous
        /// node; it grows both toward the root and toward the leaves.
        /// </summary>
        PEHashSet<ISCLNode> m_ErrorNodes = new PEHashSet<ISCLNode>();
        /// <summary>
        /// Starts empty and is filled one kind at a time by
        /// CreateAnEntryInSclNodeToOperatorClassMapTableIfNotExists when a handler is first asked
        /// for.
        /// </summary>
        SclNodeToOperatorClassMap m_SclNodeToOperatorClassMap;
        /// <summary>
        /// Ordered list used only while building m_SemanticNodeTypeCollection; it may hold a kind
        /// more than once.
        /// </summary>
        List<SCL_SYNTAXINFOTYPE> m_SemanticNodeTypeList;
        /// <summary>
        /// Membership set of every semantic node kind; all lookups go through this set, not through
        /// the list.
        /// </summary>
        HashSet<SCL_SYNTAXINFOTYPE> m_SemanticNodeTypeCollection;
        IPLLInfo m_IdentCache;
        /// <summary>
        /// Starts as the undefined common type; Clear does not reset it, so a value set during one
        /// parse stays until a caller overwrites it.
        /// </summary>
        ISplType m_CurrentKnownDataType = LegacyCommonTypesSupport.CommonTypes.Undef;
        IParserOption m_ParserOptions;
        OutputInitializationStateChecker m_OutputInitializationStateChecker;
        ISplCommonTypes m_CommonTypes;
        ILegacyIdentInfoTypeTranslator m_LegacyIdentInfoTypeTranslator;
        #endregion

        #region CTR
        public SemanticManager(ISemanticError errorHandler, IdentCacheChecker identCacheChecker, IParserOption parserOption)
        {
            if (identCacheChecker == null)
            {
                throw new ArgumentNullException("identCacheChecker");
            }
            if (parserOption == null)
            {
                throw new ArgumentNullException("parserOption");
            }

            m_IdentCacheChecker = identCacheChecker;
            m_IdentCache = identCacheChecker.IdentCache;
            m_ErrorHandler = errorHandler;
            m_SclTypeSystem = m_IdentCache.TypeSystem;
            m_CommonTypes = m_SclTypeSystem.CommonTypes;
            m_LegacyIdentInfoTypeTranslator = m_IdentCache.LegacyIdentInfoTypeTranslator;

            // This type system is separate from m_SclTypeSystem: it is built from the CPU,
            // language level and block flags in the parser options, while the other comes from the
            // ident cache.
            m_TypeSystem = new SCLTypeSystem.TypeSystem(errorHandler,
                parserOption.CurrentCpu,
                parserOption.CurrentLanguageLevel,
                parserOption.IsPLC1200V41OrHigher,
                parserOption.IsCodedFBlock,
                parserOption.IsLibMode,
                parserOption.IsFailSafePlc,
                m_IdentCache);

            // The checker is given this same instance, so identifier checks and ParserTypeSystem
            // share one type system.
            identCacheChecker.IdentTypeSystem = m_TypeSystem;
            // The list must exist before CreateSemanticNodeTypeList runs, because that method only
            // appends to it.
            m_SemanticNodeTypeList = new List<SCL_SYNTAXINFOTYPE>();
            m_SclNodeToOperatorClassMap = new SclNodeToOperatorClassMap();
            // m_ParserOptions has to be set before the output initialization checker is built from
            // it on the following lines.
            m_ParserOptions = parserOption;
            CreateSemanticNodeTypeList();
            m_OutputInitializationStateChecker = new OutputInitializationStateChecker(m_ParserOptions, m_ErrorHandler, m_LegacyIdentInfoTypeTranslator);
            // The checker's stacks are initialized once here, so
            // OutputInitializationStateManagement can be called as soon as construction finishes.
            m_OutputInitializationStateChecker.InitializeOutputInitializationStateStacks();
        }
        #endregion

        #region Properties
        public IPLLInfo IdentCache
        {
            get
            {
                return m_IdentCache;
            }
        }

        public IParserOption ParserOptions
        {
            get
            {
                return m_ParserOptions;
            }
        }

        public ISplType CurrentKnownDataType
        {
            get
            {
                return m_CurrentKnownDataType;
            }
            set
            {
                m_CurrentKnownDataType = value;
            }
        }

        public System.Collections.ObjectModel.Collection<ISCLNode> SemanticPostponedList
        {
            get
            {
                return m_SemanticPostponedList;
            }
        }

        public IIdentCacheChecker IdentCacheChecker
        {
            get
            {
                return m_IdentCacheChecker;
            }
        }

        public ISemanticError ErrorHandler
        {
            get
            {
                return m_ErrorHandler;
            }
        }

        /// <summary>
        /// Exposes the type system built in the constructor from the parser options, not the ident
        /// cache type system that SclTypeSystem returns.
        /// </summary>
        public ISclParserTypeSystem ParserTypeSystem
        {
            get
            {
                return m_TypeSystem;
            }
        }

        public PEHashSet<ISCLNode> ErrorNodesList
        {
            get
            {
                return m_ErrorNodes;
            }
        }

        public SclNodeToOperatorClassMap SclNodeToOperatorClassMap
        {
            get
            {
                return m_SclNodeToOperatorClassMap;
            }
        }

        public OutputInitializationStateChecker OutputInitializationStateChecker
        {
            get
            {
                return m_OutputInitializationStateChecker;
            }
        }

        public ISplCommonTypes CommonTypes
        {
            get
            {
                return m_CommonTypes;
            }
        }

        public ISclTypeSystem SclTypeSystem
        {
            get
            {
                return m_SclTypeSystem;
            }
        }

        public ILegacyIdentInfoTypeTranslator LegacyIdentInfoTypeTranslator
        {
            get
            {
                return m_LegacyIdentInfoTypeTranslator;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Nodes that are not ISCLNode are ignored.
        /// </summary>
        public void OutputInitializationStateManagement(IVisitable visitableNode)
        {
            var node = visitableNode as ISCLNode;
            if (node != null)
            {
                SCLNodeType classType = node.ClassType;
                var sclBaseNode = node as ISCLBaseNode;
                // Nodes that are not ISCLBaseNode have no SI, so the checker receives the enum
                // value 0 together with their class type.
                SCL_SYNTAXINFOTYPE si = 0;
                if (sclBaseNode != null)
                {
                    si = sclBaseNode.SI;
                }
                 
                // For each node, the case is handled first and the stack is managed second.
                m_OutputInitializationStateChecker.HandleOutputInitializationStateCaseFor(si, classType, visitableNode);
                m_OutputInitializationStateChecker.ManageOutputInitializationStateStack(si, classType);
            }
        }

        /// <summary>
        /// Resets only the per-run state. The handler map, the semantic kind set, the current data
        /// type and the output initialization stacks are kept.
        /// </summary>
        public void Clear()
        {
            m_SemanticDoneList.Clear();
            m_SemanticPostponedList.Clear();
            // The procedure list belongs to the parser options object, so clearing it here empties
            // it for every holder of those options.
            ParserOptions.ProcedureList.Clear();
            m_ErrorNodes.Clear();
        }

        private void CreateSemanticNodeTypeList()
        {
            // Kinds listed by hand are semantic kinds whether or not the handler table below
            // reports them.
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BLOCKBOUND);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CONSTANTSBOUND);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FILE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_LIBRARYBOUND);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_SYMBOLSBOUND);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TYPESBOUND);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_VARBOUND);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_ORGBLOCKS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_DBDEF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_HEADER);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_DATABLOCK);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FB);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FC);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_OB);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_UDT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_LIBRARYSTATEMENT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_BLOCK);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_DOC_BLOCK);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_SUITE_BLOCK);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CONT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CASE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CASELIST);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FOR);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FORLIST);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_GOTO);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_IF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_ELSE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_ELSIF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_LABEL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PSTARTDEF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_REPEAT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_RETURN);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_RESIZE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_WHILE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_DEVID);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FBDEF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_AT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BLOCKFCT_CALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BLOCKREGIONDEF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CONNECT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CREATEMODE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PROFESSIONALCYCLIC);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PROFESSIONALFIRST);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PROFESSIONALOCCASIONAL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PROFESSIONALSTARTUP);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_DI);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_MESSAGE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_ASSERTFALSE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_ASSERTTRUE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_BLUEPRINT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_CODECOVERAGE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_DESCRIPTION);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_DEVICEINTERFACE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_SIMULATIONMODE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_DOCTYPE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_EXECUTIONTIME);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_FUNCTION);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_HEADER);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_TESTSUITE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_UNITUNDERTEST);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_TEST_CAMP);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CLASSDCL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CLASSCALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CLASS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CLASSREF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_STRUCTREF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_STRUCTARRAY);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FBCALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FCCALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FUNCVARCALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BINOP);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_UNOP);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_ARRAYDCL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_DBDCL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_DBFBCALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_IECTIMER);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_VARDCL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_IDENT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PRIMARYDCL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PRIMARYCALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CONST);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_FCT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_SFCT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BLOCKINFO);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_IECCOUNTER);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_DIRECT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_LABELDCLID);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_UDCLID);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_NULL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PARAM);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_STRINGS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_REALS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_INTEGERS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BINARYS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_CHARS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BOOLS);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_ANYOBJECT);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_VOID);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_POINTER);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_ANY);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_BLOCKTYPE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_REF);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_PARAMTYPE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_NOSCLBLOCK);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_NOSCLDB);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_SDB_INSTANCE);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_SHORT_CALL);
            m_SemanticNodeTypeList.Add(SCL_SYNTAXINFOTYPE.SN_SCL_ERRORTYPE); 

            // The handler table knows the node kinds by their SCL_SYN names; each kind it has a
            // handler for is a semantic kind as well.
            var handledKinds = new SclNodeToOperatorClassMap();
            // Each enum value not yet in the scratch map is offered to AddOperatorClassToTable,
            // with this manager as owner.
            foreach (SCL_SYNTAXINFOTYPE si in Enum.GetValues(typeof(SCL_SYNTAXINFOTYPE)))
            {
                if (!handledKinds.MapTable.ContainsKey(si))
                {
                    handledKinds.AddOperatorClassToTable(si, this);
                }
            }
            // Whatever keys the scratch map ends up with are appended, so a hand-listed kind can
            // appear twice in the list.
            m_SemanticNodeTypeList.AddRange(handledKinds.MapTable.Keys);

            m_SemanticNodeTypeList.TrimExcess();

            // The hash set collapses duplicates. Its Count also caps the lazy fill in
            // CreateAnEntryInSclNodeToOperatorClassMapTableIfNotExists, and every handler lookup
            // and candidate check tests membership here.
            m_SemanticNodeTypeCollection = new HashSet<SCL_SYNTAXINFOTYPE>(m_SemanticNodeTypeList);
        }

        /// <summary>
        /// Marks the node an error moves up to: normally the direct parent, or the first ancestor
        /// above a run of SCLRef nodes. Null nodes, root nodes and nodes that stop propagation add
        /// nothing.
        /// </summary>
        public void AddParentToErrorNodes(ISCLNode node)
        {
            if (node == null)
            {
                return;
            }
            if (node.Parent == null)
            {
                return;
            }
            // && binds tighter than ||. Statements and labels always stop the upward spread, and
            // fold-base nodes stop it unless their class is SCLFile.
            if (node is ISCLStatement ||
                node is SCLLabel ||
                node is ISCLFoldBase &&
                node.ClassType != SCLNodeType.SCLFile)
            {
                return;
            }
            // Example: for an ident whose parent is an SCLRef, whose own parent is another SCLRef
            // under a struct array, the loop climbs past both refs and marks the struct array
            // node.
            if (node.Parent.ClassType == SCLNodeType.SCLRef)
            {
                var checkForStructArrayRef = node.Parent;

                while (checkForStructArrayRef != null && checkForStructArrayRef.ClassType == SCLNodeType.SCLRef)
                {
                    checkForStructArrayRef = checkForStructArrayRef.Parent;
                }
                // A chain of SCLRef nodes reaching the root leaves nothing to mark.
                if (checkForStructArrayRef == null)
                {
                    return;
                }
                AddToErrorNodesList(checkForStructArrayRef, LegacyIdentInfoTypeTranslator);
                return;
            }
            AddToErrorNodesList(node.Parent, LegacyIdentInfoTypeTranslator);
        }

        /// <summary>
        /// Null is ignored, so callers can pass child slots or parents without checking them first.
        /// </summary>
        void AddToErrorNodesList(ISCLNode node, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (node == null)
            {
                return;
            }

            var sclExpression = node as ISCLExpression;
            // For an identifier expression, the ident node found by TreeTraveller is also marked,
            // besides the expression itself.
            if (node is ISCLExpression && ( sclExpression).SI == SCL_SYNTAXINFOTYPE.SN_SCL_IDENT)
            {
                var identNode         = TreeTraveller.GetInstance.GetIdentNode(node, legacyIdentInfoTypeTranslator);
                m_ErrorNodes.Add(identNode);
            }
            m_ErrorNodes.Add(node);
        }
        


        public void SetSemanticsDone(int uid)
        {
            m_SemanticDoneList.Add(uid);
        }

        /// <summary>
        /// True only when the node is neither an ISCLBaseNode nor an ISCLFoldBase.
        /// </summary>
        private bool IsNonSclBaseOrNonFoldBaseNode(ISCLNode node)
        {
            bool isNonSclOrNonFoldBaseNode = false;
            if (!(node is ISCLBaseNode) && !(node is ISCLFoldBase))
            {
                isNonSclOrNonFoldBaseNode = true;
            }
            return isNonSclOrNonFoldBaseNode;
        }

        /// <summary>
        /// Throws on a null node; otherwise the lookup is by the node's SI.
        /// </summary>
        public bool TryGetSemanticHandler(ISCLBaseNode node, out ISclTreeNodeOperator semanticHandler)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            return TryGetSemanticHandler(node.SI, out semanticHandler);
        }

        /// <summary>
        /// Returns false with a null handler for kinds outside the semantic set. For a semantic
        /// kind it first makes sure the map has an entry, then reads it, so the result can still be
        /// false if no entry was added.
        /// </summary>
        public bool TryGetSemanticHandler(SCL_SYNTAXINFOTYPE syntaxInfo, out ISclTreeNodeOperator semanticHandler)
        {
            semanticHandler = null;
            if (!m_SemanticNodeTypeCollection.Contains(syntaxInfo))
            {
                return false;
            }
            CreateAnEntryInSclNodeToOperatorClassMapTableIfNotExists(syntaxInfo);
            return m_SclNodeToOperatorClassMap.MapTable.TryGetValue(syntaxInfo, out semanticHandler);
        }

        /// <summary>
        /// Tests run in a fixed order, and the error-set test can itself grow the error set. A node
        /// that is in that set pushes the error to its parent before it is rejected, so a caller's
        /// traversal spreads errors upward node by node.
        /// </summary>
        public bool IsCandidateForSemantics(ISCLNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            // Frame nodes are never checked themselves.
            if (node.ClassType == SCLNodeType.SCLFrame)
            {
                return false;
            }

            var sclConst = node as ISCLConst;
            // Literal constants are skipped; a node that is both ISCLConst and ISCLIdent
            // continues.
            if (sclConst != null && !(node is ISCLIdent))
            {
                return false;
            }

            if (m_ErrorNodes.Contains(node))
            {
                AddParentToErrorNodes(node);
                return false;
            }

            // A sub node under a function call whose call has a syntax or semantic error, or is
            // already in the error set, is marked as an error and rejected.
            if (node is SCLSub)
            {
                ISCLNode parentOfSubNode = node.Parent;
                if (parentOfSubNode is SCLFctCall)
                {
                    bool hasItselfOrItsAncestorsError = (parentOfSubNode.HasError || parentOfSubNode.HasSemanticError || m_ErrorNodes.Contains(parentOfSubNode));
                    if (hasItselfOrItsAncestorsError)
                    {
                        AddToErrorNodesList(node, LegacyIdentInfoTypeTranslator);
                        return false;
                    }
                }
            }

            // Nodes that are neither base nor fold-base nodes are rejected at once unless their
            // class is SCLNull, SCLSub or SCLErrorType.
            if (IsNonSclBaseOrNonFoldBaseNode(node) && !IsErrorCheckRequiredForNonSclBaseOrNonFoldBaseNode(node))
            {
                return false;
            }

            if (m_SemanticDoneList.Contains(node.UId))
            {
                return false;
            }

            // Only ISCLBaseNode carries an SI, so any other node that got this far is rejected
            // here.
            if (!(node is ISCLBaseNode))
            {
                return false;
            }

            var paramHeaderNode = node as ISCLParam;
            // Parameters whose Visible flag is false are not checked.
            if (paramHeaderNode != null && paramHeaderNode.Visible == false)
            {
                return false;
            }

            // At this point sclConst is non-null only for nodes that are also ISCLIdent. Such a
            // constant is skipped when its grandparent is a hidden parameter.
            if (sclConst != null && node.Parent != null)
            {
                var constParent = node.Parent.Parent as ISCLParam;
                if (constParent != null && constParent.Visible == false)
                {
                    return false;
                }
            }

            // The last test: the node's kind must be in the semantic kind set built in the
            // constructor.
            if (!m_SemanticNodeTypeCollection.Contains(((ISCLBaseNode)node).SI))
            {
                return false;
            }
            return true;
        }

        private void CreateAnEntryInSclNodeToOperatorClassMapTableIfNotExists(SCL_SYNTAXINFOTYPE si)
        {
            // Once the map holds as many entries as there are semantic kinds, no further
            // AddOperatorClassToTable calls are made; otherwise a missing kind gets its entry on
            // first request.
            if (m_SclNodeToOperatorClassMap.MapTable.Count < m_SemanticNodeTypeCollection.Count &&
                !m_SclNodeToOperatorClassMap.MapTable.ContainsKey(si))
            {
                m_SclNodeToOperatorClassMap.AddOperatorClassToTable(si, this);
            }
        }

        /// <summary>
        /// Throws on null. An erroneous node, an SCLRef node or a node already in the error set is
        /// put in the set, and so is each of its direct children.
        /// </summary>
        public void PropagateErrorToImmediateChildren(ISCLNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            // SCLRef nodes always hand the mark to their children, even without an error flag.
            if (node.HasError || node.HasSemanticError || node.ClassType == SCLNodeType.SCLRef || m_ErrorNodes.Contains(node))
            {
                if (!m_ErrorNodes.Contains(node))
                {
                    AddToErrorNodesList(node, LegacyIdentInfoTypeTranslator);
                }

                // The bound is inclusive: with NoOfBranches 2, children 0, 1 and 2 are marked.
                // Null children are skipped by AddToErrorNodesList.
                for (int childBranchNumber = 0; childBranchNumber <= node.NoOfBranches; childBranchNumber++)
                {
                    var child = node.GetChild(childBranchNumber);
                    AddToErrorNodesList(child, LegacyIdentInfoTypeTranslator);
                }
            }
            else
            {
                if (m_ErrorNodes.Contains(node))
                {
                    int childCount = node.NoOfBranches;
                    for (int i = 0; i <= childCount; i++)
                    {
                        var childNode = node.GetChild(i);
                        AddToErrorNodesList(childNode, LegacyIdentInfoTypeTranslator);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for SCLNull, SCLSub and SCLErrorType; for these,
        /// IsCandidateForSemantics does not reject a non-base, non-fold-base node at the first kind
        /// test.
        /// </summary>
        bool IsErrorCheckRequiredForNonSclBaseOrNonFoldBaseNode(ISCLNode node)
        {
            SCLNodeType nodeType = node.ClassType;
            if (nodeType != SCLNodeType.SCLNull
                && nodeType != SCLNodeType.SCLSub
                && nodeType != SCLNodeType.SCLErrorType )
                
            {
                return false;
            }
            return true;
        }
        #endregion

    }
}
