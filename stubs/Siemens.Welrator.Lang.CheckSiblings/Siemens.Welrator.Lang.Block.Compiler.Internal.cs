// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Block.Compiler.Internal): only the members the parts call.
namespace Siemens.Welrator.Lang.Block.Compiler.Internal
{
    public partial class SecureXmlReaderSettings
    {
        public static global::System.Xml.XmlReaderSettings CreateXmlReaderSettings() { return new global::System.Xml.XmlReaderSettings { DtdProcessing = global::System.Xml.DtdProcessing.Prohibit, XmlResolver = null }; }
    }

}
