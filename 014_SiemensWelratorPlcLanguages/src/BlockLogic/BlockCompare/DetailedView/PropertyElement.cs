/*
 * Describes one property row of the compare detail view, on top of ElementBase's id, name, filter
 * and options. It holds the property id, version, fingerprint and compare-relevance flags,
 * features and a list of event names, all fixed at construction.
 */
using Siemens.Automation.Basics;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    [DebuggerDisplay("Id = {Id} | Name = {Name} | Property = {PropertyId}")]
    internal class PropertyElement : ElementBase
    {
        public readonly string PropertyId;
        public readonly bool IsFingerprint;
        public readonly bool IsCompareRelevant;
        public readonly Features Features;
        public readonly string[] EventNames;
        public readonly string Version;

        public PropertyElement(string id, MultiLanguageString name, string propertyId, string version, Filter filter, Options options, Features features, IEnumerable<string> eventNames, bool isFingerprint = false, bool isCompareRelevant = true) :
            base(id, name, filter, options)
        {
            PropertyId = propertyId;
            Version = version;
            IsFingerprint = isFingerprint;
            IsCompareRelevant = isCompareRelevant;
            Features = features;
            // Copies the sequence into an array, so later changes to the source don't affect this
            // element; a null eventNames throws.
            EventNames = eventNames.ToArray();
        }
    }
}
