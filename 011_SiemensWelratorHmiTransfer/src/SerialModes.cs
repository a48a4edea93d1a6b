namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// Serial Transfer mode 
    /// </summary>
    internal class SerialTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SerialTransferMode"/> class.
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="resourceManager">Resource Manager</param>
        internal SerialTransferMode(IHmiDevice dev, ResourceManager resourceManager)
            : base(resourceManager)
        {
            // The serial mode has two rows: the port, then the baud rate. The order of the Add
            // calls is the top-to-bottom order of the rows in the panel.
            ITransferParameter p = new SerialPortParameter(dev.SerialPort, resourceManager);
            p.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(p);

            // The baud-rate parameter receives the whole device rather than a single value.
            ITransferParameter b = new BaudRateParameter(dev, resourceManager);
            b.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(b);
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
                return ResourceManager.GetString("TransferMode_SerialModeId");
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
                return "Serial";
            }
        }
    }

    /// <summary>
    /// Serial PPI Transfer mode 
    /// </summary>
    public class SerialPpiTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPpiTransferMode"/> class.
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="resourceManager">Resource Manager</param>
        internal SerialPpiTransferMode(IHmiDevice dev, ResourceManager resourceManager)
            : base(resourceManager)
        {
            // This mode uses the same two parameters, in the same order, as SerialTransferMode.
            ITransferParameter p = new SerialPortParameter(dev.SerialPort, resourceManager);
            p.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(p);

            ITransferParameter b = new BaudRateParameter(dev, resourceManager);
            b.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(b);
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
                return ResourceManager.GetString("TransferMode_SerialPpiModeId");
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
                return "SerialPpi";
            }
        }
    }
}
