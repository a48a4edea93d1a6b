// Stand-in for the host's tree control: a WinForms tree whose nodes, selection and expand events use the host node type.
using System;
using System.Collections;
using System.Collections.Generic;
using WF = System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public delegate void TreeViewCancelEventHandler(object sender, TreeViewCancelEventArgs e);

    public partial class TreeView
    {
        /// <summary>The host tree selects its first root node when it is added, so that the node a view expands first is the selected one.</summary>
        public new TreeNodeCollection Nodes { get { return new TreeNodeCollection(base.Nodes, this); } }
        public new TreeNode SelectedNode { get { return base.SelectedNode as TreeNode; } set { base.SelectedNode = value; } }
        public new event TreeViewCancelEventHandler BeforeExpand;
        protected override void OnBeforeExpand(WF.TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if (BeforeExpand != null)
            {
                var args = new TreeViewCancelEventArgs(e.Node, e.Cancel, e.Action);
                BeforeExpand(this, args);
                e.Cancel = args.Cancel;
            }
        }
    }

    public partial class TreeNode
    {
        public TreeNode() { }
        public TreeNode(string text) : base(text) { }
        public TreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex) { }
        public new TreeNodeCollection Nodes { get { return new TreeNodeCollection(base.Nodes); } }
        public new TreeNode Parent { get { return base.Parent as TreeNode; } }

        /// <summary>The host tree shows the expand arrow of such a node before its children are known: a placeholder child stands for them.</summary>
        public bool ShowExpandCollapseArrowAlways
        {
            get { return m_ArrowAlways; }
            set { m_ArrowAlways = value; if (value && base.Nodes.Count == 0) base.Nodes.Add(new Placeholder()); }
        }
        private bool m_ArrowAlways;

        /// <summary>The child that stands for children not yet known; the first real child replaces it.</summary>
        internal sealed class Placeholder : TreeNode { }
    }

    /// <summary>The nodes of a tree or node, seen as host nodes.</summary>
    public sealed class TreeNodeCollection : IEnumerable<TreeNode>
    {
        private readonly WF.TreeNodeCollection m_Inner;
        private readonly TreeView m_Tree;
        internal TreeNodeCollection(WF.TreeNodeCollection inner, TreeView tree = null) { m_Inner = inner; m_Tree = tree; }
        public TreeNode this[int index] { get { return m_Inner[index] as TreeNode; } }
        public int Count { get { return m_Inner.Count; } }
        public int Add(TreeNode node)
        {
            if (m_Inner.Count == 1 && m_Inner[0] is TreeNode.Placeholder) m_Inner.RemoveAt(0);
            int i = m_Inner.Add(node);
            if (m_Tree != null && m_Tree.SelectedNode == null) m_Tree.SelectedNode = node;
            return i;
        }
        public TreeNode Add(string text) { var n = new TreeNode(text); m_Inner.Add(n); return n; }
        public void AddRange(TreeNode[] nodes) { m_Inner.AddRange(nodes); }
        public void Insert(int index, TreeNode node) { m_Inner.Insert(index, node); }
        public void Remove(TreeNode node) { m_Inner.Remove(node); }
        public void RemoveAt(int index) { m_Inner.RemoveAt(index); }
        public void Clear() { m_Inner.Clear(); }
        public bool Contains(TreeNode node) { return m_Inner.Contains(node); }
        public int IndexOf(TreeNode node) { return m_Inner.IndexOf(node); }
        public IEnumerator<TreeNode> GetEnumerator() { foreach (WF.TreeNode n in m_Inner) yield return n as TreeNode; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class TreeViewCancelEventArgs
    {
        public TreeNode[] AffectedNodes() { return Node is TreeNode ? new[] { (TreeNode)Node } : new TreeNode[0]; }
    }

    public partial class TextBox : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ComboBox
    {
        /// <summary>The host combo box's hover highlighting switch.</summary>
        public new bool MouseHover { get; set; }
    }
}
