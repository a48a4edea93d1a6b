// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Make.TypeSystem): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Make.TypeSystem
{
    public partial class XmlHashing
    {
        public static global::System.IO.Stream HashXmlStream(global::System.IO.MemoryStream targetStreamInner) { throw new System.NotImplementedException(); }
        public static bool VerifyXmlStreamHash(global::System.IO.Stream stream, out global::System.IO.Stream targetStreamVerified) { throw new System.NotImplementedException(); }
    }

}
