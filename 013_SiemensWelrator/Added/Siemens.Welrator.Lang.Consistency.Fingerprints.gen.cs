// Missing own types (Siemens.Welrator.Lang.Consistency.Fingerprints): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Fingerprints
{
    public partial interface IFingerprintContainerCheck
    {
        System.Collections.Generic.List<dynamic> Check(object provider, global::Siemens.Welrator.PlcLanguages.Fingerprints.FingerprintId[] fingerprintsToCheck);
    }

    public partial interface IFingerprintContainerDiscoveryService
    {
        dynamic DiscoverContainer(object coreObj);
    }

}
