// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Fingerprints.Verification): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Fingerprints.Verification
{
    public partial class DiscoveryResult
    {
        public dynamic Provider { get; set; }
        public dynamic Container { get; set; }
        public dynamic Updater { get; set; }
    }

}
