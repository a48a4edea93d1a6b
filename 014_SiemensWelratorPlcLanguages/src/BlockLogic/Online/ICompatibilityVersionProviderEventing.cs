/*
 * Declares only an event raised when the compatibility version changes.
 */
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface ICompatibilityVersionProviderEventing
    {
        event EventHandler OnCompatibilityVersionChanged;
    }
}
