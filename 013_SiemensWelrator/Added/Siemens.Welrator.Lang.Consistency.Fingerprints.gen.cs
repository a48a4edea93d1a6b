// Missing own types (Siemens.Welrator.Lang.Consistency.Fingerprints): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Fingerprints
{
    public partial interface IFingerprintContainerCheck
    {
        System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Fingerprints.Verification.FingerprintCheckResult> Check(global::Siemens.Welrator.PlcLanguages.Fingerprints.Verification.FingerprintProvider provider, global::Siemens.Welrator.PlcLanguages.Fingerprints.FingerprintId[] fingerprintsToCheck);
    }

    public partial interface IFingerprintContainerDiscoveryService
    {
        global::Siemens.Welrator.PlcLanguages.Fingerprints.Verification.DiscoveryResult DiscoverContainer(global::Siemens.Automation.ObjectFrame.ICoreObject coreObj);
    }

}
