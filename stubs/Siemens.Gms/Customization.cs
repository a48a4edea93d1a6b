// Stand-in: the function model's customization side. A property keeps its settings (the XML attributes beside name and
// type) and the flags of the settings a replica level customized (m_MrDirty, XML attribute "dirty"); it holds its command
// rules. The delta between two levels of a function pairs each property and mapper with its counterpart on the next
// level: what a takeover carries from one replica level to the next, and which of the changed settings lack their flag.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Siemens.Pvss.Types;

namespace Siemens.Gms.Mgr.Func
{
    public partial class PropertyBase
    {
        /// <summary>The settings a replica level customized.</summary>
        [Flags]
        public enum eMrDirty : ulong
        {
            ActivityLog = 1L << 0, AlarmFieldSystemReference = 1L << 1, AlarmTableWorkstation = 1L << 2, ArchiveGroup = 1L << 3, ArchiveOn = 1L << 4,
            BACnetDateTimePatternDOW = 1L << 5, BACnetDateTimePatternDetail = 1L << 6, BACnetDateTimePatternWildcards = 1L << 7, DisplayStatus = 1L << 8,
            DisplayType = 1L << 9, ExtensionSimple = 1L << 10, FilterGroup = 1L << 11, GmsDataType = 1L << 12, GroupId = 1L << 13, Icon = 1L << 14,
            LastValueStorageOff = 1L << 15, Layout = 1L << 16, NormalValue = 1L << 17, Order = 1L << 18, PrimaryRef = 1L << 19, RangeDefault = 1L << 20,
            RangeMax = 1L << 21, RangeMin = 1L << 22, Resolution = 1L << 23, SecondaryRef = 1L << 24, Storage = 1L << 25, Usage = 1L << 26,
            ValidActivityLog = 1L << 27, ValidAlarmConfig = 1L << 28, ValidArchiveOn = 1L << 29, ValidDerived = 1L << 30, ValidDisplay = 1L << 31,
            ValidExtension = 1L << 32, ValidGroupId = 1L << 33, ValidStatus = 1L << 34,
        }
        public enum eDisplayStatus { }
        public enum eDisplayType { }
        public enum eLayout { }

        public Dictionary<string, string> m_Settings = new Dictionary<string, string>(StringComparer.Ordinal);
        public eMrDirty m_MrDirty;
        public CommandRules m_CommandRules;

