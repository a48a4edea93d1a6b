/*
 * Declares a source of compare state explanations that also raises an event when the compatibility
 * version changes.
 */
using Siemens.Welrator.PlcLanguages.Online;
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface ICompareStateExplanationProvider
    {
        CompareStateExplanation GetStateExplanation();

        event EventHandler OnCompatibilityVersionChanged;
    }
}
