// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Fingerprints): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Fingerprints
{
    public partial class FingerprintId
    {
        public static dynamic Code { get; set; }
        public static dynamic Comments { get; set; }
        public FingerprintId(string arg0) { }
        public static dynamic Runtime { get; set; }
        public static dynamic GetConfigurationNames(global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Fingerprints.FingerprintId> fingerprints, string arg1) { throw new System.NotImplementedException(); }
    }

}
