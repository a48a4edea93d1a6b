namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
    using System.Collections.Generic;

    /// <summary>
    /// Statement construct for the divide assignment; only the operand type pairs listed for
    /// SCL_SYNT_DIV_ASSIGN are accepted.
    /// </summary>
    internal class StatementDivideAssignment : StatementOperatorAssignment
    {
        internal StatementDivideAssignment()
        {
            // The list must exist before the utility fills it, because the call below adds to the
            // list passed in.
            this.BinaryOperationList = new List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_SYNT_DIV_ASSIGN, this.BinaryOperationList);
        }

        /// <summary>
        /// Performs the Semantics on the visitable node, that are specific to the divide assignment
        /// </summary>
        /// <param name="semanticManager">The semantic manager that manages the overall semantics <see cref="ISemanticManager"/></param>
        /// <param name="visitableNode">The instance of <see cref="IVisitable"/> which by typecasting <see cref="ISCLNode"/> gives the construct reference created out of this token</param>
        /// <returns>returns true, if semantics should be continued, returns false if not.</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            bool doSemantics = true;
            doSemantics = base.DoSemantics(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_SYNT_DIV_ASSIGN, SCLNodeType.SclNodeStatAssignDivide);
            // The constant zero check runs only after the shared assignment checks pass, so a
            // statement already rejected gets no second report.
            if (doSemantics)
            {
                // The result of the zero check becomes the return value, so it decides whether
                // semantics continue.
                doSemantics = ExpressionArithmeticBase.IsDivideByZero(semanticManager, this.RightOperandNode, visitableNode as ISCLNode);
            }

            return doSemantics;
        }
    }
}
