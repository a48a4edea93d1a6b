/*
 * Declares a summary state with its compare state info, a method that recalculates it, and a
 * change event.
 */
using System;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface ISoftwareSummaryState
    {
        event EventHandler SummaryStateChanged;

        PropertyCompareStateInfo CompareStateInfo { get; }
        void CalculateCurrentSummaryState();
    }
}
