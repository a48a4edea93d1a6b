/*
 * Declares a provider that builds the browsable node collection comparing two core objects under
 * named compare criteria, and exposes every equality criteria group keyed by name.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    public interface IDetailedViewConfigurationProvider
    {
        Automation.Basics.Browsing.BrowsableCollection CreateUINodes(ICoreObject left, ICoreObject right, IEnumerable<string> compareCriteria);

        Dictionary<string, Automation.CommonServices.Compare.Core.EqualityCriteriaGroup> AllAvailableFilters { get; }

    }
}
