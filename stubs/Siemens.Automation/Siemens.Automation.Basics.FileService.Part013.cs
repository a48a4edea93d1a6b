// Stand-in for the engineering host framework (Siemens.Automation.Basics.FileService): only the members the parts call.
namespace Siemens.Automation.Basics.FileService
{
    public partial interface IMetaAccess : System.IDisposable
    {
        global::System.Collections.Generic.IEnumerable<string> GetFiles();
        global::System.IO.Stream Open(string fileName);
    }

    public partial class SecureXmlReaderSettings
    {
        public static global::System.Xml.XmlReaderSettings CreateXmlReaderSettings() { return new global::System.Xml.XmlReaderSettings { DtdProcessing = global::System.Xml.DtdProcessing.Prohibit, XmlResolver = null }; }
    }

}
