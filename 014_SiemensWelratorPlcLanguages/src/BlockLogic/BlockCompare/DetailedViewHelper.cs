// Part 014: the detailed compare view's helper: which rows an object's PLC supports, and a row value as the view compares it.
using System;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    public partial class DetailedViewHelper
    {
        /// <summary>Whether the PLC of the object supports all the features a row is bound to (a row bound to none: everywhere).</summary>
        public static bool AreFeaturesSupported(ICoreObject coreObject, Features features)
        {
            var featureSet = (IecplUtilities.GetTargetInfo(coreObject) as IPLCInfo)?.GetFeatureSet<IExternalFeatureSet>();
            return features == Features.None || featureSet != null && (featureSet.SupportedFeatures & features) == features;
        }

        /// <summary>The value of a row as text (a fingerprint by its data); none without an adapter.</summary>
        public static string GetPropertyAdapterValueAsString(IPropertyAdapter propertyAdapter)
        {
            object value = propertyAdapter?.PropertyValue;
            if (value is IFingerprint fingerprint)
                return fingerprint.RawData is byte[] data ? string.Concat(data.Select(b => b.ToString("X2"))) : null;
            return propertyAdapter == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
