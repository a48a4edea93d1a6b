using System.Collections.Generic;
using JetBrains.Annotations;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.Lang.Consistency.Fingerprints
{
    /// <summary>
    /// Logger interface used by our consistency checks and repairs for changes in fingerprints.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal interface IFingerprintsCheckAndRepairMessageLogger
    {
        /// <summary>
        /// Logs that issues have been found during a consistency check for a block.
        /// Issues may be outdated fingerprints, missing fingerprints, invalid fingerprints etc.
        /// </summary>
        /// <param name="fingerprints">An enumeration of all <see cref="FingerprintId"/>s whose fingerprints are outdated</param>
        /// <param name="additionalInformation">Additional message text. May be null or empty.</param>
        void LogIssuesFound(
            [NotNull] IEnumerable<FingerprintId> fingerprints,
            [CanBeNull] string additionalInformation
            );

        /// <summary>
        /// Logs that outdated fingerprints have been updated during a "Repair" operation for a block.
        /// </summary>
        /// <param name="fingerprints">An enumeration of all <see cref="FingerprintId"/>s whose fingerprints have been updated</param>
        void LogIssuesRepaired(
            [NotNull] IEnumerable<FingerprintId> fingerprints
            );
    }
}
