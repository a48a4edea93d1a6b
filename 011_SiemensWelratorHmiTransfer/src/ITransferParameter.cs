/*
 * Disposable transfer parameter with a name, a string value and a WinForms Control, plus a
 * validity flag and an event for validity changes.
 */
using System;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Transfer
{
    public interface ITransferParameter : IDisposable
    {
        string Name { get; }

        string Value { get; }

        Control Control { get; }

        /// <summary>
        /// string identifier
        /// e.g. "Port", "Address"
        /// </summary>
        string TransferParameterID { get; }

        bool IsTransferParameterValid { get; }

        event EventHandler IsTransferParameterValidChanged;
    }
}
