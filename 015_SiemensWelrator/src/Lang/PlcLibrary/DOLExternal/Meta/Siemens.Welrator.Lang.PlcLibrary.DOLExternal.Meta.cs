// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta
{
    public partial class BlobMode
    {
        public static dynamic Read { get; set; }
    }

    public partial interface IImplementationDetails
    {
        dynamic PartName { get; set; }
        dynamic PlcScopes { get; set; }
        string TypeOfCompiler { get; set; }
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<dynamic>> TemplateParameter { get; set; }
        dynamic TemplateParameterUDT { get; set; }
        string Data { get; set; }
    }

    public partial class LibraryPool
    {
        public static string ShareString(string text) { return text == null ? null : string.Intern(text); }
    }

    public partial class SecureXmlExtensions
    {
        /// <summary>Reader settings for XML of untrusted origin: no DTD, no resolving of outside resources; the readers step from element to element (no whitespace between them).</summary>
        public static System.Xml.XmlReaderSettings CreateStandardXmlReaderSettings() { return new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true }; }
    }

}
