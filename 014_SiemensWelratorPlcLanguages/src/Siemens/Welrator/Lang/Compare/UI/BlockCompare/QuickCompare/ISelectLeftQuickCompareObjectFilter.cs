/*
 * Computes an enabled state for quick-compare left selection from a list of command objects.
 */
using System.Collections;

namespace Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare
{
    internal interface ISelectLeftQuickCompareObjectFilter
    {
        bool ComputeEnabledState(IList cmdObjects);
    }
}
