// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics.Xml, only the members part 011 uses.
namespace Siemens.Automation.Basics.Xml
{
    public partial class SecureXmlDocument : global::System.Xml.XmlDocument
    {
        public virtual global::System.Xml.XmlNameTable NameTable { get; set; }
        public virtual global::System.Xml.XmlNode DocumentElement { get; set; }
        public virtual global::System.Xml.XmlNodeList SelectNodes(string arg0, global::System.Xml.XmlNamespaceManager nsMgr) { return default; }
        public virtual void Load(object stream) { }
        public virtual global::System.Collections.Generic.List<object> Schemas { get; set; }
        public virtual void Validate(global::System.Delegate arg0) { }
        public virtual global::System.Xml.XmlAttribute CreateAttribute(string arg0) { return default; }
        public virtual void Save(string transferInfoFile) { }
        public virtual global::System.Collections.Generic.IList<global::System.Xml.XmlNode> SelectNodes(string arg0) { return default; }
        public virtual global::System.Xml.XmlNode SelectSingleNode(string arg0) { return default; }
        public virtual global::System.Xml.XmlElement CreateElement(string arg0) { return default; }
    }
}
