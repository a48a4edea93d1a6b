// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics.Xml, only the members part 011 uses.
namespace Siemens.Automation.Basics.Xml
{
    public partial class SecureXmlDocument : global::System.Xml.XmlDocument
    {
        public virtual void Load(object absoluteDeviceMappingFilePath) { }
        public virtual global::System.Xml.XmlNameTable NameTable { get; set; }
        public virtual global::System.Xml.XmlNode DocumentElement { get; set; }
        public virtual global::System.Xml.XmlNodeList SelectNodes(string arg0, global::System.Xml.XmlNamespaceManager nsMgr) { return default; }
        public virtual object Schemas { get; set; }
        public virtual global::System.Xml.XmlAttribute CreateAttribute(string arg0) { return default; }
        public virtual void Save(string transferInfoFile) { }
        public virtual global::System.Xml.XmlNode SelectSingleNode(string arg0) { return default; }
        public virtual global::System.Collections.Generic.IList<global::System.Xml.XmlNode> SelectNodes(string arg0) { return default; }
        public virtual global::System.Xml.XmlElement CreateElement(string arg0) { return default; }
    }
    public partial class SmartTransferProxy
    {
        public virtual event global::System.Action TransferFinished;
        public virtual event global::System.Action<int> NewProgressValue;
        public virtual event global::System.Action<string, bool> NewProgressText;
        public virtual object NewMessageBox { get; set; }
        public virtual event global::System.Action<global::Siemens.Automation.Basics.Xml.TAnimation> NewAnimation;
        public virtual uint TryTransfer(string transferFile, int arg1, global::Siemens.Automation.Basics.Xml.WaitForJobHandler waitHandler, string transferDllPath) { return default; }
    }
    public partial class TAnimation
    {
    }
    public partial class WaitForJobHandler
    {
    }
}
