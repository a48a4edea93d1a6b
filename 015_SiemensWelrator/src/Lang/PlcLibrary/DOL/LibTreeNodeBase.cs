/*
 * Shared base for library tree nodes: display data such as name, icon, sort key and resource ids
 * is read from the wrapped GUI node. The child list is created lazily, the first time the indexer,
 * Count, enumeration or Remove is used. The protected CreateChildren helper turns GUI nodes into a
 * flat list sorted by ordinal comparison, merges matching element nodes, and works out one library
 * id and a combined version list for the group. Subclasses supply the GUI node, the node type and
 * the factory for the children.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.Lang.Toolbox;

    internal abstract class LibTreeNodeBase : ILibTreeNodeBase
    {
        #region Fields
        /// <summary>
        /// Null until Children first calls the subclass's CreateChildren, then cached.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<ILibTreeNode> m_Children;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LibTreeSection m_Section;
        #endregion
        #region	Structors
        protected LibTreeNodeBase(LibTreeSection section)
        {
            m_Section = section;
        }
        #endregion
        #region	Public Read-Only Properties (interface ILibNodeBase)
        public abstract LibTreeNodeType Type { get; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LibTreeSection Section { get { return m_Section; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public MultiLanguageString Name { get { return GuiNode.GetDisplayName(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ImageResource Icon { get { return GuiNode.GetSmallImage(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string SortKey { get { return GuiNode.TreeSortString; } }
        /// <summary>
        /// Resource ids join a resource name and an id with a colon; AppendChildren compares these
        /// strings to decide whether two elements match.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string NameResourceId { get { return GuiNode.StringResourceName + @":" + GuiNode.NameResId; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string DescriptionResourceId { get { return GuiNode.StringResourceName + @":" + GuiNode.ToolTipResId; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string IconResourceId { get { return GuiNode.SmallImageResourceName + @":" + GuiNode.SmallIconIndex.ToString(); } }
        #endregion
        #region	Interface ILibNode
        public ILibTreeNode this[int index] { get { return Children[index]; } }
        public int Count { get { return Children.Count; } }
        #endregion

        protected abstract IGuiNode GuiNode { get; }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected IList<ILibTreeNode> Children { get { return m_Children ?? (m_Children = CreateChildren()); } }

        protected abstract IList<ILibTreeNode> CreateChildren();

        /// <summary>
        /// Library id and versions are worked out before sorting, then entries are ordered by
        /// SortKey using ordinal comparison. The library id is returned alongside the list, and is
        /// Empty when elements from different libraries are mixed.
        /// </summary>
        protected Tuple<List<ILibTreeNode>, PlcLibraryId> CreateChildren(IEnumerable<IGuiNode> children, LibTreeCategoryNode parent, LibInstructionTree tree)
        {
            var result = new List<ILibTreeNode>();
            AppendChildren(result, children, parent, tree);
            var libraryId = DetermineLibIdAndVersions(result);
            result.Sort(delegate (ILibTreeNode x, ILibTreeNode y) { return string.CompareOrdinal(x.SortKey, y.SortKey); });
            return result.MakeTuple(libraryId);
        }

        /// <summary>
        /// Recursive: a category's own children are appended to the same list right after it and
        /// get the same parent, so the result stays flat; folders are added as single
        /// LibTreeFolderNode entries.
        /// </summary>
        protected void AppendChildren(List<ILibTreeNode> result, IEnumerable<IGuiNode> children, LibTreeCategoryNode parent, LibInstructionTree tree)
        {
            foreach (var node in children)
            {
                var structureNode = node as IGuiStructureNode;
                if (structureNode != null)
                {
                    if (structureNode.StructureType == LCSStructureTypes.Folder)
                        result.Add(new LibTreeFolderNode(Section, structureNode, tree, parent));
                    else
                    {
                        var newCategory = new LibTreeCategoryNode(Section, structureNode, tree, parent);
                        result.Add(newCategory);
                        AppendChildren(result, structureNode.Children, parent, tree);
                    }
                }
                else
                {
                    // Any node that is not a structure node must be a GuiElementNode, or this cast
                    // throws.
                    var elementNode = (GuiElementNode)node;
                    var name = elementNode.ArgumentValue;
                    var resourceId = elementNode.StringResourceName + @":" + elementNode.NameResId;
                    var iconResourceId = elementNode.SmallImageResourceName + @":" + elementNode.SmallIconIndex.ToString();

                    // The lib-did is usually not an appropriate criterion to merge existing elements - in
                    // the general case. It's valid only for in-lib sorting
                    // So - test that particular element before and if similar, just merge it...
                    var count = result.Count;
                    // Scans back only over the element nodes added since the last folder or
                    // category, stopping at the first other entry.
                    while (--count >= 0)
                    {
                        var existing = result[count] as LibTreeElementNode;
                        if (existing == null) // Can't be...
                            break;

                        var existingResourceId = existing.NameResourceId;
                        var existingIconResourceId = existing.IconResourceId;
                        // A match needs the same argument value, name resource id and icon
                        // resource id, and both nodes must agree on being versioned or
                        // unversioned.
                        if (!string.Equals(name, existing.LibElementName)
                            || !string.Equals(resourceId, existingResourceId)
                            || !string.Equals(iconResourceId, existingIconResourceId)
                            || !string.IsNullOrEmpty(elementNode.Version) && !existing.LatestElementVersion.IsValid
                            || string.IsNullOrEmpty(elementNode.Version) && existing.LatestElementVersion.IsValid)
                            continue;

                        existing.Merge(elementNode);
                        // Nulling the name marks the element as merged, so it is not added a
                        // second time.
                        name = null;
                        break;
                    }

                    if (name != null)
                        result.Add(new LibTreeElementNode(Section, elementNode, parent));

                }
            }
        }

        /// <summary>
        /// Each element's versions are finalized and collected into one set. The first valid
        /// library id found becomes the result, and a differing one switches it to a fresh GUID
        /// that marks the group as mixed. A mixed result is returned as Empty and leaves Versions
        /// unchanged; otherwise any collected versions become this node's sorted Versions. E.g.
        /// elements from libraries A and A give A, while A and B give Empty.
        /// </summary>
        private PlcLibraryId DetermineLibIdAndVersions(List<ILibTreeNode> result)
        {
            // Take care: Recursively operating method!!
            var libraryId = new PlcLibraryId(Guid.NewGuid());
            var retVal = PlcLibraryId.Empty;
            var overallVersions = new PEHashSet<LibElementVersion>();
            foreach (var current in result)
            {
                var folderNode = current as LibTreeFolderNode;
                if (folderNode != null)
                {
                    // Reading Children forces the folder to build its own children now; the value
                    // itself is not used.
                    var children = folderNode.Children;
                }
                else
                {
                    var elementNode = current as LibTreeElementNode;
                    if (elementNode == null || !elementNode.FinalizeVersions(overallVersions))
                        continue;
                    if (!retVal.IsValid)
                        retVal = current.LibraryId;
                    else if (retVal != current.LibraryId)
                        retVal = libraryId; // State: Overall undefined!
                }
            }
            if (retVal == libraryId) retVal = PlcLibraryId.Empty;
            else if (overallVersions.Count != 0)
            {
                var list = overallVersions.ToList();
                list.Sort();
                Versions = list;
            }
            return retVal;
        }

        /// <summary>
        /// Builds the children first if they do not exist yet.
        /// </summary>
        public void Remove(ILibTreeNode node)
        {
            Children.Remove(node);
        }

        #region	Interface IEnumerable<ILibNode>
        public IEnumerator<ILibTreeNode> GetEnumerator() { return Children.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        #endregion

        /// <summary>
        /// Base default; LibTreeElementNode overrides it to ask the version service.
        /// </summary>
        public virtual LibElementVersion DisplayedVersion { get { return LibElementVersion.Empty; } }

        /// <summary>
        /// Null until Merge in an element or DetermineLibIdAndVersions assigns it.
        /// </summary>
        public List<LibElementVersion> Versions { get; protected set; }

        public virtual PlcLibraryId LibraryId { get { return PlcLibraryId.Empty; } }

        public virtual PlcLibElementVersionId VersionId { get { return PlcLibElementVersionId.Empty; } }
    }
}
