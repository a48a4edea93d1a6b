// Stand-in for the engineering host framework (Siemens.Automation.Basics.FileService): only the members the parts call. // stubgen
namespace Siemens.Automation.Basics.FileService
{
    public partial interface IMetaAccess : System.IDisposable
    {
        global::System.Collections.Generic.IEnumerable<string> GetFiles();
        global::System.IO.Stream Open(string fileName);
    }

    public partial class SecureXmlReaderSettings
    {
        public static dynamic CreateXmlReaderSettings() { throw new System.NotImplementedException(); }
    }

}