        string setting(string name) { return m_Settings.TryGetValue(name, out string v) ? v : null; }
        int number(string name) { return int.TryParse(setting(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0; }
        bool flag(string name) { return bool.TryParse(setting(name), out bool b) && b; }
        T choice<T>(string name) where T : struct { return Enum.TryParse(setting(name), out T t) ? t : default(T); }
        /// <summary>A range setting (RangeMin, RangeMax, RangeDefault) in the property's value type; without a readable one, the given value.</summary>
        protected T range<T>(string name, T none) { string value = setting(name); try { return value == null ? none : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture); } catch (Exception e) when (e is FormatException || e is OverflowException) { return none; } }

        public bool ActivityLog { get { return flag("ActivityLog"); } }
        public string AlarmFieldSystemReference { get { return setting("AlarmFieldSystemReference"); } }
        public AlarmTableWorkstation AlarmTableWorkstation;
        public int ArchiveGroup { get { return number("ArchiveGroup"); } }
        public bool ArchiveOn { get { return flag("ArchiveOn"); } }
        public int DisplayStatus { get { return number("DisplayStatus"); } }
        public int DisplayType { get { return number("DisplayType"); } }
        public string ExtensionSimple { get { return setting("ExtensionSimple"); } }
        public int FilterGroup { get { return number("FilterGroup"); } }
        public int GroupId { get { return number("GroupId"); } }
        public string Icon { get { return setting("Icon"); } }
        public bool LastValueStorageOff { get { return flag("LastValueStorageOff"); } }
        public int Layout { get { return number("Layout"); } }
        public string NormalValue { get { return setting("NormalValue"); } }
        public int Order { get { return number("Order"); } }
        public string RangeDefault { get { return setting("RangeDefault"); } }
        public string RangeMax { get { return setting("RangeMax"); } }
        public string RangeMin { get { return setting("RangeMin"); } }
        public eStorage Storage { get { return choice<eStorage>("Storage"); } }
        public eUsage Usage { get { return choice<eUsage>("Usage"); } set { m_Settings["Usage"] = value.ToString(); } }
        public int ValidAlarmConfig { get { return number("ValidAlarmConfig"); } }
        public int ValidArchiveOn { get { return number("ValidArchiveOn"); } }
        public int ValidDerived { get { return number("ValidDerived"); } }
        public int ValidDisplay { get { return number("ValidDisplay"); } }
        public int ValidExtension { get { return number("ValidExtension"); } }
        public int ValidGroupId { get { return number("ValidGroupId"); } }
        public int ValidStatus { get { return number("ValidStatus"); } }

        /// <summary>The settings whose values differ from another property's (the data type included).</summary>
        public eMrDirty compareSettings(PropertyBase other)
        {
            eMrDirty changed = m_GmsDataType != other.m_GmsDataType ? eMrDirty.GmsDataType : 0;
            foreach (string name in m_Settings.Keys.Union(other.m_Settings.Keys))
                if (setting(name) != other.setting(name) && Enum.TryParse(name, out eMrDirty f)) changed |= f;
            return changed;
        }

        /// <summary>The command rule with that definition name and id, or null.</summary>
        public CommandRule GetCommandRule(string name, Guid id)
        {
            return m_CommandRules == null ? null : m_CommandRules.FirstOrDefault(r => r.NameCommandDefinition == name && r.m_Id == id);
        }

        /// <summary>Adds the (definition name, id) of each command rule marked dirty.</summary>
        public void listDirtyCommandRules(List<Tuple<string, Guid>> list)
        {
            if (m_CommandRules != null) list.AddRange(m_CommandRules.Where(r => r.m_Dirty).Select(r => Tuple.Create(r.NameCommandDefinition, r.m_Id)));
        }

        /// <summary>Reads the settings, their flags and the command rules of a property's XML.</summary>
        public void readCustomization(XElement e)
        {
            foreach (XAttribute a in e.Attributes().Where(a => a.Name != "name" && a.Name != "type" && a.Name != "dirty")) m_Settings[a.Name.LocalName] = a.Value;
            foreach (string d in ((string)e.Attribute("dirty") ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)) m_MrDirty |= (eMrDirty)Enum.Parse(typeof(eMrDirty), d);
            foreach (XElement r in e.Elements("CommandRule"))
            {
                if (m_CommandRules == null) m_CommandRules = new CommandRules();
                var rule = new CommandRule { m_NameCommandDefinition = (string)r.Attribute("def"), m_Id = Guid.Parse((string)r.Attribute("id")), m_Dirty = (bool?)r.Attribute("dirty") ?? false };
                if (r.Attribute("label") != null) rule.m_Label = new LangText(new[] { (string)r.Attribute("label") }, 0);
                foreach (XElement o in r.Elements("Override")) rule[(string)o.Attribute("name")] = new CommandParameterOverride { Name = (string)o.Attribute("name"), ValueProvided = (string)o.Attribute("value") };
                m_CommandRules.Add(rule);
            }
        }

        /// <summary>The settings, their flags and the command rules as XML content of the property.</summary>
        public IEnumerable<object> writeCustomization()
        {
            foreach (var kv in m_Settings) yield return new XAttribute(kv.Key, kv.Value);
            if (m_MrDirty != 0) yield return new XAttribute("dirty", m_MrDirty.ToString().Replace(", ", " "));
            foreach (CommandRule r in m_CommandRules ?? new CommandRules())
                yield return new XElement("CommandRule", new XAttribute("def", r.NameCommandDefinition ?? ""), new XAttribute("id", r.m_Id),
                    r.m_Dirty ? new XAttribute("dirty", true) : null, r.m_Label == null ? null : new XAttribute("label", r.m_Label.ContentCurrent),
                    r.Select(o => new XElement("Override", new XAttribute("name", o.Key), new XAttribute("value", o.Value.ValueProvided ?? ""))));
        }
    }

