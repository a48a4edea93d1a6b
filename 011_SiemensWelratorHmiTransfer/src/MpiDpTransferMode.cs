namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// MPI/DP Transfermode
    /// </summary>
    public class MpiDpTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MpiDpTransferMode"/> class.
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="resourceManager">Resource Manager</param>
        public MpiDpTransferMode(IHmiDevice dev, ResourceManager resourceManager)
            : base(resourceManager)
        {
            if (dev == null)
            {
                throw new ArgumentNullException("dev");
            }

            // MPI/DP uses a single parameter: the station address taken from the device's MPI
            // address.
            ITransferParameter p = new StationAdressParameter(dev.MPIAddress, resourceManager);
            p.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(p);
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
                return ResourceManager.GetString("TransferMode_MpiDpModeId");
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
                return "MpiDp";
            }
        }
    }
}
