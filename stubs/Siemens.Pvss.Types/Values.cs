// Stand-in: texts per language, scaling, attribute sets, CNS nodes/views and text groups of the datapoint type library.
using System;
using System.Collections.Generic;

namespace Siemens.Pvss.Types
{
    /// <summary>One text per project language; ContentCurrent is the one of the current language.</summary>
    public partial class LangText
    {
        public string[] Content;
        public int m_IndexCurrent;
        public LangText(string[] texts, int indexCurrent) { Content = texts ?? new string[0]; m_IndexCurrent = indexCurrent; }
        public LangText(int numberOfLanguages, string[] texts) { Content = new string[numberOfLanguages]; if (texts != null) Array.Copy(texts, Content, Math.Min(texts.Length, numberOfLanguages)); }
        public LangText(int numberOfLanguages, string text) : this(numberOfLanguages, new string[] { text }) { }
        public string ContentCurrent { get { return Content.Length > m_IndexCurrent ? Content[m_IndexCurrent] ?? string.Empty : string.Empty; } }
        public override string ToString() { return ContentCurrent; }
    }

    public partial class Scaling
    {
        public bool TrueScaling;
        public double Factor = 1.0, Offset = 0.0;
        public Scaling() { }
        public Scaling(object source) { }
        public Scaling(double factor, double offset) { Factor = factor; Offset = offset; TrueScaling = factor != 1.0 || offset != 0.0; }
    }

    public partial class AttributesBase1 { }
    public partial class AttributesBase2 : AttributesBase1
    {
        public DpIdentifier DpIdentifier;
        public string NameSemanticFunction;
        /// <summary>Follows a back reference "A -> B": gives the source and the destination of the name, if it has one.</summary>
        public bool resolveBackReference(string name, ref string source, ref string destination)
        {
            if (name == null) return false;
            int i = name.IndexOf("->", StringComparison.Ordinal);
            if (i < 0) return false;
            source = name.Substring(0, i).Trim();
            destination = name.Substring(i + 2).Trim();
            return true;
        }
    }
    public partial class Attributes : AttributesBase2 { }

    public partial class TxGroupRaw
    {
        public partial class Item
        {
            public uint Key_Value;
            public string Text_Info;
            public string DisplayAttr_Color;
            public string DisplayAttr_Icon;
            public int Super_Text_Group_Index = -1;
            public LangText Text;
        }
        public Item[] Items = new Item[0];
    }

    /// <summary>A view of the common name service (its name and id).</summary>
    public partial class CnsView
    {
        public string Name;
        public uint ViewId;
        public CnsView(string name) { Name = name; }
        public override string ToString() { return Name; }
    }

    /// <summary>A node of a CNS tree: its path, the datapoint it links and its children.</summary>
    public partial class CnsTreeNode
    {
        public string _cutNameAssembled;
        public string _cutDisplayNameAssembled;
        public DpIdentifier _dpIdentifier;
        public CnsView _cnsView;
        public uint _viewId;
        public List<CnsTreeNode> _children = new List<CnsTreeNode>();
        public Attributes _attributes;
        public CnsTreeNode() { }
        public CnsTreeNode(string path, DpIdentifier dpId) { _cutNameAssembled = path; _cutDisplayNameAssembled = path; _dpIdentifier = dpId; }
        public DpIdentifier DpIdentifier { get { return _dpIdentifier; } }
        public CnsView CnsView { get { return _cnsView; } }
        public Attributes Attributes { get { return _attributes; } set { _attributes = value; } }
        public void safeAddChild(CnsTreeNode child) { if (child != null && !_children.Contains(child)) _children.Add(child); }
        public override string ToString() { return _cutNameAssembled + (_dpIdentifier == null ? "" : " -> " + _dpIdentifier); }
    }
}

