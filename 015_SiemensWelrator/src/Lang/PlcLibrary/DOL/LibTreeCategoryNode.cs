/*
 * Represents a structure node of the instruction tree that is not a folder as a category entry
 * with no children of its own. LibTreeNodeBase.AppendChildren adds it to a flat list and places
 * the structure node's children right after it as siblings, under the same parent. Name, icon and
 * sort key come from the wrapped IGuiStructureNode through the base class's GuiNode. Deleting asks
 * the parent, if there is one, to drop this node from its children.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    using System;
    using System.Collections.Generic;
    using Siemens.Welrator.PlcLanguages.BlockLogic;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

    internal class LibTreeCategoryNode : LibTreeNodeBase, ILibTreeNode
    {
        #region Fields
        /// <summary>
        /// The wrapped GUI structure node, set once in the constructor; all display data and
        /// ToString read from it.
        /// </summary>
        private readonly IGuiStructureNode m_StructureNode;
        #endregion
        #region Properties (public via interfaces)
        internal LibInstructionTree Tree { get; private set; }
        protected LibTreeCategoryNode Parent { get; private set; }
        #endregion
        #region Properties (internal)
        internal IGuiStructureNode StructureNode { get { return m_StructureNode; } }
        #endregion
        #region	Structors
        /// <summary>
        /// Structure node and tree are required, but parent may be null, as it is for entries built
        /// directly under a section; with a null parent Delete does nothing.
        /// </summary>
        public LibTreeCategoryNode(LibTreeSection section, IGuiStructureNode structureNode, LibInstructionTree tree, LibTreeCategoryNode parent)
            : base(section)
        {
            if (structureNode == null)
                throw new ArgumentNullException("structureNode");
            if (tree == null)
                throw new ArgumentNullException("tree");
            m_StructureNode = structureNode;
            Tree = tree;
            Parent = parent;
        }
        #endregion
        #region	Public Read-Only Properties (interface ILibNodeBase)
        public override LibTreeNodeType Type { get { return LibTreeNodeType.Category; } }
        #endregion
        #region	Properties (private)
        protected override IGuiNode GuiNode { get { return m_StructureNode; } }
        #endregion
        #region	Public API...
        /// <summary>
        /// A fresh empty array on every call, so callers get no languages for a category.
        /// </summary>
        string[] ILibTreeNode.Languages { get { return new string[0]; } }

        public bool IsEnabled { get { return true; } }
        public void Delete()
        {
            if (Parent != null)
                Parent.Remove(this);
        }
        #endregion

        #region Overrides of LibTreeNodeBase
        /// <summary>
        /// Always empty, so Count is 0 for a category; the structure node's children sit beside
        /// this node in the parent's list instead.
        /// </summary>
        protected override IList<ILibTreeNode> CreateChildren() { return new ILibTreeNode[0]; }
        #endregion
        #region Overrides of Object
        public override string ToString()
        {
            // Helpful while debugging...
            return " -- " + m_StructureNode.GetDisplayName() + " -- ";
        }
        #endregion
    }
}
