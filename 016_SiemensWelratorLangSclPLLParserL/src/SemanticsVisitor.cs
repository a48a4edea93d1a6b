/*
 * Runs semantic checks over an SCL syntax tree, delegating per-node checks and bookkeeping to an
 * injected semantic manager. Each visit first pushes the node's error state to its direct children
 * and handles initialization state, then walks the children, then finishes the node. Finishing
 * runs the node's semantic handler and marks the node's parent as erroneous when the check fails.
 * Function and instance call nodes walk only a located sub node instead of all children.
 */
using System;
using member = Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode;
using node = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    public partial class SemanticsVisitor : VisitorBase
    {
        /// <summary>
        /// Set once by the constructor and never null, so later calls need no null checks.
        /// </summary>
        private SclPLLParser.Logic.ISemanticManager m_SemanticManager;

        public SemanticsVisitor(ISemanticManager semanticManager)
        {
            if (semanticManager == null)
                throw new ArgumentNullException("semanticManager");

            m_SemanticManager = semanticManager;
        }

        /// <summary>
        /// Order matters: children receive the parent's error state before they are visited, and
        /// VisitFinish runs after them, giving post-order checking.
        /// </summary>
        public override void Visit(node.IVisitable visitableNode)
        {
            member tree = (visitableNode as member);
            m_SemanticManager.PropagateErrorToImmediateChildren(tree);
            m_SemanticManager.OutputInitializationStateManagement(visitableNode);
            Iterrate(visitableNode);
            VisitFinish(visitableNode);
        }

        public override void VisitFinish(node.IVisitable visitableNode)
        {
            member tree = (visitableNode as member);

            if (!m_SemanticManager.IsCandidateForSemantics(tree))
                return;

            Siemens.Welrator.PlcLanguages.SclPLL.ISCLBaseNode treeannot = (tree as Siemens.Welrator.PlcLanguages.SclPLL.ISCLBaseNode);

            bool isValid = false;

            ISclTreeNodeOperator iNodeOp;
            if (m_SemanticManager.TryGetSemanticHandler(treeannot, out iNodeOp))
            {
                isValid = iNodeOp.DoSemantics(m_SemanticManager, visitableNode);
            }
            // A candidate with no registered handler also leaves isValid false, so its parent is
            // flagged too.
            if (!isValid)
                m_SemanticManager.AddParentToErrorNodes(treeannot);

            if (tree != null)
                m_SemanticManager.SetSemanticsDone(tree.UId);
        }
        public override void Iterrate(node.IVisitable t)
        {
            // For calls, only the sub node found by VisitNode is visited; if none is found, the
            // call's children are skipped entirely.
            if ((t is node.SCLFctCall) || t is node.SCLInstCall)
            {
                node.IVisitable visRoot = (t as member).FirstChild as node.IVisitable;
                if (visRoot == null)
                    return ;
                node.IVisitable sub = null;
                VisitNode(t, ref visRoot, ref sub);
                if (sub != null)
                {
                    sub.DoVisit(this);
                }
                else
                    return ;
            }
            else
                base.Iterrate(t);
        }

        /// <summary>
        /// A visNode that is itself a sub becomes subNode, and visNode moves to its next sibling.
        /// Otherwise the first direct child that is a sub is returned, and visNode is left
        /// unchanged. On false, both refs are left unchanged.
        /// </summary>
        private bool GetSubNode(ref node.IVisitable visNode, ref node.IVisitable subNode)
        {
            member tree = (visNode as member);

            if (visNode is node.SCLSub)
            {
                subNode = visNode;
                visNode = (visNode as member).NextSib as node.IVisitable;    
                return true;
            }
            var branches = tree.NoOfBranches;
            for (var i = 0; i < branches; i++)
            {
                if (tree.GetChild(i) is node.SCLSub)
                {
                    subNode = (tree.GetChild(i) as node.IVisitable);
                    return true;
                }
            }
            return false;
        }
    }
}
