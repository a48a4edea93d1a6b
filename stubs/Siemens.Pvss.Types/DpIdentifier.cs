// Stand-in: the type library's datapoint identifier, name based ("System1:Dp.El:_config.._attribute"), resolved against the in-memory store.
using System;
using System.Text.RegularExpressions;

namespace Siemens.Pvss.Types
{
    public partial class DpIdentifier : IVisitFmt, IEquatable<DpIdentifier>, IComparable<DpIdentifier>, IComparable
    {
        public string _name;
        public string _nameOriginal;
        public string _nameDpType;
        public uint _systemNumber = 1;
        public bool _isEmpty;
        public static readonly DpIdentifier Empty = new DpIdentifier(string.Empty) { _isEmpty = true };
        /// <summary>
        /// The reference syntax: an alias "[Sys:]@Alias", a CNS path "Sys.View:Tree/Path", a parameter with a property
        /// "[Sys:]Dp", "[Sys:]Dp[.El]#TypeProperty" or "[Sys:]Dp/SemanticProperty", or an element "[Sys:]Dp.El" that may end in
        /// ":_config[.detail][._attribute]".
        /// </summary>
        public static readonly Regex RegexDpId = new Regex(@"^(?:(?<ParaSystem>[A-Za-z_]\w*:)?@(?<AliasSysDpDpe>[^:@]+)"
            + @"|(?<CnsSysDp>(?<CnsSystem>[A-Za-z_]\w*)\.(?<CnsView>[A-Za-z_]\w*):(?<CnsTree>[^_:][^:]*))(?<FunctionHierarchy>)"
            + @"|(?<ParaSysDp>(?<ParaSystem>[A-Za-z_]\w*:)?[A-Za-z_][\w\-]*)(?:(?<ParaDpe>(?:\.[\w\[\]]+)*)#(?<PropertyAndBelowType>[\w\.]+)|/(?<PropertyAndBelowSem>[\w\.]+))?(?=$)"
            + @"|(?<ParaSystem>[A-Za-z_]\w*:)?[A-Za-z_][\w\-]*(?:\.[\w\[\]]+)*)"
            + @"(?::(?<ParaConfig>_\w+)(?:\.(?<ParaDetail>\w*))?(?:\.(?<ParaAttr>_\w+))?)?$");
        static readonly Regex s_Parts = new Regex(@"^(?:(?<sys>[A-Za-z_]\w*):(?!_))?(?<dp>[^.:]*)(?<el>(?:\.[^.:]+)*)(?::(?<cfg>_[^.]+)(?:\.(?<det>[^.]*))?(?:\.(?<att>_\w+))?)?$");
        public static readonly Regex __regexParaDpeIndexed = new Regex(@"^(?<ParaDpe>.*)\[(?<index>\d+)\](?::(?<ParaConfig>_\w+)(?:\.(?<ParaDetail>\w*))?(?:\.(?<ParaAttr>_\w+))?)?$");

        public DpIdentifier() : this(string.Empty) { }
        public DpIdentifier(string name) { _name = name ?? string.Empty; _nameOriginal = _name; _isEmpty = _name.Length == 0; }
        public DpIdentifier(string format, params object[] args) : this(string.Format(format, args)) { }
        public DpIdentifier(uint systemNumber, string name) : this(name) { _systemNumber = systemNumber; }
        public DpIdentifier(uint systemNumber, uint dpId) : this("#" + dpId) { _systemNumber = systemNumber; }

        Match M { get { return s_Parts.Match(_name ?? string.Empty); } }
        string part(string g) { Match m = M; return m.Success ? m.Groups[g].Value : string.Empty; }

