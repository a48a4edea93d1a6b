// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Fingerprints.Verification): the fingerprint container of an object as its discovery finds it.
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.Fingerprints.Verification
{
    public partial class DiscoveryResult
    {
        public FingerprintProvider Provider { get; set; }
        public dynamic Container { get; set; }
        public dynamic Updater { get; set; }
    }

    /// <summary>The fingerprints of a container with its configuration.</summary>
    public partial class FingerprintProvider
    {
        public IList<FingerprintInfo> Fingerprints { get; } = new List<FingerprintInfo>();
        public dynamic ContainerConfiguration { get; set; }
    }

    public partial class FingerprintInfo
    {
        public global::Siemens.Welrator.PlcLanguages.Fingerprints.FingerprintId Id { get; set; }
        public bool IsValid { get; set; }
        public bool IsEnabled { get; set; }
    }

    /// <summary>The result of checking one fingerprint.</summary>
    public partial class FingerprintCheckResult
    {
        public global::Siemens.Welrator.PlcLanguages.Fingerprints.FingerprintId Id { get; set; }
        public bool HasCheckIssues { get; set; }
    }
}
