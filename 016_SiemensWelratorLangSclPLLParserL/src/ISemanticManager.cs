using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.API.TypeSystem;
using System.Linq;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Manager for Parser, TypeDatabase, ErrorHandling,TypeChecking, SymbolTable,IdentCache,OutputInitializationState,etc.
    /// </summary>
    public interface ISemanticManager
    {
        /// <summary>
        /// Error and warning reporting for semantic checks.
        /// </summary>
        ISemanticError ErrorHandler { get; }

        /// <summary>
        /// Options the current parse runs under.
        /// </summary>
        IParserOption ParserOptions { get; }

        /// <summary>
        /// Symbol cache built from the declaration sections.
        /// </summary>
        IPLLInfo IdentCache { get; }

        /// <summary>
        /// Lookups against IdentCache.
        /// </summary>
        IIdentCacheChecker IdentCacheChecker { get; }

        /// <summary>
        /// Type system used by the parser.
        /// </summary>
        ISclParserTypeSystem ParserTypeSystem { get; }

        /// <summary>
        /// Tracks whether outputs have been initialized; see OutputInitializationStateManagement.
        /// </summary>
        OutputInitializationStateChecker OutputInitializationStateChecker { get; }

        /// <summary>
        /// Nodes marked as having errors; the parents of such nodes are added through
        /// AddParentToErrorNodes.
        /// </summary>
        PEHashSet<ISCLNode> ErrorNodesList { get; }

        /// <summary>
        /// Provides type check capabilities
        /// </summary>
        ISclTypeSystem SclTypeSystem { get; }

        /// <summary>
        /// Provides easy access to common types
        /// </summary>
        ISplCommonTypes CommonTypes { get; }

        /// <summary>
        /// Converter which describes a construct's IdentInfoType in terms of TypeSystem::ISplType
        /// </summary>
        ILegacyIdentInfoTypeTranslator LegacyIdentInfoTypeTranslator { get; }

        /// <summary>
        /// Marks all direct children of node with a semantic error.
        /// </summary>
        /// <param name="parent"></param>
        void PropagateErrorToImmediateChildren(ISCLNode parent);

        /// <summary>
        /// Setting the output initialization state of the node.
        /// </summary>
        /// <param name="node"></param>
        void OutputInitializationStateManagement(IVisitable node);

        /// <summary>
        /// Returns true if the node should be checked by semantic manager
        /// else returns false.
        /// Return false if node belongs to compilation unit that has 
        /// atleast one parser error.
        /// Return false if compilation unit has forward declaration and the 
        /// node is the function signature. 
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        bool IsCandidateForSemantics(ISCLNode node);

        /// <summary>
        /// Checks if our parse has an ISclTreeNodeOperator object for a particular type of node syntaxInfo, 
        /// if it does not, we don't need to semantic-check this node.
        /// in the case this node is an actually a ISclIdentCacheNode, its SetSemanticsDone method will
        /// be called as well.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="semanticHandler"></param>
        /// <returns></returns>
        bool TryGetSemanticHandler(ISCLBaseNode node, out ISclTreeNodeOperator semanticHandler);
        /// <summary>
        /// Same lookup keyed by syntax info instead of a node.
        /// </summary>
        bool TryGetSemanticHandler(SCL_SYNTAXINFOTYPE syntaxInfo, out ISclTreeNodeOperator semanticHandler);

        /// <summary>
        /// Adds the node's parents to the error nodes.
        /// </summary>
        /// <param name="node"></param>
        void AddParentToErrorNodes(ISCLNode node);

        /// <summary>
        /// Store Semantic finished node ID in AVLTree,if same node processed again then it will be returned from AVLTree
        /// </summary>
        /// <param name="uid"></param>
        void SetSemanticsDone(int uid);

        /// <summary>
        /// Resets manager state.
        /// </summary>
        void Clear();
    }
}
