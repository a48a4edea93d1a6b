using member = Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode;
using node = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    public partial class SemanticsVisitor
    {
        /// <summary>
        /// Walks the children of a call from visRoot on: the children before the SCLSub (name and
        /// instance) are visited here; the SCLSub that holds the parameters is handed back in sub.
        /// </summary>
        private void VisitNode(node.IVisitable call, ref node.IVisitable visRoot, ref node.IVisitable sub)
        {
            while (visRoot != null)
            {
                if (GetSubNode(ref visRoot, ref sub))
                {
                    return;
                }
                node.IVisitable next = (visRoot as member).NextSib as node.IVisitable;
                visRoot.DoVisit(this);
                visRoot = next;
            }
        }
    }
}
