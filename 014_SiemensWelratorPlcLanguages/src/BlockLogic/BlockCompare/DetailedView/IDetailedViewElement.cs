/*
 * Describes one detailed-view element: a read-only Id, a settable localized Name, and settable
 * Filter and Options values.
 */
using Siemens.Automation.Basics;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    internal interface IDetailedViewElement
    {
        string Id { get; }

        MultiLanguageString Name { get; set; }

        Filter Filter { get; set; }

        Options Options { get; set; }
    }
}
