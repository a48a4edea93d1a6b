// Stand-in: nodes of the type library's navigation tree (system, datapoint types, function instances).
using System.Collections.Generic;

namespace Siemens.Pvss.Types
{
    /// <summary>Depth classes of tree nodes: the root, a system, then datapoint types, instances and their elements.</summary>
    public enum NodeType { Node0 = 0, Node1 = 1, Node2 = 2, Node3 = 3, Node4 = 4, Node5 = 5, Node6 = 6, DPTYPE = 2, OM_INSTANCE = 3 }
    public enum eNodeType { DPTYPE = 2, OM_INSTANCE = 3 }

    public partial class TreeNode
    {
        public TreeNode m_Parent;
        public NodeType NodeType;
        public DpIdentifier DpIdentifier;
        public string Name;
        public LangText Text;
        public Attributes _attributes;
        /// <summary>A system node (the root of a system's tree).</summary>
        public TreeNode(DpIdentifier system) { DpIdentifier = system; NodeType = NodeType.Node1; Name = system?.Name; }
        public TreeNode(TreeNode parent, eNodeType kind, DpIdentifier dpId, string name, LangText text)
        {
            m_Parent = parent; NodeType = (NodeType)(int)kind; DpIdentifier = dpId; Name = name; Text = text;
        }
        public override string ToString() { return NodeType + " " + Name + (DpIdentifier == null ? "" : " (" + DpIdentifier + ")"); }
    }
}
