using System.Collections.Generic;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Implements semantics for + = nodes
    /// </summary>
    internal class StatementPlusAssignment : StatementOperatorAssignment
    {
        #region Methods
        /// <summary>
        /// Default constructor
        /// </summary>
        internal StatementPlusAssignment()
        {
            // Each instance builds its own table of allowed += operand pairs;
            // CheckTypeCompatibility looks operand pairs up in it.
            BinaryOperationList = new List<BinaryOperationNode>();            
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.ARITHMETIC_ADD_ASSIGN_OP, BinaryOperationList);
        }

        /// <summary>
        /// Function is response for checking semantics for +=
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="visitableNode">Current node</param>
        /// <returns>true, if the semantics of statements passes without any errors. false, otherwise</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Passes the += syntax info and the plus operator type, so the base class looks for an
            // ARITHMETIC_PL_OP child.
            return base.DoSemantics(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.ARITHMETIC_ADD_ASSIGN_OP, SCLNodeType.ARITHMETIC_PL_OP);
        }
        #endregion Methods
    }
}
