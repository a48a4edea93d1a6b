/*
 * Disposable transfer mode with a parameter list, a display name and a string id, plus a validity
 * flag and an event raised for validity changes.
 */
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer
{
    public interface ITransferMode : IDisposable
    {
        List<ITransferParameter> TransferParameter { get; }

        string UserVisibleName { get; }

        /// <summary>
        /// string identifier
        /// e.g. "Usb", "Ethernet"
        /// </summary>
        string ModeId { get; }

        bool AreTransferParamsValid { get; }

        event EventHandler TransferModeValidChanged;
    }
}