        public string Name { get { return _name; } }
        public string NameSystem { get { string s = part("sys"); return s.Length == 0 ? "System1:" : s + ":"; } }
        public string NameDpId { get { return part("dp"); } }
        public string NameDpIdAndAbove { get { return part("dp"); } }
        public string NameElementId { get { string e = part("el"); return e.Length == 0 ? string.Empty : e.Substring(1); } }
        public string NameElementIdAndAbove { get { return part("dp") + part("el"); } }
        public string NameConfigTypeAndAbove { get { string c = part("cfg"); return NameElementIdAndAbove + (c.Length == 0 ? ":_original" : ":" + c); } }
        public string NameConfigTypeAndBelow { get { string c = part("cfg"); return c.Length == 0 ? "_original.._value" : c + "." + part("det") + "." + (part("att").Length == 0 ? "_value" : part("att")); } }
        public string NameDpType { get { return _nameDpType ?? (_nameDpType = DpTypeResolver?.Invoke(NameDpId)); } }
        public uint _attribute;
        public bool IsEmpty { get { return _isEmpty || string.IsNullOrEmpty(_name); } }
        public bool HasNumericIdIncludeDpType { get { return false; } }
        public bool IgnoreScaling { get; set; }
        public bool ElementIdIsValid { get { return M.Success; } }
        public bool ConfigTypeIsValid { get { return part("cfg").Length > 0; } }
        public bool AttributeIsValid { get { return part("att").Length > 0; } }
        public string internalName { get { return _name; } set { _name = value; } }

        /// <summary>Resolves a type name of a datapoint; the runtime sets it.</summary>
        public static Func<string, string> DpTypeResolver;
        /// <summary>Whether a datapoint exists; the runtime sets it.</summary>
        public static Func<string, bool> ExistsResolver;

        /// <summary>Resolves a name; an unknown datapoint gives an empty identifier that keeps the name.</summary>
        public static DpIdentifier Resolve(string name)
        {
            var id = new DpIdentifier(name);
            if (ExistsResolver != null && !ExistsResolver(id.NameElementIdAndAbove)) id._isEmpty = true;
            if (DpTypeResolver != null) id._nameDpType = DpTypeResolver(id.NameDpId);
            return id;
        }

        /// <summary>The name without its system part ("System1:Dp" gives "Dp") unless it names a config.</summary>
        public static string cutSystemPartWhenNoConfig(string name)
        {
            Match m = s_Parts.Match(name ?? string.Empty);
            return m.Success && m.Groups["sys"].Success && !m.Groups["cfg"].Success ? name.Substring(m.Groups["sys"].Length + 1) : name;
        }

        public DpIdentifier ToDpId() { return new DpIdentifier(NameDpId) { _systemNumber = _systemNumber }; }
        public DpIdentifier ToConfigType() { return new DpIdentifier(NameConfigTypeAndAbove) { _systemNumber = _systemNumber }; }
        public uint ToSystemNumber() { return _systemNumber; }
        public uint SystemNumber { get { return _systemNumber; } }
        public DpIdentifier Clone() { return (DpIdentifier)MemberwiseClone(); }
        public void TransferIgnoreScaling(DpIdentifier from) { if (from != null) IgnoreScaling = from.IgnoreScaling; }
        public void TransferScaling(DpIdentifier from) { TransferIgnoreScaling(from); }
        public static bool DpIdAndAboveEquals(DpIdentifier a, DpIdentifier b) { return a != null && b != null && a.NameDpIdAndAbove == b.NameDpIdAndAbove; }

        /// <summary>Splits a name into type, element, config, property, unit and the rest (text group references).</summary>
        public static void SplitAll(string name, ref string dpType, ref string elementId, ref string config, ref string propertyName, ref string invalid2, ref string unitId, ref string extra, ref string invalid)
        {
            var id = new DpIdentifier(name);
            dpType = id.NameDpId;
            elementId = id.NameElementId;
            config = id.part("cfg");
            propertyName = id.part("att");
            if (!id.M.Success) invalid = name;
        }

        public int CompareTo(DpIdentifier o) { return string.CompareOrdinal(_name, o?._name); }
        public int CompareTo(object o) { return CompareTo(o as DpIdentifier); }
        public void Visit(VisitFmt vf) { vf.Append(_name); }
        public bool Equals(DpIdentifier other) { return other != null && string.Equals(_name, other._name, StringComparison.Ordinal); }
        public override bool Equals(object obj) { return Equals(obj as DpIdentifier); }
        public override int GetHashCode() { return (_name ?? string.Empty).GetHashCode(); }
        public override string ToString() { return _name; }
    }

    /// <summary>Compares identifiers by their datapoint type.</summary>
    public partial class EqualityComparerDpIdentifierDpType : System.Collections.Generic.IEqualityComparer<DpIdentifier>
    {
        public bool Equals(DpIdentifier a, DpIdentifier b) { return string.Equals(a?.NameDpType, b?.NameDpType, StringComparison.Ordinal); }
        public int GetHashCode(DpIdentifier a) { return (a?.NameDpType ?? string.Empty).GetHashCode(); }
    }
}
