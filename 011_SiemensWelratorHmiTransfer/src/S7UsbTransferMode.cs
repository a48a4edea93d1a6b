namespace Siemens.Welrator.Hmi.Transfer
{
    using System.Resources;
  
    /// <summary>
    /// S7 USB Transfer mode; send per USB to another automation device over MPI.
    /// </summary>
    public class S7UsbTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="S7UsbTransferMode"/> class.
        /// </summary>
        /// <param name="resourceManager">The resource manager.</param>
        public S7UsbTransferMode(ResourceManager resourceManager)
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
                return ResourceManager.GetString("TransferMode_S7USBModeId");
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
                return "S7Usb";
            }
        }
    }
}