    public partial class PropertyGmsReal { public double Resolution { get { return double.TryParse(m_Settings.TryGetValue("Resolution", out string r) ? r : null, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0.0; } } }
    public partial class PropertyGmsDuration : PropertyBase
    {
        public enum eUnit { }
        public enum eResolution { }
        public int Unit { get { return m_Settings.TryGetValue("Unit", out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0; } }
        public int Resolution { get { return m_Settings.TryGetValue("Resolution", out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0; } }
    }
    public partial class PropertyGmsDateTime : PropertyBase
    {
        public enum eResolution { }
        public int Resolution { get { return m_Settings.TryGetValue("Resolution", out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0; } }
        public bool AllowWildcards { get { return m_Settings.TryGetValue("AllowWildcards", out string v) && bool.Parse(v); } }
        public bool AllowDayOfWeek { get { return m_Settings.TryGetValue("AllowDayOfWeek", out string v) && bool.Parse(v); } }
        public int Detail { get { return m_Settings.TryGetValue("Detail", out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0; } }
    }
    public static partial class BACnetDateTime { public enum eDetail { } }

    /// <summary>The workstation alarm table of a property.</summary>
    public partial class AlarmTableWorkstation : AlarmTable { public object AlarmKind, Active, AlarmOnStatus64; public new List<AlarmRow> Rows = new List<AlarmRow>(); }

    /// <summary>A command rule: its command definition, id and label, and its parameter overrides by name.</summary>
    public partial class CommandRule : Dictionary<string, CommandParameterOverride>
    {
        public Guid m_Id;
        public bool m_Dirty;
        public LangText m_Label;
        public string NameCommandDefinition { get { return m_NameCommandDefinition; } }
        /// <summary>Compares two rules by definition, id and overrides, leaving their language texts aside; 0 when alike.</summary>
        public static int CompareNoLangText(CommandRule a, CommandRule b)
        {
            if (ReferenceEquals(a, b)) return 0;
            if (a == null || b == null) return a == null ? -1 : 1;
            int c = string.CompareOrdinal((string)a.m_NameCommandDefinition, (string)b.m_NameCommandDefinition);
            if (c == 0) c = a.m_Id.CompareTo(b.m_Id);
            if (c == 0) c = string.CompareOrdinal(string.Join(";", a.OrderBy(o => o.Key).Select(o => o.Key + "=" + o.Value.ValueProvided)), string.Join(";", b.OrderBy(o => o.Key).Select(o => o.Key + "=" + o.Value.ValueProvided)));
            return c;
        }
    }
    public partial class CommandRules : List<CommandRule> { }
    public partial class CommandParameterOverride { public string Name; public LangText m_Label; public object ValueProvided; }

    public partial class Mapper
    {
        /// <summary>The name-service view the mapper serves (XML attribute "view").</summary>
        public eCnsViewType CnsViewType;
    }

    /// <summary>
    /// The delta between two levels of a function: for each property (and mapper) present on both whose settings differ,
    /// that carries a customization flag, or that adds command rules, the takeover from the lower to the higher level.
    /// </summary>
    public partial class DeltaFunction
    {
        public Function m_From, m_To;
        public readonly Dictionary<string, TakeoverProperty> m_TakeoversProperty = new Dictionary<string, TakeoverProperty>(StringComparer.Ordinal);
        public readonly Dictionary<string, TakeoverMapper> m_TakeoversMapper = new Dictionary<string, TakeoverMapper>(StringComparer.Ordinal);

        public DeltaFunction(Function from, Function to)
        {
            m_From = from;
            m_To = to;
            foreach (var kv in to)
            {
                if (!from.TryGetValue(kv.Key, out PropertyBase pbFrom)) continue;
                var tp = new TakeoverProperty { m_PbFrom = pbFrom, m_PbTo = kv.Value, m_Changed = pbFrom.compareSettings(kv.Value) };
                foreach (CommandRule r in kv.Value.m_CommandRules ?? new CommandRules())
                    if (pbFrom.GetCommandRule(r.NameCommandDefinition, r.m_Id) == null) (tp.m_TakeoversCrAdd = tp.m_TakeoversCrAdd ?? new List<TakeoverCommandRule>()).Add(new TakeoverCommandRule { m_CommandRule = r });
                if (tp.m_Changed != 0 || (kv.Value.m_MrDirty | pbFrom.m_MrDirty) != 0 || tp.m_TakeoversCrAdd != null) m_TakeoversProperty[kv.Key] = tp;
            }
            foreach (Mapper m in to.Mappers)
            {
                Mapper mFrom = from.mapperGet(m.Name);
                if (mFrom != null && (m.Count != mFrom.Count || m.Any(r => !mFrom.TryGetValue(r.Key, out Rule f) || f.Property != r.Value.Property || f.m_Navigation != r.Value.m_Navigation)))
                    m_TakeoversMapper[m.Name] = new TakeoverMapper { m_From = mFrom, m_To = m };
            }
        }

        /// <summary>The takeover of a property, or null when the delta carries none for it.</summary>
        public TakeoverProperty Takeover(string property) { return m_TakeoversProperty.TryGetValue(property, out TakeoverProperty tp) ? tp : null; }
        public TakeoverMapper TakeoverOfMapper(string mapper) { return m_TakeoversMapper.TryGetValue(mapper, out TakeoverMapper tm) ? tm : null; }

        public partial class TakeoverProperty
        {
            public PropertyBase m_PbFrom, m_PbTo;
            /// <summary>The settings that differ between the two levels.</summary>
            public PropertyBase.eMrDirty m_Changed;
            public List<TakeoverCommandRule> m_TakeoversCrAdd;
            /// <summary>The changed settings the higher level does not flag as customized.</summary>
            public PropertyBase.eMrDirty MissingDirty { get { return m_Changed & ~m_PbTo.m_MrDirty; } }
        }
        public partial class TakeoverCommandRule { public CommandRule m_CommandRule; }
        public partial class TakeoverMapper { public Mapper m_From, m_To; }
    }
}
