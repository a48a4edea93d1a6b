using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// One operator handles the semantics of one kind of construct; instances are looked up through
    /// ISemanticManager.TryGetSemanticHandler.
    /// </summary>
    public interface ISclTreeNodeOperator
    {
        /// <summary>
        /// Calls the semantic operations that have to be performed on a particular construct.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode);
    }
}
