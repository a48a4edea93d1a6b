/*
 * Holds a transfer setting's value, the WinForms control that edits it, and a validity flag;
 * derived classes drive these through SetControlValidState and SetControlInvalidState, which
 * recolor a TextBox and show or hide a shared rollout tip. Changing the flag raises
 * IsTransferParameterValidChanged, but only when the value actually flips. ProSaveParameter either
 * wraps an existing connection or, from a node and target object, reads the device type, ProSave
 * name and image path. It then picks the transfer mode, transfer parameter and AlmParams markup by
 * switching on the node address family name. Log device names are escaped before they are placed
 * into XML attributes.
 */
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Logging;
using Siemens.Automation.CommonServices.Utilities.Validate;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Transfer.CommunicationAdapter;
using Siemens.Welrator.Hmi.Transfer.Resources;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Utah.Device;
using System;
using System.Resources;
using System.Windows.Forms;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Abstract class as base of all InitialTransferSettings and TransferParameter classes.
    /// </summary>
    public abstract class TransferParameter : ITransferParameter, IDisposable
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor; SetControlInvalidState uses it to look up the error text by
        /// resource key.
        /// </summary>
        private ResourceManager m_resourceManager;
        /// <summary>
        /// Created on first use by RolloutTipInfo; read it through that property rather than
        /// directly.
        /// </summary>
        private RolloutInfo m_rt;
        // Represents whether this ITransferParameter is disposed
        private bool m_isDisposed = false;
        /// <summary>
        /// Owned by this instance and disposed in Dispose(true), so a derived class must not
        /// dispose it again.
        /// </summary>
        private Control m_control;
        /// <summary>
        /// Starts false and should only change through the IsTransferParameterValid setter, so that
        /// the change event is raised.
        /// </summary>
        private bool m_isTransferParameterValid;

        #endregion

        #region Properties
        public abstract string Name { get; }

        public abstract string TransferParameterID { get; }

        /// <summary>
        /// Gets the ResourceManager object for common windows functions.
        /// </summary>
        protected ResourceManager ResourceManager
        {
            get
            {
                return m_resourceManager;
            }
        }

        /// <summary>
        /// Gets the RolloutInfo object for the TextBoxes that contain validated values.
        /// </summary>
        protected RolloutInfo RolloutTipInfo
        {
            get
            {
                // Lazy creation makes every later call reuse one RolloutInfo, so HideRollOutTip in
                // the valid path hides the same tip that the invalid path showed.
                if (m_rt == null)
                {
                    m_rt = new RolloutInfo();
                }
                return m_rt;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        protected object InternalValue { get; set; }

        /// <summary>
        /// Gets or sets the TransferParameter Control.
        /// </summary>
        public Control Control
        {
            get
            {
                return m_control;
            }
            protected set
            {
                m_control = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TransferParameter class with a certain value and ResourceManager.
        /// </summary>
        /// <param name="value">The transfer parameter value.</param>
        /// <param name="resourceManager">The resource manager of TransferParameter.</param>
        protected TransferParameter(object value, ResourceManager resourceManager)
        {
            InternalValue = value;
            m_resourceManager = resourceManager;
            m_isDisposed = false;
            m_isTransferParameterValid = false;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases all ressources used in instance and calls GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run at this point, so the garbage collector is told not to
            // finalize this object as well.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all ressources.
        /// </summary>
        /// <param name="disposing">Indicates whether Dispose was called explicitly or by the finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls do nothing after the first one.
            if (m_isDisposed)
            {
                return;
            }

            // The control is released only on an explicit Dispose call, not on the finalizer path.
            if (disposing)
            {
                if (m_control != null)
                {
                    m_control.Dispose();
                }
            }
            // Set even when disposing is false, so a later explicit Dispose will not touch the
            // control.
            m_isDisposed = true;
        }
        #endregion

        #region TransferParameterInterface implementations

        #region properties
        public virtual string Value
        {
            get
            {
                // InternalValue must be non-null when Value is read, because ToString is called on
                // it directly.
                return this.InternalValue.ToString();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the transfer parameter is valid.
        /// </summary>
        public bool IsTransferParameterValid
        {
            get
            {
                return m_isTransferParameterValid;
            }
            protected set
            {
                // The event fires only on a real change; two SetControlValidState calls in a row
                // raise it once, not twice.
                if (m_isTransferParameterValid != value)
                {
                    m_isTransferParameterValid = value;
                    if (IsTransferParameterValidChanged != null)
                    {
                        // Passes null as the event arguments, so handlers must use only the
                        // sender.
                        IsTransferParameterValidChanged(this, null);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Event if a transfer parameter has changed
        /// </summary>
        public event EventHandler IsTransferParameterValidChanged;

        #endregion

        /// <summary>
        /// Method to set the control colors and validation message.
        /// </summary>
        /// <param name="tb">
        /// The TextBox to set.
        /// </param>
        protected void SetControlValidState(TextBox tb)
        {
            if (tb == null)
            {
                throw new ArgumentNullException("tb");
            }
            // White replaces the error color that SetControlInvalidState sets.
            tb.BackColor = tb.Theme.Color.White;
            // The tip is hidden first and then detached from the TextBox, so it does not reappear
            // for this control.
            RolloutTipInfo.HideRollOutTip();
            RolloutTipInfo.UnsetRolloutTip(tb);
            IsTransferParameterValid = true;
            // Only text that passed validation is stored; after an invalid entry, InternalValue
            // keeps the last valid text or the constructor value.
            InternalValue = tb.Text;
        }

        /// <summary>
        /// Method to set the control to an invalid state, colors and validation message.
        /// </summary>
        /// <param name="tb">The textbox control to set to invalid state.</param>
        /// <param name="errorResourceString">Resource screen to show in the tip.</param>
        protected void SetControlInvalidState(TextBox tb, string errorResourceString)
        {
            if (tb == null)
            {
                throw new ArgumentNullException("tb");
            }
            tb.BackColor = tb.Theme.Color.Error;
            // errorResourceString is a resource key, not display text; a key that is missing gives
            // null text.
            RolloutTipInfo.ErrorText = ResourceManager.GetString(errorResourceString);
            RolloutTipInfo.ErrorState = Automation.Basics.DataBinding.ErrorState.Error;
            RolloutTipInfo.ShowRollOutTip(tb);
            // Set last, so handlers of the change event already see the error color and tip in
            // place.
            IsTransferParameterValid = false;
        }
    }

    /// <summary>
    /// Collects the device and connection strings for a ProSave transfer; all are derived in the
    /// node-based constructor and then stay read-only from outside.
    /// </summary>
    class ProSaveParameter
    {
        #region Autoproperties

        public string ProSaveName { get; private set; }

        public string TransferMode { get; private set; }

        public string TransferParameter { get; private set; }

        public string OsUpdateParameter { get; private set; }

        public string LogDevice { get; private set; }

        public string AlmParams { get; private set; }

        public string DeviceType { get; private set; }

        public string MACAddress { get; private set; }

        public IConnection Connection { get; set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Only Connection is set here; every other property stays null.
        /// </summary>
        internal ProSaveParameter(IConnection connection)
        {
            this.Connection = connection;
        }

        internal ProSaveParameter(INode node, ICoreObject target)
        {
            IHmiDevice hmiDevice = DownloadUtils.GetCurrentDevice(target);
            IDeviceTypeInfo typeInfo = hmiDevice.GetDeviceTypeInfo();
            this.DeviceType = typeInfo.InternalVersionAndName;

            DeviceMapping mapping = new DeviceMapping(hmiDevice);
            this.ProSaveName = mapping.ProSaveDeviceName;
            // Wraps the image path in literal double quotes, e.g. C:\img\a b.bin becomes "C:\img\a
            // b.bin".
            this.OsUpdateParameter = @"""" + mapping.ImageFilePath + @"""";

            IOamAddress nodeAddress = node.Address;
            // Null for non-S7 addresses; it is only dereferenced in the "S7Sps7" case.
            ISPS7Address s7Address = node.Address as ISPS7Address;
            IOamLocalBoard localBoard = node.Configuration.Board;

            // Only the Ethernet boot and S7 branches assign LogDevice; all other branches leave it
            // null.
            this.LogDevice = null;
            // The address family name selects the branch. If the address cannot be cast to the
            // matching interface, that branch leaves TransferMode, TransferParameter and AlmParams
            // null.
            switch (nodeAddress.FamilyName)
            {
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComAddress":
                    IHmiComAddress serialAddress = nodeAddress as IHmiComAddress;
                    if (serialAddress != null)
                    {
                        // Port name joins the board name and number, e.g. a board named COM with
                        // number 1 gives COM1.
                        this.TransferMode = localBoard.Name + localBoard.Number;
                        this.TransferParameter = DownloadUtils.MapBaudRate(serialAddress.AddressData);
                        // Produces markup such as <Serial Baudrate="X" Port="COM1"/>, where X is
                        // the mapped baud rate string.
                        this.AlmParams = string.Format(@"<Serial Baudrate=""{0}"" Port=""{1}""/>", this.TransferParameter, this.TransferMode);
                    }
                    break;
                // The PPI serial case fills the same three values in the same way as the plain
                // serial case.
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComAddress":
                    IHmiPpiComAddress ppiAddress = nodeAddress as IHmiPpiComAddress;
                    if (ppiAddress != null)
                    {
                        this.TransferMode = localBoard.Name + localBoard.Number;
                        this.TransferParameter = DownloadUtils.MapBaudRate(ppiAddress.AddressData);
                        this.AlmParams = string.Format(@"<Serial Baudrate=""{0}"" Port=""{1}""/>", this.TransferParameter, this.TransferMode);
                    }
                    break;
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress":
                    IHmiEthernetAddress ethAddress = nodeAddress as IHmiEthernetAddress;
                    if (ethAddress != null)
                    {
                        this.TransferMode = "ETHERNET";
                        this.TransferParameter = ethAddress.AddressData.ComputerNameOrIpAddress;
                        this.AlmParams = string.Format(@"<Ethernet IP_Address=""{0}""/>", this.TransferParameter);
                    }
                    break;
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootAddress":
                    // Takes the first board configuration of the Ethernet IP type as the log
                    // device; if none is found, LogDevice stays null.
                    IOamConfiguration config = node.Configuration.Board.Configurations.Find(
                        tmpCfg => tmpCfg.ConfigurationType == "OAM_Ethernet_InternetProtocol");
                    if (config != null)
                    {
                        this.LogDevice = config.Name;
                    }

                    IHmiEthernetBootAddress hmiBootAddress = nodeAddress as IHmiEthernetBootAddress;
                    if (hmiBootAddress != null)
                    {
                        this.TransferMode = "ETHERNET";
                        this.TransferParameter = hmiBootAddress.AddressData.ComputerNameOrIpAddress;
                        // AlmParams is empty rather than null here, and this is the only branch
                        // that sets MACAddress.
                        this.AlmParams = "";
                        this.MACAddress = hmiBootAddress.AddressData.MACAddress;
                    }
                    break;
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbAddress":
                    IHmiUsbAddress usbAddress = nodeAddress as IHmiUsbAddress;
                    if (usbAddress != null)
                    {
                        this.TransferMode = "USB";
                        // USB needs no address, so TransferParameter is empty rather than null.
                        this.TransferParameter = "";
                        this.AlmParams = string.Format(@"<USB/>");
                    }
                    break;
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbAddress":
                    IHmiPpiUsbAddress ppiUsbAddress = nodeAddress as IHmiPpiUsbAddress;
                    if (ppiUsbAddress != null)
                    {
                        // TransferParameter stays null in this branch.
                        this.TransferMode = "SERIAL_VIAUSB-PPICABLE_";
                        this.AlmParams = string.Format(@"<SERIAL_VIAUSB/>");
                    }
                    break;
                case "S7Sps7":
                    // The log device must be resolved before the address string, because
                    // GetS7AddressString takes it as input.
                    this.LogDevice = DownloadUtils.GetLogDeviceFromOAMConfiguration(node.Configuration);
                    this.TransferParameter = DownloadUtils.GetS7AddressString(s7Address.RemoteStationAddress, this.LogDevice);
                    // Protocol types not listed below leave TransferMode and AlmParams null, while
                    // TransferParameter is already set.
                    switch (s7Address.RemoteStationAddress.ProtocolType)
                    {
                        case OamProtocolType.PROTOCOL_RFC1006_MPI:
                        case OamProtocolType.PROTOCOL_MPI:
                            this.TransferMode = "MPI";
                            // Only the log device is escaped for XML; TransferParameter is
                            // inserted as returned.
                            this.AlmParams = string.Format(@"<MPI Address=""{0}"" LogDevice=""{1}""/>", this.TransferParameter, GetLogDeviceForXML(this.LogDevice));
                            break;
                        case OamProtocolType.PROTOCOL_RFC1006_NOTMPI:
                            this.TransferMode = "S7ETHERNET";
                            this.AlmParams = string.Format(@"<S7Ethernet IP_Address=""{0}"" LogDevice=""{1}""/>", this.TransferParameter, GetLogDeviceForXML(this.LogDevice));
                            break;
                        case OamProtocolType.PROTOCOL_USB:
                            this.TransferMode = "S7USB";
                            this.AlmParams = string.Format(@"<S7USB UsbDeviceID=""{0}"" LogDevice=""{1}""/>", this.TransferParameter, GetLogDeviceForXML(this.LogDevice));
                            break;
                    }
                    break;
                default:
                    // Any unknown address family aborts construction.
                    throw new ArgumentException(@"Could not process given node.", @"node");
            }
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Escapes a log device name for use inside an XML attribute value. Null or empty input is
        /// returned unchanged, and string.Format turns null into an empty string, giving
        /// LogDevice="".
        /// </summary>
        private string GetLogDeviceForXML(string logDevice)
        {
            if (String.IsNullOrEmpty(logDevice))
            {
                return logDevice;
            }
            // Ampersands must be escaped first; otherwise the "&" in the entities added by the
            // later replacements would be escaped again (e.g. a"b would become a&amp;quot;b
            // instead of a&quot;b).
            logDevice = logDevice.Replace("&", "&amp;");
            logDevice = logDevice.Replace("\"", "&quot;");
            logDevice = logDevice.Replace("'", "&apos;");
            logDevice = logDevice.Replace("<", "&lt;");
            logDevice = logDevice.Replace(">", "&gt;");
            // Worked example: X<1>&"Y" becomes X&lt;1&gt;&amp;&quot;Y&quot;.
            return logDevice;
        }
        #endregion
    }
}
