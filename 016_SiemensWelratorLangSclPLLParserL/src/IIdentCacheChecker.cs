using System;
using System.Linq;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Microsoft.Win32;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Interface to work on identcache data-structure by reading/appending symbols from/to it.
    /// </summary>
    public interface IIdentCacheChecker
    {
        /// <summary>
        /// Indent Cache is populated by Identcache builder(semanticbuilder), while parsing all declaration section.
        /// </summary>
        IPLLInfo IdentCache { get; }
        /// <summary>
        /// Settable, unlike IdentCache, so the type system used for lookups can be replaced after
        /// construction.
        /// </summary>
        TypeSystem IdentTypeSystem { get; set; }

        /// <summary>
        /// Return Self block
        /// </summary>
        ISymbol GetSelfBlock { get; }

        /// <summary>
        /// Check for variable existence in AVL tree
        /// </summary>
        /// <param name="varNode">variable node from Lexer</param>
        /// <param name="varName">string value of variable node</param>
        /// <param name="isNotInTransaction">Raise error if variable is missed in symbol table</param>
        /// <returns> Null if variable doesn't exist else receives associated TypeInfo</returns>
        ISymbol IsVariableExist(ISCLNode varNode, string varName, bool isNotInTransaction);
        /// <summary>
        /// Same lookup as IsVariableExist, but returns the symbol components of the access path as
        /// an array rather than one symbol.
        /// </summary>
        Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbolComponent[] IsVariableExistEXV2(ISCLNode varNode, string varName, bool isNotInTransaction);

        /// <summary>
        /// isWithinRange is an out parameter, so it is always assigned and callers may read it
        /// whatever symbol is returned.
        /// </summary>
        ISymbol GetConstIdentInfo(ISCLNode constNode, ISplType[] allowedTypes, out bool isWithinRange, bool isSpecified = false);

        /// <summary>
        /// Overload that also takes the left-hand type, so a constant can be checked against the
        /// target it is assigned to.
        /// </summary>
        ISymbol GetConstIdentInfo(ISCLNode constNode, ISplType[] allowedTypes, ISplType extendedLeftType,
            out bool isWithinRange, bool isSpecified);

        /// <summary>
        /// Check whether the constant range is within the allowed limits or not 
        /// </summary>
        /// <param name="identInfo"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        bool CheckConstantRange(ISymbol identInfo, ISplType type);

        /// <summary>
        /// Checks a call written as DB.FB; any problem is handed back through pllMessage rather
        /// than reported here.
        /// </summary>
        bool CheckDBDotFBCall(ISCLNode nodeOfDB, ISCLNode nodeOfFB, out IPLLMessage pllMessage);

        /// <summary>
        /// Decides from the data block symbol whether the DB.FB call form applies to it.
        /// </summary>
        bool UseDBDotFBSyntax(ISymbol identInfoOfDb);

        /// <summary>
        /// Returns the validation result and passes the message out, so the caller chooses whether
        /// and how to report it.
        /// </summary>
        bool CheckDBNode(ISCLNode node, out IPLLMessage pllMessage);

        /// <summary>
        /// Test on a data block node for the load-memory-only case.
        /// </summary>
        bool DBOnlyStoreinLoadMemoryCheck(ISCLNode dbNode);

        /// <summary>
        /// Looks a node up as a parameter of the current block rather than as a general variable.
        /// </summary>
        ISymbol IsParameterExist(ISCLNode varNode);

        /// <summary>
        /// Overload that finds a variable by order number and reference id instead of by node and
        /// name.
        /// </summary>
        ISymbol IsVariableExist(int orderNumber, int refId, bool isNotInTransaction);

        /// <summary>
        /// Label can be Global scope or Local scope.Some scenario local label can also used as global.so this function will find both Global and local scope.
        /// </summary>
        /// <param name="varNode">Label node from Lexer</param>
        /// <param name="varName">Declared Label name</param>
        /// <param name="labelScope">scope type of label</param>
        /// <returns>null if label is not exist else found label</returns>
        ISymbol IsLabelExist(ISCLNode varNode, string varName, ScopeType labelScope);

        /// <summary>
        /// Check is structMember is exist in the AVL tree
        /// </summary>
        /// <param name="parentTreeNode">parent node is the node which has '.'</param>
        /// <param name="memberVariableNode">member variable node is the node which is after '.'</param>
        /// <param name="parentIdentInfoType">parent Identifier Type</param>
        /// <returns></returns>
        ISymbol IsStructMemberVariableExist(ISCLNode parentTreeNode, ISCLNode memberVariableNode, string headerFamily,
            ref ISplType parentIdentInfoType, ISCLNode directParentNode = null);

        /// <summary>
        /// Resolves a member access on an array of peripheral identifiers.
        /// </summary>
        ISymbol GetPeripheralIdentOnArray(ISCLNode parentTreeNode, ISCLNode memberVariableNode);

        /// <summary>
        /// Return null if it fails; this function is called internally to access array elements.
        /// </summary>
        /// <param name="parentSymbol"></param>
        /// <param name="newNode"></param>
        /// <param name="dimensions"></param>
        /// <returns></returns>
        ISymbol GetIdentOnArrayElementAccess(ISymbol parentSymbol, ISCLNode newNode, ISymbol[] dimensions);

        /// <summary>
        /// Binds the parent symbol to an empty variable node so that a dereference access has a
        /// symbol.
        /// </summary>
        void AttachIdentForDereferenceAccess(ISymbol parentIdent, ISCLNode emptySymVarNode);

        /// <summary>
        /// Looks up a member variable of a function for a parameter node.
        /// </summary>
        ISymbol IsFunctionMemberVariableExist(ISCLNode paramNode);

        /// <summary>
        /// Looks up a parameter node as a data block variable.
        /// </summary>
        ISymbol IsDBVariableExist(ISCLNode paramNode);

        /// <summary>
        /// Reads the current entry on the ident cache stack, then queries the cache within the
        /// given scope.
        /// </summary>
        ISymbol RetrieveStackAndQueryIdentcache(ISCLNode paramNode, ScopeType scopetype);

        /// <summary>
        /// To store refID of variable declared in Call with scope as Function/FunctionBlock.
        /// </summary>
        /// <param name="objIdentInfo">TypeInfo of variable</param>
        /// <param name="checkScopeType">whether scopetype needs to be check</param>
        /// <param name="scopeType">scope type to be check for</param>
        void StoreCurrentFunctionRefId(ISymbol objIdentInfo, bool checkScopeType, ScopeType scopeType);

        /// <summary>
        /// To retrieve stored data in IdentCache stack
        /// </summary>
        /// <returns>Data stack to be retrieved</returns>
        IdentCacheStackItem RetrieveCurrentFunctionRefId();

        /// <summary>
        /// To remove stored data in IdentCache stack
        /// </summary>
        /// <returns>Validation check for identcacheStack</returns>
        bool RemoveCurrentFunctionRefId();

        /// <summary>
        /// Dimensions are gathered starting from the closing bracket node of an array access.
        /// </summary>
        ISymbol[] GetArrayDimensions(ISCLNode closeBracket);
    }
}
