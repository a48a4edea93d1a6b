// Stand-in for the sibling fingerprint assemblies (Siemens.Welrator.PlcLanguages.Fingerprints.*): a block's fingerprint container
// (each fingerprint a hash of one part of the block, stored when it is computed), its discovery from the block's business logic, the
// check that computes the stored fingerprints again, and the working context's access to the discovery and the check factory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Verification;

namespace Siemens.Welrator.PlcLanguages.Fingerprints
{
    /// <summary>Fingerprint ids are equal when their names are.</summary>
    public partial class FingerprintId
    {
        public override bool Equals(object obj) { return obj is FingerprintId && ((FingerprintId)obj).m_Name == m_Name; }
        public override int GetHashCode() { return m_Name == null ? 0 : m_Name.GetHashCode(); }
    }
}

namespace Siemens.Welrator.PlcLanguages.Fingerprints.Discovery
{
    public partial interface IFingerprintContainerDiscoveryService
    {
        DiscoveryResult DiscoverContainer(ICoreObject coreObj);
    }

    /// <summary>
    /// The fingerprints of a block: one a part of the block (its name and number, the content of its networks, the text of its
    /// textual interface), each the hash of the part's content as it was when the fingerprint was computed last.
    /// </summary>
    public sealed class StandInFingerprintContainer
    {
        private readonly StandInBlockLogic m_Block;
        private readonly Dictionary<FingerprintId, string> m_Stored = new Dictionary<FingerprintId, string>();

        /// <summary>A block's container, with each of its fingerprints computed.</summary>
        public StandInFingerprintContainer(StandInBlockLogic block)
        {
            m_Block = block;
            Update(Parts.Keys.ToArray());
        }

        private IDictionary<FingerprintId, string> Parts
        {
            get
            {
                var parts = new Dictionary<FingerprintId, string>
                {
                    [new FingerprintId("General")] = m_Block.Blocktype + " " + m_Block.Number + " " + m_Block.Name,
                    [FingerprintId.Code] = string.Join("\n", m_Block.CompileUnits.Select(unit => Convert.ToString(((dynamic)unit).Xml))),
                };
                if (m_Block.TextualInterface != null) parts[new FingerprintId("TextualEditorInterfaceContent")] = m_Block.TextualInterface;
                return parts;
            }
        }

        /// <summary>The fingerprint as stored, null when it is not valid.</summary>
        public string GetStored(FingerprintId id) { string value; return m_Stored.TryGetValue(id, out value) ? value : null; }

        /// <summary>The fingerprint of the part's content now.</summary>
        public string Compute(FingerprintId id)
        {
            string content;
            if (!Parts.TryGetValue(id, out content)) return null;
            using (var sha = SHA256.Create()) return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(content))).Replace("-", "");
        }

        public void InvalidateFingerprints(FingerprintId[] ids) { foreach (FingerprintId id in ids) m_Stored.Remove(id); }

        /// <summary>Computes and stores the fingerprints.</summary>
        public void Update(FingerprintId[] ids) { foreach (FingerprintId id in ids) m_Stored[id] = Compute(id); }

        public FingerprintProvider Provider
        {
            get
            {
                var provider = new FingerprintProvider { Container = this, ContainerConfiguration = new StandInContainerConfiguration() };
                foreach (FingerprintId id in Parts.Keys) provider.Fingerprints.Add(new FingerprintInfo { Id = id, IsEnabled = true, IsValid = GetStored(id) != null });
                return provider;
            }
        }
    }

    /// <summary>The configuration of a container: the details a report of its fingerprints adds (none).</summary>
    public sealed class StandInContainerConfiguration
    {
        public StandInContainerConfiguration Levels { get { return this; } }
        public string DetailsLevel { get { return string.Empty; } }
    }

    /// <summary>Finds the fingerprint container that an object's block logic keeps; no provider for other objects.</summary>
    public sealed class StandInFingerprintContainerDiscoveryService : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IFingerprintContainerDiscoveryService
    {
        public DiscoveryResult DiscoverContainer(ICoreObject coreObj)
        {
            var container = (StandInProxy.TargetOf(coreObj.GetBusinessLogicBlock()) as StandInBlockLogic)?.FingerprintContainer as StandInFingerprintContainer;
            return new DiscoveryResult { Provider = container?.Provider, Container = container, Updater = container };
        }
    }

    /// <summary>Makes the checks of fingerprint containers.</summary>
    public sealed class StandInFingerprintContainerCheckFactory : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IFingerprintContainerCheckFactory
    {
        public dynamic CreateInstance() { return new StandInFingerprintContainerCheck(); }
    }
}

namespace Siemens.Welrator.PlcLanguages.Fingerprints.Verification
{
    public partial interface IFingerprintContainerCheck
    {
        IEnumerable<FingerprintCheckResult> Check(FingerprintProvider provider, FingerprintId[] fingerprintsToCheck);
    }

    public partial class FingerprintProvider
    {
        /// <summary>The container whose fingerprints the provider lists.</summary>
        public StandInFingerprintContainer Container { get; set; }
    }

    /// <summary>A fingerprint has an issue when it differs from the one its part's content gives now.</summary>
    public sealed class StandInFingerprintContainerCheck : IFingerprintContainerCheck
    {
        public IEnumerable<FingerprintCheckResult> Check(FingerprintProvider provider, FingerprintId[] fingerprintsToCheck)
        {
            return fingerprintsToCheck.Select(id => new FingerprintCheckResult { Id = id, HasCheckIssues = provider.Container.GetStored(id) != provider.Container.Compute(id) }).ToList();
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.API.Components.Factory
{
    /// <summary>The fingerprint services a working context serves.</summary>
    public static class StandInFingerprintComponents
    {
        public static IFingerprintContainerCheckFactory FingerprintContainerCheckFactory(this IWorkingContext workingContext)
        {
            return workingContext.DlcResolver.Get<IFingerprintContainerCheckFactory>();
        }
    }
}
