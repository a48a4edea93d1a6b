namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Transfer.Ftp;
    using Siemens.Welrator.Hmi.Transfer.TransferProxies;

    /// <summary>
    /// Defines the properties and operations for the selected download mode.
    /// </summary>
    public abstract class TransferMode : ITransferMode, IDisposable
    {
        /// <summary>
        /// Factory method which returns the requested mode.
        /// </summary>
        /// <param name="identifier">Identifier of the mode.</param>
        /// <param name="device">The selected HMI device</param>
        /// <param name="resourceManager">Resource manager to be used to retrieving resource strings.
        /// It is already initialized with the correct base name</param>
        /// <returns>Transfer mode</returns>
        public static ITransferMode Create(string identifier, IHmiDevice device, ResourceManager resourceManager)
        {
            // Matching is exact and case-sensitive. An unknown or null identifier falls to default
            // and yields null rather than throwing, so callers must check the result before use.
            switch (identifier)
            {
                case "Ethernet":
                    return new EthernetTransferMode(device, resourceManager);
                case "S7Ethernet":
                    return new S7EthernetTransferMode(device, resourceManager);
                case "MpiDp":
                    return new MpiDpTransferMode(device, resourceManager);
                case "Usb":
                    return new UsbTransferMode(resourceManager);
                case "S7Usb":
                    return new S7UsbTransferMode(resourceManager);
                case "Http":
                    return new HttpTransferMode(device, resourceManager);
                case "Serial":
                    return new SerialTransferMode(device, resourceManager);
                case "SerialPpi":
                    return new SerialPpiTransferMode(device, resourceManager);
                case "UsbPpi":
                    return new UsbPpiTransferMode(resourceManager);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets ture if all transer parameters for this transfer mode is valid
        /// </summary>
        public bool AreTransferParamsValid
        {
            get
            {
                // Starts at true, so a mode with no parameters counts as valid. The &= does not
                // short-circuit, so every parameter's IsTransferParameterValid is read. For
                // example, with three parameters where only the second is invalid, the result is
                // false and the third is still queried.
                bool areParametersValid = true;
                foreach (ITransferParameter transferParameter in this.m_parameter)
                {
                    areParametersValid &= transferParameter.IsTransferParameterValid;
                }

                return areParametersValid;
            }
        }

        #region ITransferMode Members

        /// <summary>
        /// The humanly readable text that describes this transfer mode.
        /// </summary>
        public abstract string UserVisibleName { get; }

        /// <summary>
        /// Identifier of the transfer mode.
        /// </summary>
        public abstract string ModeId { get; }

        /// <summary>
        /// Transfer parameters list of properties for the transfer mode.
        /// </summary>
        public List<ITransferParameter> TransferParameter
        {
            get
            {
                // Returns the live list, not a copy. Parameters a caller adds here are counted by
                // AreTransferParamsValid and disposed along with this mode.
                return this.m_parameter;
            }
        }
        #endregion

        /// <summary>
        /// Instance of the resource manager
        /// </summary>
        protected ResourceManager ResourceManager
        {
            get
            {
                return this.m_resourceManager;
            }
        }

        /// <summary>
        /// Event: notify for TransferParameterValid changed
        /// </summary>
        public event EventHandler TransferModeValidChanged;
        #region IDisposable Members

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        ///	Initializes a new instance of the TransferMode class
        /// </summary>
        /// <param name="resourceManager">Resource manager to be used to retrieving resource strings.
        /// It is already initialized with the correct base name</param>
        protected TransferMode(ResourceManager resourceManager)
        {
            this.m_resourceManager = resourceManager;
            // Created here so the validity getter and Dispose never iterate a null list.
            this.m_parameter = new List<ITransferParameter>();
            this.m_isDisposed = false;
        }

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing">True if class is in the process of getting disposed</param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls a no-op, so each parameter is disposed at most once.
            if (this.m_isDisposed)
            {
                return;
            }

            // Parameters are disposed only on the explicit Dispose path. When disposing is false,
            // the managed parameter objects are left untouched.
            if (disposing)
            {
                foreach (var parameter in this.TransferParameter)
                {
                    parameter.Dispose();
                }
            }

            this.m_isDisposed = true;
        }

        /// <summary>
        /// Provide the user visible text of the transfer mode
        /// </summary>
        /// <returns>the user visible text</returns>
        public override string ToString()
        {
            // Lets a mode be shown as a list item under its display name.
            return this.UserVisibleName;
        }

        /// <summary>
        /// Notifies UI/consumers that the validity of the transfer mode changed
        /// </summary>
        /// <param name="sender">instance of the TransferMode class that fired
        /// this event.</param>
        /// <param name="args">Event arguments.</param>
        protected void OnTransferParameterValidChanged(object sender, EventArgs args)
        {
            // Raising the event with no subscribers would throw a NullReferenceException.
            if (this.TransferModeValidChanged != null)
            {
                // The sender argument is ignored, and this mode is always reported as the sender.
                // The method matches the EventHandler signature, so it can be attached directly to
                // another object's event.
                this.TransferModeValidChanged(this, null);
            }
        }

        /// <summary>
        /// Transfer parameters list of properties for the transfer mode.
        /// </summary>
        private List<ITransferParameter> m_parameter;

        private ResourceManager m_resourceManager;
        private bool m_isDisposed;
    }
}
