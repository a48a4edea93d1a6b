using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
  /// <summary>
  /// This visitor validates the tree during syntax check
  /// </summary>
  public sealed class TreeValidator : VisitorBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TreeValidator"/> class.
    /// </summary>
    public TreeValidator()
    {
    }

    /// <summary>
    /// Visits the finish.
    /// </summary>
    /// <param name="visitableNode">The visitable node.</param>
    public override void VisitFinish(IVisitable visitableNode)
    {
      ISCLExpression exprNode = visitableNode as ISCLExpression;
      if (exprNode == null)
      {
        return;
      }

      // Only expressions marked EXP_NEG get past this check.
      if (exprNode.SI != SCL_SYNTAXINFOTYPE.EXP_NEG)
      {
        return;
      }

      // The constant child is looked up here, and the visit ends without using it.
      ISCLConst constNode = exprNode.FirstChild as ISCLConst;
    }
  }
}
