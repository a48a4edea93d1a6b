/*
 * Gives XOR expressions their semantic pass by delegating to the shared logical-expression routine
 * of ExpressionLogicalBase, with the XORSY symbol and the XOr node type.
 */
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionLogical
{
    internal class ExpressionXor : ExpressionLogicalBase
    {
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        internal ExpressionXor()
        {
            // Each instance gets a fresh list, which CreateBinaryOperationList then fills with the
            // entries it builds for XORSY.
            BinaryOperationList = new List<BinaryOperationNode>();

            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.XORSY, BinaryOperationList);
        }

        #region ISemantics Members

        public override bool DoSemantics(
                                            ISemanticManager semanticManager,
                                            IVisitable visitableNode
                                        )
        {
            return DoSemanticsForLogicalExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.XORSY, SCLNodeType.XOr);
        }

        #endregion
    }
}
