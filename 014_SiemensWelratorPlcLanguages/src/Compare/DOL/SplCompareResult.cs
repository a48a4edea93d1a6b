/*
 * Exposes an IIECPLCompareResult through the ISplCompareResult interface, passing its details
 * texts, results and scenario straight through from the wrapped object on every read.
 */
using System;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;

namespace Siemens.Welrator.PlcLanguages.Compare.DOL
{
    internal class SplCompareResult : ISplCompareResult
    {
        private readonly IIECPLCompareResult m_CompareResult;
        public SplCompareResult(IIECPLCompareResult compareResult)
        {
            // Rejecting null at construction means the pass-through getters never need their own
            // null checks.
            m_CompareResult = compareResult ?? throw new ArgumentNullException(nameof(compareResult));
        }
        public IDetailsTexts DetailsTexts => m_CompareResult.DetailsTexts;
        public IPropertyComparisonResults Results => m_CompareResult.Results;
        public CompareScenarios Scenario => m_CompareResult.Scenario;
    }
}
