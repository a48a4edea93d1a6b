namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Resources;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// HTTP transfer mode; send over ethernet HTTP R-DOWNLOAD.
    /// </summary>
    public class HttpTransferMode : TransferMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HttpTransferMode"/> class.
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="resourceManager">The resource manager.</param>
        public HttpTransferMode(IHmiDevice dev, ResourceManager resourceManager)
            : base(resourceManager)
        {
            if (dev == null)
            {
                throw new ArgumentNullException("dev");
            }

            // The rows are address, user name and SSL flag, in the order added. That fills all
            // three rows the panel provides.
            ITransferParameter p = new HttpAddressParameter(dev.HttpAddress, resourceManager);
            p.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(p);

            ITransferParameter pUser = new HttpUserNameParameter(dev.HttpUserName, resourceManager);
            pUser.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(pUser);

            ITransferParameter pUseSSL = new HttpUseSSLParameter(dev.HttpUseSSL, resourceManager);
            pUseSSL.IsTransferParameterValidChanged += new EventHandler(OnTransferParameterValidChanged);
            TransferParameter.Add(pUseSSL);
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
                return ResourceManager.GetString("TransferMode_HttpModeId");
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
                return "Http";
            }
        }
    }
}
