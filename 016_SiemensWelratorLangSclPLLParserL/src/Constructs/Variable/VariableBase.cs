#region Using Directives

using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;



#endregion

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable
{
    /// <summary>
    /// This is the base class for the variable classes used in 'SCL/PLL parser'.
    /// </summary>
    internal class VariableBase : SclTreeNodeOperatorBase
    {

        #region SclTreeNodeOperatorBase Members

        /// <summary>
        /// The default accepts any node without checks; the variable kinds override it.
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return true;
        }
        #endregion
    }
}
