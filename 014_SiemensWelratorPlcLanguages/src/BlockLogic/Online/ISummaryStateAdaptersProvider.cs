/*
 * Declares a source of child property adapters with an event raised when the child collection
 * changes.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface ISummaryStateAdaptersProvider
    {
        IEnumerable<IPropertyAdapter> GetChildPropertyAdapters();

        event EventHandler ChildCollectionChanged;
    }
}
