/*
 * Represents one library element in the instruction tree, possibly built from several GUI element
 * nodes that AppendChildren judged to be the same element. Each merged node widens the language
 * list, adds its library version strings to Versions, and replaces the wrapped node if its version
 * is higher, so LatestElementVersion reflects the highest version seen. FinalizeVersions runs
 * after all merges: it sorts Versions, drops duplicates and feeds them into a set shared across
 * sibling elements. The displayed version comes from the tree's version service, not from the node
 * itself.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.Lang.Toolbox;
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

    internal sealed class LibTreeElementNode : LibTreeNodeBase, ILibTreeNode, ILibTreeElementNode
    {
        #region Fields
        /// <summary>
        /// Not readonly: Merge swaps in a node with a higher version, and every GUI-backed property
        /// then reads from the new node.
        /// </summary>
        private IGuiElementNode m_Node;
        private readonly LibTreeCategoryNode m_Parent;
        /// <summary>
        /// Once true, Languages returns m_MergedGuiNodeLanguages; it is set when a merge adds a
        /// language or swaps the wrapped node.
        /// </summary>
        private bool m_GuiNodeLanguagesAreMerged;
        private string[] m_MergedGuiNodeLanguages;
        #endregion
        #region Construction...
        public LibTreeElementNode(LibTreeSection section, IGuiElementNode node, LibTreeCategoryNode parent)
            : base(section)
        {
            m_Node = node;
            m_Parent = parent;
            // Merging the node with itself adds no language and changes no version; its effect is
            // to seed Versions from the node's library versions, leaving Versions null if it has
            // none.
            Merge(node);
        }
        #endregion
        #region	Public( Read-Only) Properties (interface ILibTreeNode)
        public override LibTreeNodeType Type { get { return LibTreeNodeType.Element; } }
        protected override IGuiNode GuiNode { get { return m_Node; } }
        public override PlcLibraryId LibraryId { get { return new PlcLibraryId(m_Node.LibGUID); } }
        public override PlcLibElementVersionId VersionId { get { return new PlcLibElementVersionId(m_Node.VersionGUID); } }
        #endregion
        #region Overrides of LibTreeNodeBase
        protected override IList<ILibTreeNode> CreateChildren() { return new ILibTreeNode[0]; }
        #endregion
        #region Overrides of Object
        public override string ToString()
        {
            // Helpful while debugging...
            return string.Format("{0} {1} - {2}", Name, m_Node.Version, m_Node.LibGUID);
        }
        #endregion
        #region Properties (internal)
        internal string LibElementName { get { return m_Node.ArgumentValue; } }
        #endregion
        #region Rest of public interface ILibTreeNode
        public string[] Languages
        {
            get
            {
                // Until a merge brings in a new language or replaces the wrapped node, the wrapped
                // node's own language array is returned, not a copy.
                return m_GuiNodeLanguagesAreMerged ? m_MergedGuiNodeLanguages : m_Node.FilterElement.ProgrammingLanguages;
            }
        }
        /// <summary>
        /// Only the Hidden display state disables the element; any other filter result leaves it
        /// enabled.
        /// </summary>
        public bool IsEnabled { get { return m_Node.DisplayState != LCSFilterResults.Hidden; } }
        public LibElementVersion LatestElementVersion
        {
            get
            {
                // Versions stays null unless some merged node brought library versions.
                if (!LibraryId.IsValid || Versions == null || Versions.Count == 0)
                    return LibElementVersion.Empty;

                return string.IsNullOrEmpty(m_Node.Version) ? LibElementVersion.Empty : LibElementVersion.Parse(m_Node.Version);
            }
        }
        #endregion

        #region ILibTreeElementNode Member
        public override LibElementVersion DisplayedVersion
        {
            get
            {
                if (!LibraryId.IsValid || Versions == null || Versions.Count == 0)
                    return LibElementVersion.Empty;

                var tree = m_Parent.Tree;
                // The tree's version service decides the shown version from the controller target
                // and the element's type GUID; m_Node.Version plays no part here.
                var versionString = tree.VersionService.GetVisualizationElementDisplayVersionByTypeGuid(tree.PLC.ControllerTarget, m_Node.TypeGUID, m_Parent.DisplayedVersion.ToString());
                if (!string.IsNullOrEmpty(versionString))
                    return LibElementVersion.Parse(versionString);

                return LibElementVersion.Empty;
            }
        }
        #endregion
        #region Public methods...

        /// <summary>
        /// Languages are unioned in first-seen order, e.g. {A, B} merged with {B, C} gives {A, B,
        /// C}.
        /// </summary>
        public void Merge(IGuiElementNode node)
        {
            var languages = new List<string>(Languages);
            var l = new List<string>(node.FilterElement.ProgrammingLanguages);
            foreach (var lang in l)
            {
                if (!languages.Contains(lang))
                {
                    languages.Add(lang);
                    m_GuiNodeLanguagesAreMerged = true;
                }
            }

            if (m_GuiNodeLanguagesAreMerged)
                m_MergedGuiNodeLanguages = languages.ToArray();

            // Ensure that m_Node has the highest full version...
            if (!string.IsNullOrEmpty(m_Node.Version) && !string.IsNullOrEmpty(node.Version))
            {
                // Every 'V' is stripped before parsing, so "V1.2" becomes 1.2; a string that is
                // not then a valid System.Version makes the constructor throw.
                var thisVersion = new Version(m_Node.Version.Replace("V", null));
                var otherVersion = new Version(node.Version.Replace("V", null));
                if (thisVersion < otherVersion)
                {
                    // Freeze the current language list before swapping, so Languages keeps the
                    // union instead of switching to the new node's own array.
                    if (!m_GuiNodeLanguagesAreMerged)
                    {
                        m_MergedGuiNodeLanguages = languages.ToArray();
                        m_GuiNodeLanguagesAreMerged = true;
                    }
                    m_Node = node;
                }
            }

            var libraryVersions = node.LibraryVersions;
            // A node without library versions returns here, before the library GUID check.
            if (libraryVersions == null || libraryVersions.Length == 0)
                return;

            // Outside a merged tree, all merged nodes must share one library GUID.
            if (m_Node.LibGUID != node.LibGUID && !m_Parent.Tree.MergedTree)
                throw new NotSupportedException("Different lib-guid!");

            if (Versions == null)
                Versions = new List<LibElementVersion>(libraryVersions.Length);

            // Duplicates are kept for now; FinalizeVersions removes them.
            Versions.AddRange(Array.ConvertAll(libraryVersions, LibElementVersion.Parse));
        }

        public bool FinalizeVersions(PEHashSet<LibElementVersion> overallVersions)
        {
            if (Versions == null)
                return false;

            Versions.Sort();
            // Walks backwards from the second-to-last item comparing neighbours, so removals never
            // shift entries not yet visited; sorted [1.0, 1.0, 2.0] becomes [1.0, 2.0]. With fewer
            // than two items the loop does not run.
            for (var i = Versions.Count - 1; --i >= 0; )
            {
                if (Versions[i] == Versions[i + 1]) // Cheap way to avoid duplicated, subsequent values.
                    Versions.RemoveAt(i + 1);
            }

            overallVersions.AddRange(Versions);

            return true;
        }
        #endregion
        /// <summary>
        /// Removes this element from its parent category's children.
        /// </summary>
        public void Delete()
        {
            m_Parent.Remove(this);
        }
    }
}
