using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionLogical
{
    /// <summary>
    /// The class for the statement 'CMP "AND" ... CMP'
    /// </summary>
    internal class ExpressionAnd : ExpressionLogicalBase
    {
        #region Constructors

        internal ExpressionAnd()
        {
            // The operation list for AND is built once per instance, before any semantics run.
            BinaryOperationList = new System.Collections.Generic.List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.BI_AND, BinaryOperationList);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Do semantics for the "ExpressionAnd" container.
        /// Refers to the base "DoSemanticsForLogicalExpression" method.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            ISCLExpression expressionAnd = visitableNode as ISCLExpression;

            SCLNodeType nodeType = SCLNodeType.ANDCmp;

            // when start CMP is '(', then set node is begin with '('
            if (TreeTraveller.GetInstance.GetNextSiblingOf(expressionAnd.FirstChild, SCLNodeType.ANDCmp) == null &&
                TreeTraveller.GetInstance.GetNextSiblingOf(expressionAnd.FirstChild, SCLNodeType.ANDCmp_B) != null)
            {
                nodeType = SCLNodeType.ANDCmp_B;
            }

            return DoSemanticsForLogicalExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.BI_AND, nodeType);
        }

        #endregion
    }
}
