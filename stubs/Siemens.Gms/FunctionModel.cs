// Stand-in: the function-model library (function ids, functions as property maps with mappers, properties, rules),
// with a plain XML form: <Function name=".." kind="Type|Semantic" [defaultProperty=".."]><Property name=".." type=".." [setting=".." ...] [dirty="setting ..."]>
// [<CommandRule def=".." id="guid" [label=".."] [dirty="true"]><Override name=".." value=".." /></CommandRule>]</Property>
// <Mapper name=".." [view=".."]><Rule name=".." property=".." [navigation="Parent"] [autoInsert="true"] /></Mapper>
// [<MapperFallback name=".." [view=".."]> (rules as in a mapper) </MapperFallback>]</Function>.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Siemens.Pvss.Types;

namespace Siemens.Gms.Mgr.Func
{
    public partial class FunctionId : IEquatable<FunctionId>, IComparable<FunctionId>, IComparable
    {
        public int CompareTo(FunctionId o) { int c = string.CompareOrdinal(Name, o?.Name); return c != 0 ? c : Kind.CompareTo(o.Kind); }
        public int CompareTo(object o) { return CompareTo(o as FunctionId); }
        public DpIdentifier m_DpIdFunction;
        public string Name;
        public uint SystemNumber;
        public eFunction Kind;
        public FunctionId(uint systemNumber, string name, eFunction kind) { SystemNumber = systemNumber; Name = name; Kind = kind; m_DpIdFunction = new DpIdentifier("_Func_" + name); }
        public FunctionId(DpIdentifier dpId, string name, eFunction kind) : this(dpId == null ? 1u : dpId._systemNumber, name, kind) { }
        public FunctionId(FunctionId type, string name, eFunction kind) : this((uint)(type?.SystemNumber ?? 1), name, kind) { }
        public FunctionId(DpIdentifier dpId) : this(dpId, dpId?.NameDpId, eFunction.Type) { m_DpIdFunction = dpId; }
        public bool IsType { get { return Kind == eFunction.Type; } }
        public bool IsSemantic { get { return Kind == eFunction.Semantic; } }
        public string NameDpIdAndAbove { get { return m_DpIdFunction?.NameDpIdAndAbove; } }
        public static string assembleCacheKeyTypeFunction(DpIdentifier dpId) { return dpId._systemNumber + ":" + dpId.NameDpType; }
        public bool Equals(FunctionId o) { return o != null && o.SystemNumber == SystemNumber && o.Name == Name && o.Kind == Kind; }
        public override bool Equals(object o) { return Equals(o as FunctionId); }
        public override int GetHashCode() { return (Name ?? "").GetHashCode() ^ (int)Kind; }
        public override string ToString() { return Kind + " " + Name; }
    }

    public partial class PropertyBase : IComparable<PropertyBase>, IComparable
    {
        public int CompareTo(PropertyBase o) { return string.CompareOrdinal(m_Name, o?.m_Name); }
        public int CompareTo(object o) { return CompareTo(o as PropertyBase); }
        public string m_Name;
        public eGmsDataType m_GmsDataType;
        public PropertyBase() { }
        public PropertyBase(string name, eGmsDataType gmsDataType) { m_Name = name; m_GmsDataType = gmsDataType; }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public eGmsDataType GmsDataType { get { return m_GmsDataType; } }
        public virtual PropertyBase Clone() { return (PropertyBase)MemberwiseClone(); }
        public override string ToString() { return m_Name + ":" + GmsDataType; }
    }

    public partial class Rule : IComparable<Rule>, IComparable
    {
        public int CompareTo(Rule o) { return string.CompareOrdinal(Name, o?.Name); }
        public int CompareTo(object o) { return CompareTo(o as Rule); }
        public string Name;
        public string Property;
        public string Destination;
        public string m_Navigation = string.Empty;
        public bool m_AutoInsert;
        public Rule() { }
        public Rule(string name, string property) { Name = name; Property = property; Destination = property; }
        /// <summary>Where the rule's property lies: an element of the datapoint itself (Child, no navigation) or of its parent datapoint.</summary>
        public enum eNavType { Child, Parent }
        public eNavType NavType;
        public string Navigation { get { return m_Navigation; } }
        public Rule(string name, string property, string navigation) : this(name, property) { m_Navigation = navigation; NavType = navigation.Length == 0 ? eNavType.Child : (eNavType)Enum.Parse(typeof(eNavType), navigation); }
    }

    public partial class Mapper
    {
        public string Name;
        public string FunctionName { get { return Name; } }
        public Mapper() { }
        public Mapper(string name) { Name = name; }
    }

    /// <summary>A function (type or semantic): its properties by name, its mappers, and its XML.</summary>
    public partial class Function
    {
        public FunctionId m_FunctionId;
        public DpIdentifier System;
        public eOrigin m_Origin;
        public Mapper[] Mappers = new Mapper[0];
        public Mapper MapperFallback;
        public Mapper m_MapperFallback { get { return MapperFallback; } set { MapperFallback = value; } }

