/*
 * Exposes property adapters through a string-keyed, read-only indexer.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    internal interface IPropertyAdapterAccess
    {
        IPropertyAdapter this[string index] { get; }
    }
}
