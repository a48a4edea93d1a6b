/*
 * Extension helpers on IPropertyComparisonResults. IndexAccess exposes the results through
 * ICompareArtifactIndexAccess by wrapping them in a small struct.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Extensions;

internal static class IPropertyComparisonResultsExtensions
{
    public static bool TryGet(this IPropertyComparisonResults comparisonResults, ComparedProperty compareProperty,
                              out bool isEqual)
    {
        return comparisonResults.TryGet(compareProperty, out isEqual);
    }

    public static bool Remove(this IPropertyComparisonResults comparisonResults, ComparedProperty comparedProperty)
    {
        return comparisonResults.Remove(comparedProperty);
    }

    public static bool Contains(this IPropertyComparisonResults comparisonResults, ComparedProperty comparedProperty)
    {
        return comparisonResults.Contains(comparedProperty);
    }

    /// <summary>
    /// Each call returns a fresh wrapper; all wrappers read and write the same underlying results
    /// object.
    /// </summary>
    public static ICompareArtifactIndexAccess IndexAccess(this IPropertyComparisonResults comparisonResults)
    {
        return new CompareArtifactIndexAccessImpl(comparisonResults);
    }

    /// <summary>
    /// Holds only a reference, so copies of the struct still operate on the same results.
    /// </summary>
    private struct CompareArtifactIndexAccessImpl : ICompareArtifactIndexAccess
    {
        private readonly IPropertyComparisonResults m_ComparisonResults;

        internal CompareArtifactIndexAccessImpl(IPropertyComparisonResults comparisonResults)
        {
            m_ComparisonResults = comparisonResults;
        }

        /// <summary>
        /// Reads and writes go straight to the wrapped results' indexer, with no caching.
        /// </summary>
        public bool this[ComparedProperty comparedProperty]
        {
            get => m_ComparisonResults[comparedProperty];
            set => m_ComparisonResults[comparedProperty] = value;
        }
    }
}
