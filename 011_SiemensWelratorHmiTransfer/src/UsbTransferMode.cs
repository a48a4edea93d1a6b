namespace Siemens.Welrator.Hmi.Transfer
{
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Device;
  
    /// <summary>
    /// USB Transfer mode; send per USB.
    /// </summary>
    public class UsbTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UsbTransferMode"/> class.
        /// </summary>
        /// <param name="resourceManager">The resource manager.</param>
        public UsbTransferMode(ResourceManager resourceManager)
            : base(resourceManager)
        {
        }

        /// <summary>
        /// Access the localized string ID for the mode name.
        /// </summary>
        /// <value>
        /// The user visible name.
        /// </value>
        public override string UserVisibleName
        {
            get
            {
                return ResourceManager.GetString("TransferMode_USBModeId");
            }
        }

        /// <summary>
        /// Gets the Id of the transfer mode.
        /// </summary>
        /// <value>
        /// The mode id.
        /// </value>
        public override string ModeId
        {
            get
            {
                return "Usb";
            }
        }
    }
}
