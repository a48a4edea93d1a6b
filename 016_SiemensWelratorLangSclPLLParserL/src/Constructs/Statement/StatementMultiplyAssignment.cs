namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
	using Logic.SCLTypeSystem;
	using Siemens.Welrator.PlcLanguages.SclPLL;
	using System.Collections.Generic;
	using SCL = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

	/// <summary>
	/// StatementMultiplyAssignment class
	///  Implements the binary operation check for assignment operator (*=)
	/// </summary>
	internal class StatementMultiplyAssignment : StatementOperatorAssignment
	{
		/// <summary>
		/// The operand-type table for *= has to be filled here, because the base check looks up
		/// allowed operand types in it.
		/// </summary>
		internal StatementMultiplyAssignment()
		{
			this.BinaryOperationList = new List<BinaryOperationNode>();
			BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_OPERATOR_MULTIPLY_ASSIGN, this.BinaryOperationList);
		}

		/// <summary>
		/// Does the semantics for Multiply Assignment statement
		/// </summary>
		/// <param name="semanticManager">SemanticManager instance</param>
		/// <param name="visitableNode">Visitable node</param>
		/// <returns>Returns the result of the semantic check</returns>
		public override bool DoSemantics(ISemanticManager semanticManager, SCL.IVisitable visitableNode) =>
			base.DoSemantics(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_OPERATOR_MULTIPLY_ASSIGN, SCL.SCLNodeType.StatementMultiplyAssignment);
	}
}
