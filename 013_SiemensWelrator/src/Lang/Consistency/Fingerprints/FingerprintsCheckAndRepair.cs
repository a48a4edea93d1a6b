using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Verification;
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Fingerprints
{
    /// <summary>
    /// Implementation of common behavior of fingerprints check
    /// </summary>
    internal class FingerprintsCheckAndRepair
    {
        /// <summary>
        /// The fingerprint container discovery service.
        /// </summary>
        private readonly IFingerprintContainerDiscoveryService
            m_FingerprintContainerDiscoveryService;

        /// <summary>
        /// The fingerprint container check factory.
        /// </summary>
        private readonly IFingerprintContainerCheckFactory
            m_FingerprintContainerCheckFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="FingerprintsCheckAndRepair" /> class.
        /// </summary>
        /// <param name="fingerprintContainerDiscoveryService">
        /// The fingerprint container discovery service.
        /// </param>
        /// <param name="fingerprintContainerCheckFactory">
        /// The fingerprint container check factory.
        /// </param>
        public FingerprintsCheckAndRepair(
            [JetBrains.Annotations.NotNull]
            IFingerprintContainerDiscoveryService fingerprintContainerDiscoveryService,
            [JetBrains.Annotations.NotNull]
            IFingerprintContainerCheckFactory fingerprintContainerCheckFactory)
        {
            if (fingerprintContainerDiscoveryService == null)
            {
                throw new ArgumentNullException(nameof(fingerprintContainerDiscoveryService));
            }

            if (fingerprintContainerCheckFactory == null)
            {
                throw new ArgumentNullException(nameof(fingerprintContainerCheckFactory));
            }

            m_FingerprintContainerDiscoveryService =
                fingerprintContainerDiscoveryService;
            m_FingerprintContainerCheckFactory = fingerprintContainerCheckFactory;
        }

        /// <summary>
        /// Determines whether we should perform check and repair for specified spl object.
        /// </summary>
        /// <param name="splObject">
        /// The SPL object.
        /// </param>
        /// <param name="mode">
        /// Consistency check mode.
        /// </param>
        /// <returns>
        /// <c>true</c> if spl object should be processed; otherwise, <c>false</c>.
        /// </returns>
        public bool CanDo(ISplObjectInfo splObject, CheckMode mode)
        {
            // This check only does high-level work. Low-level requests are answered by DoLowLevel
            // in the DLC.
            if (mode == CheckMode.OnlyLowLevel)
            {
                return false;
            }



            // CoreObj is tested for null first, because the deleted flags and the category read
            // from it. Deleted objects, objects being deleted and non-blocks are never processed.
            if (splObject.CoreObj == null
                || splObject.CoreObj.IsDeleted
                || splObject.CoreObj.IsDeleting
                || splObject.TypeCategory != Category.Block)
            {
                return false;
            }

            // Skip objects that were only created while reading the Plc Symbols.
            if (splObject.IECPLObject?.CompileState ==
                Lang.Model.Blocks.CompileNeededFor.symbols)
            {
                return false;
            }

            // True only when a provider is found. Do relies on this and reads Provider without a
            // null check.
            return m_FingerprintContainerDiscoveryService?
                       .DiscoverContainer(splObject.CoreObj)
                       .Provider
                   != null;
        }

        /// <summary>
        /// Perform check and repair for given core object.
        /// </summary>
        /// <param name="coreObject">
        /// The core object.
        /// </param>
        /// <param name="repair">If set to <c>true</c> [repair].</param>
        /// <param name="msgLogger">The message logger.</param>
        /// <param name="filterFingerprintsToCheck">Callback function to filter fingerprints to check.</param>
        /// <returns>True if no fingerprint issues found.</returns>
        public bool Do(
            ICoreObject coreObject,
            bool repair,
            IFingerprintsCheckAndRepairMessageLogger msgLogger,
            Func<IEnumerable<FingerprintId>, IEnumerable<FingerprintId>> filterFingerprintsToCheck)
        {
            // Do assumes CanDo returned true for the same object, so result.Provider is not null
            // here.
            DiscoveryResult result =
                m_FingerprintContainerDiscoveryService.DiscoverContainer(coreObject);
            IFingerprintContainerCheck fingerprintContainerCheck =
                m_FingerprintContainerCheckFactory.CreateInstance();

            // The candidates are valid fingerprints plus disabled ones. Enabled fingerprints that
            // are not valid are left out.
            var fingerprintsCandidates = result.Provider.Fingerprints
                                              .Where(c => c.IsValid || !c.IsEnabled)
                                              .Select(c => c.Id);

            // ToArray runs the deferred filter chain once, before the check. A later enumeration
            // therefore cannot see a different IECPL state.
            FingerprintId[] fingerprintsToCheck = filterFingerprintsToCheck(fingerprintsCandidates)
                                                      .ToArray();

            FingerprintId[] fingerprintsWithProblems = fingerprintContainerCheck
                                                           .Check(
                                                               result.Provider,
                                                               fingerprintsToCheck)
                                                           .Where(c => c.HasCheckIssues)
                                                           .Select(c => c.Id)
                                                           .ToArray();

            // With no issues the result is true, whether or not repair was requested.
            if (fingerprintsWithProblems.Length == 0)
            {
                return true;
            }

            if (repair)
            {
                // Invalidation comes before the update. When Updater is null, the fingerprints are
                // only invalidated. A repaired object reports true even though issues were found.
                result.Container.InvalidateFingerprints(fingerprintsWithProblems);
                result.Updater?.Update(fingerprintsWithProblems);
                msgLogger.LogIssuesRepaired(fingerprintsWithProblems);
                return true;
            }

            // The details text comes from the container configuration and is added only to the
            // not-repaired message.
            string logMessageDetails =
                GetLogMessageDetails(
                    result.Provider.ContainerConfiguration.Levels.DetailsLevel);

            msgLogger.LogIssuesFound(fingerprintsWithProblems, logMessageDetails);
            return false;
        }

        /// <summary>
        /// Gets the log message details.
        /// </summary>
        /// <param name="detailsData">The details data.</param>
        /// <returns>String with details data.</returns>
        private static string GetLogMessageDetails(string detailsData)
        {
            // A blank value yields an empty string, so the message never ends in a bare "Details:
            // ".
            if (string.IsNullOrWhiteSpace(detailsData))
            {
                return string.Empty;
            }

            return "Details: " + detailsData;
        }
    }
}
