/*
 * Exposes a single DetailedViewFactory through the detailed-view configuration provider interface.
 * It forwards node creation for a left/right pair and the filter dictionary to that factory.
 */
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;

internal sealed class DetailedViewConfigurationProviderDlc : AbstractDlc, IDetailedViewConfigurationProvider
{
    /// <summary>
    /// One factory per DLC instance, so every CreateUINodes call and AllAvailableFilters read share
    /// its state.
    /// </summary>
    private readonly DetailedViewFactory m_DetailedViewFactory = new();

    #region IDetailedViewConfigurationProvider

    Automation.Basics.Browsing.BrowsableCollection IDetailedViewConfigurationProvider.CreateUINodes(Automation.ObjectFrame.ICoreObject left, Automation.ObjectFrame.ICoreObject right, System.Collections.Generic.IEnumerable<System.String> compareCriteria)
        => m_DetailedViewFactory.Create(left, right, compareCriteria);
    Dictionary<string, Automation.CommonServices.Compare.Core.EqualityCriteriaGroup> IDetailedViewConfigurationProvider.AllAvailableFilters
        => m_DetailedViewFactory.Criteria;
    #endregion
}
