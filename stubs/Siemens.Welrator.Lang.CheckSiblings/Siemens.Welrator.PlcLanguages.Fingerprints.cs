// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Fingerprints): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Fingerprints
{
    public partial class FingerprintId
    {
        public static readonly FingerprintId Code = new FingerprintId("Code");
        public static readonly FingerprintId Comments = new FingerprintId("Comments");
        private readonly string m_Name;
        public FingerprintId(string arg0) { m_Name = arg0; }
        public override string ToString() { return m_Name; }
        public static readonly FingerprintId Runtime = new FingerprintId("Runtime");
        public static string GetConfigurationNames(global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Fingerprints.FingerprintId> fingerprints, string arg1) { return string.Join(arg1, global::System.Linq.Enumerable.Select(fingerprints, f => f.ToString())); }
    }

}
