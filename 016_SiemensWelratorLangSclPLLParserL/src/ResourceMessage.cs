/*
 * Names the message kinds for semantic exceptions, unexpected types or nodes, null references and
 * missing nodes.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Members take values 0 to 12 in declaration order, so inserting one shifts every later value.
    /// </summary>
    public enum ResourceMessage
    {
        SemanticExceptionTreeNodeTypeExpected,
        SemanticExceptionUnexpectedParentType,
        SemanticExceptionDueTo,
        SemanticExceptionOccurred,
        SemanticExceptionUnexpectedConstType,
        SemanticExceptionUnexpectedVarType,
        SemanticExceptionOperatorClassNotFound,
        SemanticExceptionStartNodeNull,
        SemanticExceptionConstValueNull,
        SemanticExceptionRefIdNotSet,
        UnexpectedNullReference,
        MissingNode,
        SemanticExceptionUnexpectedType,
    }
}