        public Function() { }
        public Function(Function from) : base(from) { m_FunctionId = from.m_FunctionId; System = from.System; m_Origin = from.m_Origin; m_DefaultProperty = from.m_DefaultProperty; Mappers = (Mapper[])from.Mappers.Clone(); MapperFallback = from.MapperFallback; }
        /// <summary>Reads a function from its XML (the value of its function datapoint).</summary>
        public Function(DpIdentifier dpId, string xml, string[] peek, eOrigin origin)
        {
            m_Origin = origin;
            System = dpId;
            XElement e = XElement.Parse(xml);
            var kind = (string)e.Attribute("kind") == "Semantic" ? FunctionId.eFunction.Semantic : FunctionId.eFunction.Type;
            m_FunctionId = new FunctionId(dpId, (string)e.Attribute("name"), kind);
            m_DefaultProperty = (string)e.Attribute("defaultProperty");
            foreach (XElement p in e.Elements("Property"))
            {
                var pb = PropertyBase.Create((string)p.Attribute("name"), (eGmsDataType)Enum.Parse(typeof(eGmsDataType), (string)p.Attribute("type") ?? "Int32"));
                pb.readCustomization(p);
                this[pb.Name] = pb;
            }
            Mappers = e.Elements("Mapper").Select(ReadMapper).ToArray();
            if (e.Element("MapperFallback") != null) MapperFallback = ReadMapper(e.Element("MapperFallback"));
        }
        static Mapper ReadMapper(XElement m)
        {
            var mapper = new Mapper((string)m.Attribute("name"));
            if (m.Attribute("view") != null) mapper.CnsViewType = (eCnsViewType)Enum.Parse(typeof(eCnsViewType), (string)m.Attribute("view"));
            foreach (XElement r in m.Elements("Rule")) mapper[(string)r.Attribute("name")] = new Rule((string)r.Attribute("name"), (string)r.Attribute("property"), (string)r.Attribute("navigation") ?? string.Empty) { m_AutoInsert = (bool?)r.Attribute("autoInsert") ?? false };
            return mapper;
        }
        static XElement WriteMapper(string element, Mapper m)
        {
            return new XElement(element, new XAttribute("name", m.Name ?? ""), m.CnsViewType == 0 ? null : new XAttribute("view", m.CnsViewType),
                m.Values.Select(r => new XElement("Rule", new XAttribute("name", r.Name ?? ""), new XAttribute("property", r.Property ?? ""), r.m_Navigation.Length == 0 ? null : new XAttribute("navigation", r.m_Navigation), r.m_AutoInsert ? new XAttribute("autoInsert", true) : null)));
        }
        public FunctionId FunctionId { get { return m_FunctionId; } }
        /// <summary>The property an empty property name stands for (XML attribute "defaultProperty"), or null.</summary>
        public string m_DefaultProperty;
        public string DefaultProperty { get { return m_DefaultProperty; } }
        public string Name { get { return m_FunctionId?.Name; } }
        public int SystemNumber { get { return (int)(m_FunctionId?.SystemNumber ?? 1u); } }
        public bool IsType { get { return m_FunctionId != null && m_FunctionId.IsType; } }
        public bool IsSemantic { get { return m_FunctionId != null && m_FunctionId.IsSemantic; } }
        public IEnumerable<PropertyBase> Properties { get { return Values; } }
        public Mapper mapperGet(string name) { return Mappers.FirstOrDefault(m => m.Name == name || m.FunctionName == name); }

        /// <summary>Name and kind of a function's XML without reading it all.</summary>
        public static string[] PeekXmlMaster(string xml)
        {
            XElement e = XElement.Parse(xml);
            return new string[] { (string)e.Attribute("name"), (string)e.Attribute("kind") ?? "Type" };
        }

        public string ToXml()
        {
            var e = new XElement("Function", new XAttribute("name", Name ?? ""), new XAttribute("kind", IsSemantic ? "Semantic" : "Type"), m_DefaultProperty == null ? null : new XAttribute("defaultProperty", m_DefaultProperty),
                Values.Select(p => new XElement("Property", new XAttribute("name", p.Name), new XAttribute("type", p.m_GmsDataType), p.writeCustomization())),
                Mappers.Select(m => WriteMapper("Mapper", m)), MapperFallback == null ? null : WriteMapper("MapperFallback", MapperFallback));
            return e.ToString(SaveOptions.DisableFormatting);
        }
        public override string ToString() { return m_FunctionId?.ToString(); }
    }

    /// <summary>The part of a type function that instances need: its id, managed type and default property (the function's).</summary>
    public partial class ReducedFunction
    {
        public FunctionId FunctionId;
        public string m_ManagedType;
        public string m_DefaultProperty;
        public ReducedFunction(Function f) { FunctionId = f.FunctionId; m_ManagedType = f.Name; m_DefaultProperty = f.m_DefaultProperty; }
    }
}

namespace Siemens.Gms.Mgr.Dp
{
    public partial class DpProperty : ClientMessageImpl
    {
        public DpIdentifier m_DpIdentifier;
        public Siemens.Gms.Mgr.Func.PropertyBase m_PropertyBase;
        public DpProperty(DpIdentifier dpId) { m_DpIdentifier = dpId; }
        public DpProperty(DpIdentifier dpId, Siemens.Gms.Mgr.Func.PropertyBase pb) { m_DpIdentifier = dpId; m_PropertyBase = pb; }
        public DpProperty(DpIdentifier dpId, ClientMessageImpl cm) { m_DpIdentifier = dpId; m_ClientMessage = cm?.m_ClientMessage; }
        public DpIdentifier DpIdentifier { get { return m_DpIdentifier; } set { m_DpIdentifier = value; } }
        public Siemens.Gms.Mgr.Func.PropertyBase PropertyBase { get { return m_PropertyBase; } set { m_PropertyBase = value; } }
    }
}
