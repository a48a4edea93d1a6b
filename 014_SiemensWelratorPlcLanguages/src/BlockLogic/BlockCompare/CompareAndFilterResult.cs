/*
 * Carries back from a fingerprint comparison the fingerprint ids it handled and the
 * ComparedProperty results it produced, as built in BlockComparer.CompareAndFilterFingerprints.
 */
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    public struct CompareAndFilterResult
    {
        public CompareAndFilterResult(
                    IEnumerable<FingerprintId> processedFingerprints,
                    IEnumerable<KeyValuePair<ComparedProperty, bool>> compareResults)
        {
            ProcessedFingerprints = processedFingerprints;
            CompareResults = compareResults;
        }

        /// <summary>
        /// Being a struct with settable properties, a copy can be changed without affecting the
        /// original.
        /// </summary>
        public IEnumerable<FingerprintId> ProcessedFingerprints { get; set; }

        public IEnumerable<KeyValuePair<ComparedProperty, bool>> CompareResults { get; set; }
    }
}
