namespace Siemens.Welrator.Hmi.Transfer
{
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Device;
  
    /// <summary>
    /// USB PPI Transfer mode; send per USB.
    /// </summary>
    public class UsbPpiTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UsbPpiTransferMode"/> class.
        /// </summary>
        /// <param name="resourceManager">The resource manager.</param>
        public UsbPpiTransferMode(ResourceManager resourceManager)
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
                return ResourceManager.GetString("TransferMode_USBPpiModeId");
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
                return "UsbPpi";
            }
        }
    }
}
