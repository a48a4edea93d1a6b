/*
 * Visits a node's children in sibling order, then calls the VisitFinish hook, which is empty by
 * default.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    using PlcLanguages.SclPLL;
    using PlcLanguages.SclPLL.SCLTree;

    public abstract class VisitorBase : IVisitor
    {
        public virtual void Iterrate(IVisitable t)
        {
            IVisitable next;
            for (IVisitable node = (t as ISCLNode).FirstChild as IVisitable; node != null; node = next)
            {
                // Reading the next sibling before the visit keeps the walk going if the visit
                // detaches the current node; a sibling that isn't IVisitable ends the walk.
                next = ((ISCLNode)node).NextSib as IVisitable;
                node.DoVisit(this);
            }
        }

        public virtual void Visit(IVisitable t)
        {
            this.Iterrate(t);
            this.VisitFinish(t);
        }

        public virtual void VisitFinish(IVisitable t)
        {
        }
    }
}
