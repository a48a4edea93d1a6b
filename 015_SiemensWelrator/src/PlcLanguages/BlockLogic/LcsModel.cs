// Own types of the library content service: the in-memory model that LcsResourceManager fills from content.xml.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>Kind of a structure node of the palette tree.</summary>
    public enum LCSStructureTypes
    {
        /// <summary>
        /// These are the values of StructureType on structure nodes; a copy takes the kind passed
        /// to its constructor, not the kind of its source.
        /// </summary>
        Folder,
        Category,
    }

    /// <summary>A node of the palette tree; names, icons and resources fall back to the parent's.</summary>
    internal partial class InternalNode
    {
        /// <summary>
        /// Parent may be null for a root node, and Parent drives every Local* fallback below.
        /// </summary>
        public InternalNode(InternalNode parent, LcsResourceManager lcsResourceManager)
        {
            Parent = parent;
            LcsResourceManager = lcsResourceManager;
            InternalNodeList = new List<InternalNode>();
            // A node joins its parent's children as it is made; the reader removes filtered ones again.
            if (parent != null) parent.InternalNodeList.Add(this);
        }

        /// <summary>A copy of <paramref name="source"/> under another parent.</summary>
        public InternalNode(InternalNode parent, LcsResourceManager lcsResourceManager, InternalNode source)
            : this(parent, lcsResourceManager)
        {
            // With no source, the copy is the same as a plain new node; children are never copied,
            // so a copy starts with an empty InternalNodeList.
            if (source == null) return;
            // The Local* values are copied rather than the resolved ones, so anything the source
            // inherited is resolved again against the new parent: a source that shows TreeType
            // "Instructions" only through its old parent shows the new parent's palette instead.
            LocalStringResourceAssembly = source.LocalStringResourceAssembly;
            LocalStringResourceName = source.LocalStringResourceName;
            LocalImageResourceID = source.LocalImageResourceID;
            NameResId = source.NameResId;
            SmallIconIndex = source.SmallIconIndex;
            BigIconIndex = source.BigIconIndex;
            TreeSortString = source.TreeSortString;
            LocalTreeType = source.LocalTreeType;
        }

        /// <summary>
        /// Setting Parent later does not move the node between InternalNodeList entries; only the
        /// constructor adds a node to its parent's list.
        /// </summary>
        public InternalNode Parent { get; set; }
        public LcsResourceManager LcsResourceManager { get; set; }
        public List<InternalNode> InternalNodeList { get; set; }
        public string LocalStringResourceAssembly { get; set; }
        public string LocalStringResourceName { get; set; }
        public string LocalImageResourceID { get; set; }
        public string NameResId { get; set; }
        /// <summary>
        /// Icon indices are plain values with no fallback to the parent; they are 0 unless set.
        /// </summary>
        public int SmallIconIndex { get; set; }
        public int BigIconIndex { get; set; }
        /// <summary>
        /// Unlike the four resolved properties below, TreeSortString and NameResId are not
        /// inherited from the parent.
        /// </summary>
        public string TreeSortString { get; set; }
        public string LocalTreeType { get; set; }

        /// <summary>The palette (tree) a node is in: its palette node's, "Instructions", "Externals", "Add New DB"...</summary>
        public string TreeType
        {
            // Walks up the tree until a node has its own value, so a node three levels below the
            // only palette node that sets it gets that value; a chain where no node sets it yields
            // null.
            get { return LocalTreeType ?? (Parent != null ? Parent.TreeType : null); }
            set { LocalTreeType = value; }
        }

        public string StringResourceAssembly
        {
            // The setter writes only the local value, so setting null restores inheritance from
            // the parent.
            get { return LocalStringResourceAssembly ?? (Parent != null ? Parent.StringResourceAssembly : null); }
            set { LocalStringResourceAssembly = value; }
        }

        public string StringResourceName
        {
            // Resolved the same way as StringResourceAssembly and read together with it when
            // GuiNodeBase builds the display name.
            get { return LocalStringResourceName ?? (Parent != null ? Parent.StringResourceName : null); }
            set { LocalStringResourceName = value; }
        }

        public string ImageResourceID
        {
            // Resolved the same way; GuiNodeBase hands it out as SmallImageResourceName.
            get { return LocalImageResourceID ?? (Parent != null ? Parent.ImageResourceID : null); }
            set { LocalImageResourceID = value; }
        }
    }

    /// <summary>A folder or category of the palette tree.</summary>
    internal partial class InternalStructureNode : InternalNode
    {
        /// <summary>
        /// The base constructor adds the structure node to its parent's children.
        /// </summary>
        public InternalStructureNode(InternalNode parent, LCSStructureTypes structureType, LcsResourceManager lcsResourceManager)
            : base(parent, lcsResourceManager)
        {
            StructureType = structureType;
        }

        public InternalStructureNode(InternalNode parent, LCSStructureTypes structureType, LcsResourceManager lcsResourceManager, InternalStructureNode source)
            : base(parent, lcsResourceManager, source)
        {
            // The kind comes from the argument, so a copy of a folder can be made a category.
            StructureType = structureType;
            if (source == null) return;
            // Command, argument key and tooltip are plain values on a structure node, but element
            // nodes beneath it fall back to the first two.
            CommandId = source.CommandId;
            ArgumentKey = source.ArgumentKey;
            ToolTipResId = source.ToolTipResId;
        }

        public LCSStructureTypes StructureType { get; set; }
        public string CommandId { get; set; }
        public string ArgumentKey { get; set; }
        public string ToolTipResId { get; set; }
    }

    /// <summary>One library element (instruction, type) with its versions, per-PLC and per-language data.</summary>
    internal partial class InternalElementNode : InternalNode
    {
        /// <summary>
        /// A new element starts with an empty PLC table and empty usage lists;
        /// DerivedFromVersionTypeGuidHt and AdditionalArguments stay null until set.
        /// </summary>
        public InternalElementNode(InternalNode parent, LcsResourceManager lcsResourceManager)
            : base(parent, lcsResourceManager)
        {
            PlcSpecificaHt = new PEDictionary<string, InternalElementPLCSpezifica>();
            UsingByLibVersionList = new List<string>();
            UsingByLibMajorVersionList = new List<string>();
        }

        public InternalElementNode(InternalNode parent, LcsResourceManager lcsResourceManager, InternalElementNode source)
            : base(parent, lcsResourceManager, source)
        {
            // A null source yields only an empty PLC table; unlike in the other constructor, the
            // usage lists stay null.
            if (source == null) { PlcSpecificaHt = new PEDictionary<string, InternalElementPLCSpezifica>(); return; }
            // The copy shares the element data: the palette shows one element in several places.
            PlcSpecificaHt = source.PlcSpecificaHt;
            // Tables, lists and arrays are the source's own objects, so adding a PLC entry or a
            // using version through one node shows through every copy.
            DerivedFromVersionTypeGuidHt = source.DerivedFromVersionTypeGuidHt;
            VersionGuid = source.VersionGuid;
            TypeGuid = source.TypeGuid;
            LibGuid = source.LibGuid;
            // The local command and argument key are copied rather than the resolved ones, so a
            // copy without its own values falls back to its new parent's.
            LocalCommandId = source.LocalCommandId;
            LocalArgumentKey = source.LocalArgumentKey;
            ArgumentValue = source.ArgumentValue;
            Type = source.Type;
            DefaultFavourite = source.DefaultFavourite;
            HelpFile = source.HelpFile;
            SubMinorVersion = source.SubMinorVersion;
            Version = source.Version;
            IsLibraryElement = source.IsLibraryElement;
            NeededEsMajorVersion = source.NeededEsMajorVersion;
            NeededEsMinorVersion = source.NeededEsMinorVersion;
            NeededEsSpVersion = source.NeededEsSpVersion;
            DlcServiceID = source.DlcServiceID;
            CreatedByLibVersion = source.CreatedByLibVersion;
            UsingByLibVersionList = source.UsingByLibVersionList;
            UsingByLibMajorVersionList = source.UsingByLibMajorVersionList;
            AdditionalArguments = source.AdditionalArguments;
            // This reads the getter, so if the source has no set list, the copy gets the computed
            // one frozen: CreatedByLibVersion "1.0" with usage ["1.1"] gives the copy ["1.0",
            // "1.1"], and later changes to the usage list do not alter it.
            LibraryVersions = source.LibraryVersions;
        }

        /// <summary>
        /// Holds one PLC-specific entry per PLC key; copies share this table.
        /// </summary>
        public PEDictionary<string, InternalElementPLCSpezifica> PlcSpecificaHt { get; set; }
        /// <summary>
        /// Null unless set; CommonLibInfo treats null as having no entries, so a null table and an
        /// empty one compare equal.
        /// </summary>
        public PEDictionary<Guid, Guid> DerivedFromVersionTypeGuidHt { get; set; }
        /// <summary>
        /// May be null; GuiElementNode then reports Guid.Empty.
        /// </summary>
        public PlcLibElementVersionId VersionGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public Guid LibGuid { get; set; }
        public string LocalCommandId { get; set; }
        public string LocalArgumentKey { get; set; }
        public string ArgumentValue { get; set; }
        public string Type { get; set; }
        public short DefaultFavourite { get; set; }
        public string HelpFile { get; set; }
        public int SubMinorVersion { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Kept as text, so CommonLibInfo compares it as a string, not as a flag.
        /// </summary>
        public string IsLibraryElement { get; set; }
        /// <summary>
        /// The three needed engineering version parts are compared joined by dots; for example, 2,
        /// 1 and 0 become "2.1.0".
        /// </summary>
        public int NeededEsMajorVersion { get; set; }
        public int NeededEsMinorVersion { get; set; }
        public int NeededEsSpVersion { get; set; }
        public string DlcServiceID { get; set; }
        public string CreatedByLibVersion { get; set; }
        public List<string> UsingByLibVersionList { get; set; }
        public List<string> UsingByLibMajorVersionList { get; set; }
        /// <summary>
        /// Handed to filter callbacks unchanged through GuiElementNode.AdditionalArguments.
        /// </summary>
        public string[,] AdditionalArguments { get; set; }
        /// <summary>
        /// Once set, this array takes the place of the computed list.
        /// </summary>
        private string[] m_LibraryVersions;

        /// <summary>The versions of its library the element version is in: the one that created it and those that use it.</summary>
        public string[] LibraryVersions
        {
            // Without a set list, the creating version comes first and the using ones follow:
            // CreatedByLibVersion "1.0" with UsingByLibVersionList ["1.1", "2.0"] gives ["1.0",
            // "1.1", "2.0"]; a null CreatedByLibVersion gives null even when using versions exist.
            get { return m_LibraryVersions ?? (CreatedByLibVersion == null ? null : new[] { CreatedByLibVersion }.Concat(UsingByLibVersionList).ToArray()); }
            set { m_LibraryVersions = value; }
        }

        public string CommandId
        {
            // Falls back one level only, and only when the direct parent is a structure node; an
            // element whose parent is another element, or that has no parent, gets null.
            get { return LocalCommandId ?? (Parent is InternalStructureNode s ? s.CommandId : null); }
            set { LocalCommandId = value; }
        }

        public string ArgumentKey
        {
            // Uses the same one-level fallback to a structure parent as CommandId.
            get { return LocalArgumentKey ?? (Parent is InternalStructureNode s ? s.ArgumentKey : null); }
            set { LocalArgumentKey = value; }
        }
    }

    /// <summary>What an element has for one PLC family.</summary>
    internal partial class InternalElementPLCSpezifica
    {
        /// <summary>
        /// The name and language tables start empty; the part table, lists and feature tables stay
        /// null until the reader fills them, and CommonLibInfo treats those nulls as empty.
        /// </summary>
        public InternalElementPLCSpezifica(string treeType)
        {
            TreeType = treeType;
            SpecificName = new PEDictionary<string, string>();
            LangSpezificaHt = new PEDictionary<string, InternalElementLangSpezifica>();
        }

        /// <summary>
        /// When set, this tree type takes precedence over the element's inherited one in
        /// GuiElementNode.TreeType.
        /// </summary>
        public string TreeType { get; set; }
        public IDictionary<string, string> SpecificName { get; set; }
        public PEDictionary<string, InternalElementLangSpezifica> LangSpezificaHt { get; set; }
        /// <summary>
        /// Only its keys, the part names, are compared between the PLC entries of a version.
        /// </summary>
        public IDictionary<string, InternalElementPart> PartSpecificaHt { get; set; }
        /// <summary>
        /// Not included in the comparison in CommonLibInfoIsEqual.
        /// </summary>
        public List<string> EqualPlCs { get; set; }
        public long NeededLl { get; set; }
        /// <summary>
        /// Compared as the text of each key-value pair in ordinal order, so the order of entries
        /// does not matter but the values do.
        /// </summary>
        public Dictionary<string, string> NeededSfBs { get; set; }
        public Dictionary<string, string> NeededSfCs { get; set; }
        public List<string> OptionalUsedSfBs { get; set; }
        public List<string> OptionalUsedSfCs { get; set; }
        public List<string> NeededDataTypes { get; set; }
        public string[] NeededSdTs { get; set; }
        public IDictionary<string, bool> NeededBooleanFeatures { get; set; }
        /// <summary>
        /// Compared as key, relation and value run together: key "X" with relation "&gt;=" and
        /// value 4 becomes "X&gt;=4".
        /// </summary>
        public IDictionary<string, InternalElementIntegerFeature> NeededIntegerFeatures { get; set; }
        /// <summary>
        /// A two-column table of key and value; CommonLibInfo.Pairs turns each row into
        /// "key=value", and the rows are compared only in library scope.
        /// </summary>
        public string[,] CompatibilityKeys { get; set; }
    }

    /// <summary>What an element has for one language.</summary>
    internal partial class InternalElementLangSpezifica
    {
        /// <summary>
        /// HelpId starts at -1 until the reader sets it.
        /// </summary>
        public InternalElementLangSpezifica() { HelpId = -1; }
        public List<string> EqualLangs { get; set; }
        public int HelpId { get; set; }
        public string ToolTipResId { get; set; }
        public string Description { get; set; }
    }

    /// <summary>One part (block) of an element.</summary>
    internal partial class InternalElementPart
    {
        /// <summary>
        /// The only part value that is compared between the PLC families of one version.
        /// </summary>
        public string DBDefaultNameResID { get; set; }
    }

    /// <summary>A needed integer feature of the PLC: relation and value.</summary>
    internal partial class InternalElementIntegerFeature
    {
        /// <summary>
        /// Relation and value are fixed at construction because the setters are private.
        /// </summary>
        public InternalElementIntegerFeature(string relation, int value) { Relation = relation; Value = value; }
        public string Relation { get; private set; }
        public int Value { get; private set; }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>A node of the filtered palette tree that the content service hands out.</summary>
    public partial interface IGuiNode
    {
        Siemens.Automation.Basics.MultiLanguageString GetDisplayName();
        Siemens.Automation.Basics.ImageResource GetSmallImage();
        string TreeSortString { get; }
        string StringResourceName { get; }
        string NameResId { get; }
        string ToolTipResId { get; }
        string SmallImageResourceName { get; }
        int SmallIconIndex { get; }
    }

    public partial interface IGuiStructureNode : IGuiNode
    {
        /// <summary>
        /// Each read returns a new array copied from the node's list.
        /// </summary>
        IGuiNode[] Children { get; }
        LCSStructureTypes StructureType { get; }
    }

    public partial interface IGuiElementNode : IGuiNode
    {
        System.Guid TypeGUID { get; }
        System.Guid LibGUID { get; }
        System.Guid VersionGUID { get; }
        string Version { get; }
        string ArgumentValue { get; }
        LCSFilterResults DisplayState { get; }
        string[] LibraryVersions { get; }
        IFilterElement FilterElement { get; }
    }

    /// <summary>A palette node made from an internal node; texts and icons are the internal node's.</summary>
    internal abstract partial class GuiNodeBase : IGuiNode
    {
        /// <summary>
        /// The internal node is kept, not copied: every text and icon is read from it on each call,
        /// so later changes to it show.
        /// </summary>
        protected GuiNodeBase(InternalNode internalNode) { InternalNodeProperty = internalNode; }
        public InternalNode InternalNodeProperty { get; private set; }
        public string TreeSortString { get { return InternalNodeProperty.TreeSortString; } }
        public string StringResourceName { get { return InternalNodeProperty.StringResourceName; } }
        public string NameResId { get { return InternalNodeProperty.NameResId; } }
        /// <summary>
        /// Null here; structure nodes give their own tooltip, and element nodes give the language
        /// entry's tooltip.
        /// </summary>
        public virtual string ToolTipResId { get { return null; } }
        /// <summary>
        /// Resolved with parent fallback through ImageResourceID.
        /// </summary>
        public string SmallImageResourceName { get { return InternalNodeProperty.ImageResourceID; } }
        public int SmallIconIndex { get { return InternalNodeProperty.SmallIconIndex; } }

        /// <summary>The node's name: the text under NameResId in the node's string resource.</summary>
        public Siemens.Automation.Basics.MultiLanguageString GetDisplayName()
        {
            // Uses the resolved assembly and resource name, so a node without its own takes an
            // ancestor's.
            return new Siemens.Automation.Basics.MultiLanguageString(NameResId, InternalNodeProperty.StringResourceAssembly, InternalNodeProperty.StringResourceName);
        }

        /// <summary>The host has no image resources to give; the palette shows no icon.</summary>
        public Siemens.Automation.Basics.ImageResource GetSmallImage() { return null; }
    }

    internal partial class GuiStructureNode : GuiNodeBase, IGuiStructureNode
    {
        /// <summary>
        /// The child list starts empty and is filled through GuiNodeList by whatever builds the
        /// tree.
        /// </summary>
        public GuiStructureNode(InternalStructureNode internalStructureNode) : base(internalStructureNode) { GuiNodeList = new List<IGuiNode>(); }
        public List<IGuiNode> GuiNodeList { get; private set; }
        /// <summary>
        /// Copies the list on each read, so items added to GuiNodeList later do not change an array
        /// already handed out.
        /// </summary>
        public IGuiNode[] Children { get { return GuiNodeList.ToArray(); } }
        /// <summary>
        /// The cast holds because the only constructor takes an InternalStructureNode.
        /// </summary>
        public LCSStructureTypes StructureType { get { return ((InternalStructureNode)InternalNodeProperty).StructureType; } }
        public override string ToolTipResId { get { return ((InternalStructureNode)InternalNodeProperty).ToolTipResId; } }
    }

    /// <summary>A palette element for one PLC family and language; it is what the filter callbacks see.</summary>
    internal partial class GuiElementNode : GuiNodeBase, IGuiElementNode, IFilterElement
    {
        /// <summary>
        /// Either may be null; the properties below then fall back to the element or to empty
        /// values.
        /// </summary>
        private readonly InternalElementPLCSpezifica m_PlcSpezifica;
        private readonly InternalElementLangSpezifica m_LangSpezifica;

        public GuiElementNode(InternalElementNode internalElementNode, InternalElementPLCSpezifica plcSpezifica, InternalElementLangSpezifica langSpezifica)
            : base(internalElementNode)
        {
            m_PlcSpezifica = plcSpezifica;
            m_LangSpezifica = langSpezifica;
        }

        /// <summary>
        /// The cast holds because the constructor takes an InternalElementNode.
        /// </summary>
        private InternalElementNode Element { get { return (InternalElementNode)InternalNodeProperty; } }
        public System.Guid TypeGUID { get { return Element.TypeGuid; } }
        public System.Guid LibGUID { get { return Element.LibGuid; } }
        /// <summary>
        /// A missing version id maps to Guid.Empty instead of throwing.
        /// </summary>
        public System.Guid VersionGUID { get { return Element.VersionGuid == null ? System.Guid.Empty : Element.VersionGuid.Guid; } }
        public string Version { get { return Element.Version; } }
        public string ArgumentValue { get { return Element.ArgumentValue; } }
        /// <summary>
        /// Set from outside rather than taken from the internal node; its default is the enum's
        /// zero value.
        /// </summary>
        public LCSFilterResults DisplayState { get; set; }
        public string[] LibraryVersions { get { return Element.LibraryVersions; } }
        /// <summary>
        /// The node is its own filter element, so callbacks see the PLC- and language-specific view
        /// built here.
        /// </summary>
        public IFilterElement FilterElement { get { return this; } }
        public override string ToolTipResId { get { return m_LangSpezifica != null ? m_LangSpezifica.ToolTipResId : null; } }
        /// <summary>
        /// The PLC entry's tree type takes precedence when set; otherwise the element's is used,
        /// which may come from an ancestor: with no PLC tree type, an element under a node whose
        /// palette is "Instructions" reports "Instructions".
        /// </summary>
        public string TreeType { get { return m_PlcSpezifica != null && m_PlcSpezifica.TreeType != null ? m_PlcSpezifica.TreeType : Element.TreeType; } }
        public string[,] AdditionalArguments { get { return Element.AdditionalArguments; } }

        /// <summary>The programming languages the element has texts for.</summary>
        public string[] ProgrammingLanguages { get { return m_PlcSpezifica != null ? m_PlcSpezifica.LangSpezificaHt.Keys.ToArray() : new string[0]; } }
    }

    /// <summary>What a palette filter callback sees of an element.</summary>
    public partial interface IFilterElement
    {
        /// <summary>
        /// GuiElementNode answers with the PLC tree type first, then with the element's inherited
        /// one.
        /// </summary>
        string TreeType { get; }
        string[] ProgrammingLanguages { get; }
        string[,] AdditionalArguments { get; }
    }
}
