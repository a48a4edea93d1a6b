namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// S7 Ethernet transfer mode; send over Ethernet S7 Routing. 
    /// </summary>
    public class S7EthernetTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="S7EthernetTransferMode"/> class.
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="resourceManager">Resource Manager</param>
        public S7EthernetTransferMode(IHmiDevice dev, ResourceManager resourceManager)
            : base(resourceManager)
        {
            // The null check happens before dev is passed to IPAddressHelper.
            if (dev == null)
            {
                throw new ArgumentNullException("dev");
            }

            String addr = IPAddressHelper.GetIPAdressFromDeviceAsString(dev);

            ITransferParameter p;
            // The address is chosen the same way as in EthernetTransferMode, with the same
            // fallback to the computer name or IP address.
            if (dev.UseDeviceAddress && !string.IsNullOrEmpty(addr))
            {
              p = new S7EthernetAdressParameter(addr, resourceManager);
            }
            else
            {
              p = new S7EthernetAdressParameter(dev.ComputerNameOrIP, resourceManager);
            } 

            p.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(p);
        }

        /// <summary>
        /// Access the localized string ID for the mode name.
        /// </summary>
        /// <value>
        /// The user visible name.
        /// </value>
        public override String UserVisibleName
        {
            get
            {
              return ResourceManager.GetString("TransferMode_PnIeModeId");
            }
        }

        /// <summary>
        /// Gets the Id of the transfer mode.
        /// </summary>
        /// <value>
        /// The mode id.
        /// </value>
        public override String ModeId
        {
            get
            {
                return "S7Ethernet";
            }
        }
    }
}
