// Stand-in (part 014): the fingerprints the PLC languages' business logic keeps for an object (code block, tag table, unit,
// document): each the hash of the part of the object's content it stands for.
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>An object's fingerprints by id: each the SHA-1 of the content it stands for, computed when first asked for.</summary>
    public abstract class StandInFingerprintContainer : IFingerprintContainer, IFingerprintContainerDynamic
    {
        private readonly Dictionary<string, StandInFingerprint> m_Fingerprints = new Dictionary<string, StandInFingerprint>();

        /// <summary>The fingerprints computed last (an online block's are those it was read with from the device).</summary>
        public IEnumerable<IFingerprint> Fingerprints { get { if (m_Fingerprints.Count == 0) ComputeFingerprints(); return m_Fingerprints.Values.ToList(); } }

        public IFingerprint TryGetFingerprint(params object[] args)
        {
            StandInFingerprint fingerprint;
            return m_Fingerprints.TryGetValue(((FingerprintId)args[0]).Name, out fingerprint) ? fingerprint : null;
        }

        public dynamic ComputeFingerprint(params object[] args)
        {
            ComputeFingerprints();
            return TryGetFingerprint(args[0]);
        }

        public abstract dynamic ComputeFingerprints(params object[] args);

        protected void Put(FingerprintId id, string content)
        {
            using (var sha = System.Security.Cryptography.SHA1.Create())
                m_Fingerprints[id.Name] = new StandInFingerprint(id, sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(content ?? "")));
        }

        protected void Put(FingerprintId id, IEnumerable<string> content) { Put(id, string.Join("\n", content)); }
    }

    /// <summary>One fingerprint: a hash of a part of the object's content.</summary>
    public sealed class StandInFingerprint : IFingerprint
    {
        public StandInFingerprint(FingerprintId id, byte[] rawData) { Id = id; RawData = rawData; }

        public FingerprintId Id { get; private set; }
        public bool IsEnabled { get { return true; } }
        public bool IsValid { get { return RawData != null; } }
        public dynamic RawData { get; set; }
    }
}
