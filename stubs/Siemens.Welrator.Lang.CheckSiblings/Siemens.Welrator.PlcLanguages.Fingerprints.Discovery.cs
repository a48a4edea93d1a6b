// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Fingerprints.Discovery): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Fingerprints.Discovery
{
    public partial interface IFingerprintContainerCheckFactory
    {
        dynamic CreateInstance();
    }

}
