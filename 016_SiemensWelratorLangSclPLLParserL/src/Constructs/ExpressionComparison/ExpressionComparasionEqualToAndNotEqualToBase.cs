/*
 * Gives equality comparisons their semantic pass. DoSemantics hands the node to the shared
 * comparison routine of ExpressionComparisonBase, passing the EQUALSY symbol and the Equal node
 * type. The two overrides below cover classic CPUs with IEC checking off and on. Each first runs
 * the matching base negative checks and, only if they pass, types the whole expression as Bool. On
 * failure the expression type is left untouched and false is returned.
 */
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    internal class ExpressionComparasionEqualToAndNotEqualToBase : ExpressionComparisonBase
    {
        #region ISemantics Members

        public override bool DoSemantics(
                                            ISemanticManager semanticManager,
                                            IVisitable visitableNode
                                        )
        {
            return DoSemanticsForComparisonExpression(semanticManager, visitableNode,SCL_SYNTAXINFOTYPE.EQUALSY,SCLNodeType.Equal);
        }
   
        #endregion

        protected override bool SetResultantTypeForClassicCpuOnIECOffMode(ISemanticManager semanticManager,
                                                                        ISCLExpression expressionNode,
                                                                        SclTypeNode leftTypeNode,
                                                                        SclTypeNode rightTypeNode)
        {
            bool isSemanticsSuccess = true;
            // A failed check returns false at once, so SplType is assigned only for operand pairs
            // the negative checks accept.
            if(!SetResultantTypeForClassicCpuOnIECOffModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return isSemanticsSuccess = false;
            }

            if (isSemanticsSuccess)
            {
                // Any accepted comparison yields a boolean, so the result type is the shared Bool
                // rather than either operand's type.
                expressionNode.SplType = semanticManager.CommonTypes.Bool;
              
            }

            return isSemanticsSuccess;
        }

        protected override bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager,
                                                                       ISCLExpression expressionNode,
                                                                        SclTypeNode leftTypeNode,
                                                                        SclTypeNode rightTypeNode)
        {
            bool isSemanticsSuccess = true;

            // Same pattern as the IEC-off override, but it calls the separate IEC-on
            // negative-check routine of the base class.
            if (!SetResultantTypeForClassicCpuOnIECOnModeNegativeChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                return isSemanticsSuccess = false;
            }

            if (isSemanticsSuccess)
            {
                expressionNode.SplType = semanticManager.CommonTypes.Bool;
            }

            return isSemanticsSuccess;
        }
    }
}
