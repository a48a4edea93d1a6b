using System;
using System.Collections.Generic;

using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    /// <summary>
    /// The tree node containing a folder structure node.
    /// </summary>
    internal sealed class LibTreeFolderNode : LibTreeCategoryNode
    {
        #region Fields
        /// <summary>
        /// Assigned only in CreateChildren, so LibraryId, DisplayedVersion and ToString see its
        /// default value until the children have been built.
        /// </summary>
        private PlcLibraryId m_LibId;
        #endregion

        #region Ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="LibTreeFolderNode"/> class.
        /// </summary>
        /// <param name="section">The page section node.</param>
        /// <param name="structureNode">The underlying GuiApi gui structure node.</param>
        /// <param name="tree">The tree.</param>
        /// <param name="parent">The parent node.</param>
        public LibTreeFolderNode(LibTreeSection section, IGuiStructureNode structureNode,
            LibInstructionTree tree, LibTreeCategoryNode parent)
            : base(section, structureNode, tree, parent)
        {
        }

        #endregion // Ctors

        #region Properties
        /// <summary>
        /// Gets the type of this node.
        /// </summary>
        public override LibTreeNodeType Type
        {
            get { return LibTreeNodeType.Folder; }
        }

        /// <summary>
        /// Gets the library ID to which all contained blocks belong.
        /// </summary>
        public override PlcLibraryId LibraryId
        {
            get
            {
                return m_LibId;
            }
        }

        #endregion // Properties

        #region Overrides of LibraryTreeNodeBase

        /// <summary>
        /// Creates the children of this node.
        /// </summary>
        /// <returns>The list of child nodes.</returns>
        protected override IList<ILibTreeNode> CreateChildren()
        {
            var createResult = CreateChildren(StructureNode.Children, this, Tree);
            // The helper returns the child list together with the library the children belong to;
            // the ID is kept for LibraryId and DisplayedVersion.
            m_LibId = createResult.Item2;
            return createResult.Item1;
        }

        /// <summary>
        /// Gets the version of the library that is displayed for this node.
        /// </summary>
        public override LibElementVersion DisplayedVersion
        {
            get
            {
                // Without a valid library or any versions, Empty is returned and the version
                // service is not queried.
                if (!m_LibId.IsValid || Versions == null || Versions.Count < 1)
                {
                    return LibElementVersion.Empty;
                }

                // The displayed text comes from the version service for this controller target,
                // not from Versions, which only gates the lookup.
                string version = Tree.VersionService.GetVisualizationLibDisplayVersionByLibGuid(Tree.PLC.ControllerTarget, m_LibId);
                return LibElementVersion.Parse(version);
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Shape is "Lib: Name v1,v2 -id"; the versions and ID parts are left out when absent
            // or invalid.
            string result = string.Format("Lib: {0}", Name);

            if (this.Versions != null)
            {
                result += " " + string.Join(",", this.Versions);
            }

            if (m_LibId.IsValid)
            {
                result += " -" + m_LibId;
            }
            return result;
        }
        #endregion // Overrides
    }
}
