/*
 * Top-level node for one named section of the instruction tree. Structure nodes are gathered with
 * Add, and the first access to the children turns them into a flat list through the base class's
 * CreateChildren, with no parent category. It wraps no GUI node, so name, icon and sort key are
 * supplied directly, and the section cannot be deleted.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Diagnostics;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

    internal sealed class LibTreeSectionNode : LibTreeNodeBase, ILibTreeNode
    {
        #region Fields
        private readonly string m_Name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<IGuiStructureNode> m_Nodes;
        #endregion
        #region Properties (public via interfaces)
        internal LibInstructionTree Tree { get; private set; }

        // ILibNodeBase
        public override LibTreeNodeType Type { get { return LibTreeNodeType.Section; } }

        // ILibNode
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        MultiLanguageString ILibTreeNode.Name { get { return m_Name; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ImageResource ILibTreeNode.Icon { get { return null; } }

        string ILibTreeNode.SortKey { get { return string.Empty; } }

        string[] ILibTreeNode.Languages { get { return new string[0]; } }

        public bool IsEnabled { get { return true; } }

        /// <summary>
        /// A section is fixed in the tree; deleting it always throws.
        /// </summary>
        public void Delete()
        {
            throw new NotSupportedException();
        }

        #endregion
        #region Properties (private)
        /// <summary>
        /// Null here, which is why the ILibTreeNode members for name, icon and sort key are
        /// implemented explicitly above instead of reading GuiNode through the base.
        /// </summary>
        protected override IGuiNode GuiNode { get { return null; } }
        #endregion
        #region Structors
        public LibTreeSectionNode(LibInstructionTree tree, string name, LibTreeSection section)
            : base(section)
        {
            m_Name = name;
            Tree = tree;
            m_Nodes = new List<IGuiStructureNode>(4);
        }
        #endregion

        #region Overrides of Object
        public override string ToString()
        {
            return '[' + m_Name + ']';
        }
        #endregion
        #region Public methods...
        /// <summary>
        /// Must be called before the children are first built; after that m_Nodes is null and
        /// adding fails.
        /// </summary>
        public void Add(IGuiStructureNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            m_Nodes.Add(node);
        }
        #endregion
        #region Overrides of LibTreeNodeBase
        protected override IList<ILibTreeNode> CreateChildren()
        {
            // Passing a null parent leaves top-level categories and elements without a parent
            // category; Versions may be set on this section as a side effect.
            var result = CreateChildren(m_Nodes, null, Tree);
            // Releasing the gathered nodes makes the build one-shot, since Children caches the
            // result.
            m_Nodes = null;
            return result.Item1;
        }
        #endregion

    }
}
