// Stand-in (part 014): the feature sets a controller's target info hands out; holds the feature-set objects the host registered for one controller.
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Online.RidService
{
    /// <summary>Answers GetFeatureSet&lt;T&gt;() with the first held feature set of type T (default when none is).</summary>
    public sealed class FeatureSetProvider : IFeatureSetProvider
    {
        private readonly List<object> m_FeatureSets;

        public FeatureSetProvider(params object[] featureSets)
        {
            m_FeatureSets = new List<object>(featureSets);
        }

        public T GetFeatureSet<T>(params object[] args)
        {
            return m_FeatureSets.OfType<T>().FirstOrDefault();
        }
    }
}
