namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// Ethernet transfer mode; send over Ethernet  
    /// </summary>
    public class EthernetTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EthernetTransferMode"/> class.
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="resourceManager">The resource manager.</param>
        public EthernetTransferMode(IHmiDevice dev, ResourceManager resourceManager)
            : base(resourceManager)
        {
            SetEthernetAddressTransferParameter(dev, resourceManager);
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
                return ResourceManager.GetString("TransferMode_EthernetModeId");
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
                return "Ethernet";
            }
        }

        /// <summary>
        /// Setup the Ethernet address target parameter
        /// </summary>
        /// <param name="dev">device config</param>
        /// <param name="resourceManager">The resource manager.</param>
        private void SetEthernetAddressTransferParameter(IHmiDevice dev, ResourceManager resourceManager)
        {
            String addr = IPAddressHelper.GetIPAdressFromDeviceAsString(dev);
      
            ITransferParameter p;
            // The device's own IP address is used only when the device is set to use it and it
            // resolves to a non-empty string. Otherwise the computer name or IP address is used.
            if (dev.UseDeviceAddress && !string.IsNullOrEmpty(addr))
            {
               p = new EthernetAdressParameter(addr, resourceManager);
            }
            else
            {
               p = new EthernetAdressParameter(dev.ComputerNameOrIP, resourceManager);
            }           
      
            // Parameter validity changes are forwarded through the base class, which in turn
            // raises TransferModeValidChanged for the panel.
            p.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(p);
        }
    }
}
