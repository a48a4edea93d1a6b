// Sibling-logic stand-in (part 014): what the fingerprint container discovery finds for an object (no container: no provider).
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public partial interface IFingerprintContainerDiscoveryService
    {
        FingerprintDiscoveryResult DiscoverContainer(ICoreObject coreObject);
    }

    /// <summary>The fingerprint container found for an object.</summary>
    public struct FingerprintDiscoveryResult
    {
        public IFingerprintContainer Provider { get; set; }
    }
}
