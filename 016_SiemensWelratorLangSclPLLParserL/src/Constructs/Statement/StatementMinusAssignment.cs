namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
	using Logic.SCLTypeSystem;
	using Siemens.Welrator.PlcLanguages.SclPLL;
	using System.Collections.Generic;
	using SCL = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

	/// <summary>
	/// StatementMinusAssignment class
	/// </summary>
	internal class StatementMinusAssignment : StatementOperatorAssignment
	{
		/// <summary>
		/// The operand-type table for -= has to be filled before DoSemantics checks an operation
		/// against it.
		/// </summary>
		internal StatementMinusAssignment()
		{
			this.BinaryOperationList = new List<BinaryOperationNode>();
			BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.SCL_OPERATOR_MINUS_ASSIGN, this.BinaryOperationList);
		}

		/// <summary>
		/// Does the semantics for Minus Assignment statement
		/// </summary>
		/// <param name="semanticManager">SemanticManager instance</param>
		/// <param name="visitableNode">Visitable node</param>
		/// <returns>Returns the result of the semantic check</returns>
		public override bool DoSemantics(ISemanticManager semanticManager, SCL.IVisitable visitableNode) =>
			base.DoSemantics(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.SCL_OPERATOR_MINUS_ASSIGN, SCL.SCLNodeType.StatementMinusAssignment);
	}
}
