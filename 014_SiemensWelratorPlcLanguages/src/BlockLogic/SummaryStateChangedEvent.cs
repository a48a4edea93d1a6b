/*
 * Declares a standard sender-and-EventArgs delegate for notifications that a summary state
 * changed.
 */
using System;
namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public delegate void SummaryStateChangedEvent(object sender, EventArgs e);


}