namespace Siemens.Pvss.Types
{
    public partial class TxGroupId : IComparable<TxGroupId>, IComparable
    {
        public int CompareTo(TxGroupId o) { return string.CompareOrdinal(m_NameDpId, o?.m_NameDpId); }
        public int CompareTo(object o) { return CompareTo(o as TxGroupId); }
        public string m_NameDpId;
        public TxGroupId(string nameDpId) { m_NameDpId = nameDpId; }
        public string NameDpId { get { return m_NameDpId; } }
        public string Name { get { return m_NameDpId; } }
        public override string ToString() { return m_NameDpId; }
    }
}

namespace Siemens.Pvss.Types
{
    /// <summary>The tags read for one datapoint, or the message why they could not be read.</summary>
    public partial class TagRpl
    {
        public DpIdentifier m_DpId;
        public System.Collections.Generic.Dictionary<string, string> m_Tags;
        public ClientMessageImpl m_ClientMessage;
        public TagRpl(DpIdentifier dpId, System.Collections.Generic.Dictionary<string, string> tags) { m_DpId = dpId; m_Tags = tags; }
        public TagRpl(DpIdentifier dpId, ClientMessageImpl cm) { m_DpId = dpId; m_ClientMessage = cm; }
        public override string ToString()
        {
            return m_DpId + ": " + (m_ClientMessage != null ? "error " + m_ClientMessage.ErrorExpanded
                : string.Join(", ", System.Linq.Enumerable.Select(m_Tags, kv => kv.Key + "=" + kv.Value)));
        }
    }
}

namespace Siemens.Pvss.Types
{
    /// <summary>One archived value: its time, its quality (status bits) and the value.</summary>
    public partial class TimeQualityVariant
    {
        public DateTime _time;
        public ulong _quality;
        public Variant _variant;
        public TimeQualityVariant(DateTime time, ulong quality, Variant variant) { _time = time; _quality = quality; _variant = variant; }
        public override string ToString() { return _time.ToString("yyyy-MM-ddTHH:mm:ssZ") + " " + _variant; }
    }

    /// <summary>The values a period read gave for one datapoint element, with the read's result and its arguments.</summary>
    public partial class DpTimeQualityVariants
    {
        public DpIdentifier _dpIdentifier;
        public int _readResult;
        public object[] _args;
        public List<TimeQualityVariant> _tqvs = new List<TimeQualityVariant>();
        public DpTimeQualityVariants(DpIdentifier dpId, int readResult, object[] args) { _dpIdentifier = dpId; _readResult = readResult; _args = args; }
        public override string ToString() { return _dpIdentifier + " (" + _readResult + "): " + string.Join(", ", _tqvs); }
    }
}

namespace Siemens.Pvss.Types
{
    /// <summary>One datapoint to import: its name, its datapoint type and the element values to set; the reply once created.</summary>
    public partial class ImportDp
    {
        public DpIdentifier m_DpIdentifier;
        public string m_DpType;
        public List<DpVariant> m_DpVariants = new List<DpVariant>();
        public ImportDpRpl m_ImportDpReply;
        public ImportDp(DpIdentifier dpId, string dpType) { m_DpIdentifier = dpId; m_DpType = dpType; }
    }

    /// <summary>The reply for one imported datapoint: Info bit 32 when it was created, and how many of its values were set.</summary>
    public partial class ImportDpRpl : ClientMessageImpl
    {
        public const int s_Created = 32;
        public DpIdentifier m_DpIdentifier;
        public int m_CountSet;
        public ImportDpRpl(DpIdentifier dpId, bool created) { m_DpIdentifier = dpId; Info = created ? s_Created : 0; }

        /// <summary>Counts each value that was set to the reply of its datapoint.</summary>
        public static void UpdateForDpVariantArr(ImportDpRpl[] arr, IEnumerable<DpVariant> enumDpVariants)
        {
            foreach (DpVariant dv in enumDpVariants)
                foreach (ImportDpRpl rpl in arr)
                    if (rpl.m_DpIdentifier.NameDpIdAndAbove == dv.DpIdentifier.NameDpIdAndAbove) rpl.m_CountSet++;
        }

        public override string ToString() { return m_DpIdentifier + " (" + (0 != (Info & s_Created) ? "created" : "existed") + ", " + m_CountSet + " values set)"; }
    }
}
