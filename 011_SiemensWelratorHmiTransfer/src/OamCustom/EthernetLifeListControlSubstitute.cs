/*
 * Provides the Ethernet address page that replaces the life list in the online dialog. The page
 * lets the user pick one of three targets: the configured device IP, another IP, or a computer
 * name. The constructor reads the device and any saved custom address, builds the controls, wires
 * the handlers, and then sets the initial radio state. Each radio or text change rebuilds m_data,
 * which CustomInputData hands to the base class. Node creation starts when InputFinished runs,
 * either from the try-connect button or from OnLoad for a simulated target.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Drawing;
using System.Resources;

using System.Threading.Tasks;

using Siemens.Welrator.Hmi.Device.DeviceManagers.Scan;
using Siemens.Welrator.Hmi.Transfer;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Utah.Device;

using Siemens.Automation.Basics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Theming;

using Siemens.Automation.Archiving;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Attributes;
using Siemens.Automation.ReleaseManagement;
using System.Threading;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// This Class contains the implements of Ethernet page
    /// </summary>
    internal class EthernetLifeListControlSubstitute : HmiLifeListSubstituteBase
    {
        /// <summary>
        /// Delegate for enable button
        /// </summary>
        private delegate void EnableButtonDelegate();

        /// <summary>
        /// Which of the three address sources is active; AddressStringChanged uses it to decide
        /// which input's text goes into m_data.
        /// </summary>
        private EthernetMode m_mode;
        /// <summary>
        /// Address configured on the device, used as the target when the configured-IP radio is
        /// chosen.
        /// </summary>
        private string m_deviceIP;
        /// <summary>
        /// Last known "other IP" text; it seeds the IP input and is refreshed from it on every edit
        /// in OtherIP mode.
        /// </summary>
        private string m_otherIP;
        /// <summary>
        /// Last known computer name; when it is non-empty and the device address is not taken from
        /// the IP suite, SetupControlStates starts in computer-name mode.
        /// </summary>
        private string m_compName;

        private Siemens.Automation.UI.Controls.GroupBox m_allBox;
        private Siemens.Automation.UI.Controls.RadioButton m_useConfIP;
        private Siemens.Automation.UI.Controls.RadioButton m_useOtherIP;
        private Siemens.Automation.UI.Controls.Label m_useOtherIPLabel;
        private HmiIpAddressInputControl m_useOtherIPInput;
        private Siemens.Automation.UI.Controls.RadioButton m_useCompName;
        private Siemens.Automation.UI.Controls.Label m_useCompNameLabel;
        private HmiTextBoxControl m_useCompNameInput;

        /// <summary>
        /// Address data returned through CustomInputData; each radio or text change replaces it
        /// with a new instance.
        /// </summary>
        private HmiEthernetAddressData m_data;

        /// <summary>
        /// Starts a connection attempt and is disabled for about 100 ms after each click.
        /// </summary>
        private Siemens.Automation.UI.Controls.Button m_tryConnectButton;

        // Button sizes
        const int s_ButtonHeight = 20;

        // The minimal size of button
        const int s_MinButtonWidth = 90;

        // The maximum width of button
        const int s_MaxButtonWidth = 162;

        // The padding size between the lift and right of Button and the Text
        const int s_LeftRightButtonTextPadding = 6;

        /// <summary>
        /// the constructor is called for both online and offline mode
        /// </summary>
        /// <param name="offlineTarget"></param>
        /// <param name="downloadUtils"></param>
        public EthernetLifeListControlSubstitute(ICoreObject offlineTarget, IHmiDownloadUtils downloadUtils)
        {
            // get the current device from downloadUtils
            IHmiDevice device = downloadUtils.GetHmiDevice(offlineTarget);

            // get IP address from device

            m_deviceIP = IPAddressHelper.GetIPAdressFromDeviceAsString(device);

            // represent the current IP and computer name
            if (IPAddress.TryParse(device.ComputerNameOrIP, out IPAddress address))
            {
                // The device value parses as an IP address, so it fills the IP input and
                // m_compName stays unset.
                m_otherIP = device.ComputerNameOrIP;
            }
            else
            {
                // Anything that is not a parseable IP, for example a host name, is treated as a
                // computer name.
                m_compName = device.ComputerNameOrIP;
            }

            // A saved custom address wins over the device value for the IP input, even when that
            // saved value is a name.
            IHmiEthernetAddress oldData = downloadUtils.GetCustomAddress(offlineTarget, device.Context.PeWorkingContext);
            if (null != oldData)
            {
                m_data = oldData.AddressData;
                m_otherIP = oldData.AddressData.ComputerNameOrIpAddress;
            }

            //Init controls and sets states of controls
            InitializeControls();
            // The controls must exist before they are added to the group box, so this runs after
            // InitializeControls.
            AddControlsToAllBoxControl();
            // Handlers are attached only after the inputs get their initial Text, so filling them
            // in does not run AddressStringChanged.
            SetupEventHandlers();
            // This runs after the handlers are attached, so setting Checked here fires
            // UseCheckedChanged and builds the initial m_data.
            SetupControlStates(device);
            // Runs last so a Unified Comfort device ends in other-IP mode with the configured-IP
            // radio disabled, whatever SetupControlStates chose.
            SetupConfigIPForUnifiedComfort(device);
        }

        /// <summary>
        /// overwrite the virtual method to get the custom data which should be transferred to BL
        /// </summary>
        protected override object CustomInputData
        {
            // The base class reads this when InputFinished starts node creation, so the value is
            // whatever the last radio or text change built.
            get
            {
                // return the input data
                return m_data;
            }
        }

        /// <summary>
        /// save the input after editing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // A simulated target needs no user action, so input is finished as soon as the page
            // loads.
            if (m_data.IsSimulated)
            {
                this.InputFinished();
            }
        }

        /// <summary>
        /// Validate the database
        /// </summary>
        /// <returns>If the data are valid</returns>
        protected override bool ValidateData()
        {
            // No address check is done here, so the base InputFinished goes ahead whenever a
            // dialog interaction service has been set.
            return true;
        }

        /// <summary>
        /// Checks if the given device has the unified comfort firmware and network interface x1.
        /// </summary>
        /// <param name="device">HMI device which should be checked</param>
        /// <returns>True if the given device is a unifed comfort device otherwise false</returns>
        private bool CheckUnifiedComfortDevice(IHmiDevice device)
        {
            // Used by SetupConfigIPForUnifiedComfort to force other-IP mode.
            return DownloadUtils.IsUnifiedComfort(device);
        }

        /// <summary>
        /// If the try connect button was clicked, the input will be finished. 
        /// After input is finished a backgroundworker will enable the try connect button after 100ms
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">EventArgs</param>
        private void TryConnectButtonOnClicked(object sender, EventArgs e)
        {
            // Disabling first prevents a second click while node creation runs.
            m_tryConnectButton.Enabled = false;

            // Runs on the UI thread; the base class validates and then clears and recreates the
            // dialog's nodes from CustomInputData.
            this.InputFinished();

            // The re-enable delay runs on a pool thread so the UI thread is not blocked during the
            // 100 ms.
            Task enableTryConnectButton = new Task(new Action(EnableTryConnectButtonThreadSafe));
            enableTryConnectButton.Start();
        }

        /// <summary>
        /// Enable the try connect button thread save
        /// </summary>
        private void EnableTryConnectButtonThreadSafe()
        {
            // Holds the button disabled for roughly 100 ms after the click.
            Thread.Sleep(100);

            try
            {
                // Invoke marshals back to the UI thread because the control may only be changed on
                // the thread that created it.
                this.Invoke(new EnableButtonDelegate(EnableTryConnectButton), null);
            }
            catch (ObjectDisposedException)
            {
                // happens after the dialog is finished => dialog is disposed
                m_tryConnectButton = null;
            }
        }

        /// <summary>
        /// Enable the try connect button
        /// </summary>
        private void EnableTryConnectButton()
        {
            m_tryConnectButton.Enabled = true;
        }

        // event handle for the radio box 
        private void UseCheckedChanged(object sender, EventArgs e)
        {
            // The simulation flag is read before m_data is replaced, so it can be carried over to
            // the new data.
            bool simulatedDevice = m_data.IsSimulated;

            // hide/show device name input block
            // show/hide string input block
            if (sender == m_useConfIP)
            {
                // Each branch acts only for the radio that became checked; the event of the radio
                // being unchecked passes every branch and leaves m_data as it was.
                if (m_useConfIP.Checked == true)
                {
                    m_useOtherIPInput.Enabled = false;
                    m_useCompNameInput.Enabled = false;
                    m_mode = EthernetMode.ConfiguredIP;
                    // A fresh instance is built rather than edited, so fields from the previous
                    // mode do not carry over.
                    m_data = new HmiEthernetAddressData();
                    m_data.ComputerNameOrIpAddress = m_deviceIP;
                    m_data.UseDeviceAddress = true;
                }
            }
            else if (sender == m_useOtherIP)
            {
                if (m_useOtherIP.Checked == true)
                {
                    m_useOtherIPInput.Enabled = true;
                    m_useCompNameInput.Enabled = false;
                    m_mode = EthernetMode.OtherIP;
                    // The current input text is taken, so switching back to other-IP mode keeps
                    // what the user typed earlier.
                    m_otherIP = m_useOtherIPInput.Text;
                    m_data = new HmiEthernetAddressData();
                    m_data.ComputerNameOrIpAddress = m_otherIP;
                    m_data.UseDeviceAddress = false;
                }
            }
            else if (sender == m_useCompName)
            {
                if (m_useCompName.Checked == true)
                {
                    m_useOtherIPInput.Enabled = false;
                    m_useCompNameInput.Enabled = true;
                    m_mode = EthernetMode.ComputerName;
                    m_compName = m_useCompNameInput.Text;
                    m_data = new HmiEthernetAddressData();
                    m_data.ComputerNameOrIpAddress = m_compName;
                    m_data.UseDeviceAddress = false;
                }
            }

            // This runs for every CheckedChanged event, including the one from the radio being
            // unchecked, whose m_data stays unchanged.
            SetSimulationFlagInAddressData(simulatedDevice);
        }

        private void SetSimulationFlagInAddressData(bool isSimulated)
        {
            // The flag is set only when the previous data was simulated; otherwise IsSimulated
            // keeps whatever the new HmiEthernetAddressData gives it.
            bool shouldBeSimulatedDevice = true;
            if (shouldBeSimulatedDevice && isSimulated)
            {
                // The local host name and its resolved addresses let an entry that points at this
                // machine count as local.
                string hostName = Dns.GetHostName();
                // Every address the host resolves to is compared, whatever the resolution order.
                IPAddress[] hostAddresses = Dns.GetHostAddresses(hostName);

                m_data.IsSimulated =
                    string.Equals(m_data.ComputerNameOrIpAddress, "127.0.0.1", StringComparison.InvariantCultureIgnoreCase) ||
                    string.Equals(m_data.ComputerNameOrIpAddress, "localhost", StringComparison.InvariantCultureIgnoreCase) ||
                    string.Equals(m_data.ComputerNameOrIpAddress, hostName, StringComparison.InvariantCultureIgnoreCase) ||
                    hostAddresses.Any(a => string.Equals(m_data.ComputerNameOrIpAddress, a.ToString(), StringComparison.InvariantCultureIgnoreCase));
            }
        }

        /// <summary>
        /// EventHandler for changing of TextBox_IpAddr and TextBox_DeviceName
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void AddressStringChanged(object sender, EventArgs e)
        {
            // Each edit builds new data with IsSimulated false, so typing into either input drops
            // simulation even if the page started simulated.
            m_data = new HmiEthernetAddressData();
            m_data.IsSimulated = false;
            // Only the mode-matching input is copied, so a text change in the inactive input
            // stores no address.
            switch (m_mode)
            {
                case EthernetMode.ComputerName:
                    //store the input data
                    m_compName = m_useCompNameInput.Text;
                    m_data.ComputerNameOrIpAddress = m_compName;
                    m_data.UseDeviceAddress = false;
                    break;
                case EthernetMode.OtherIP:
                    //store the input data
                    m_otherIP = m_useOtherIPInput.Text;
                    m_data.ComputerNameOrIpAddress = m_otherIP;
                    m_data.UseDeviceAddress = false;
                    break;
                // In configured-IP mode the new, empty instance replaces the previous m_data
                // without an address.
                case EthernetMode.ConfiguredIP:
                default:
                    break;
            }
        }

        #region Private Methods

        /// <summary>
        /// Gets the dialog's button fixed width calculated using its text.
        /// </summary>
        /// <param name="dialogFrameButtonText">Button text.</param>
        /// <returns>Fixed button width depending on button text size.</returns>
        private int GetDialogFrameButtonWidth(string dialogFrameButtonText)
        {
            // Example with a 6 px pad: text 50 px gives 56, kept at 90; text 120 px gives 126,
            // used as is; text 200 px gives 206, capped at 162. A width of exactly 90 stays 90.
            var buttonWidth = s_MinButtonWidth;
            if (!string.IsNullOrEmpty(dialogFrameButtonText))
            {
                // Measured with the control's font, so the width follows the UI font.
                var textSize = TextRenderer.MeasureText(dialogFrameButtonText, this.Font);

                // Adds left and right padding on text size.
                textSize.Width += s_LeftRightButtonTextPadding;

                // The maximum is checked first, so any text wider than 162 px after padding is
                // clipped to 162.
                if (textSize.Width > s_MaxButtonWidth)
                {
                    buttonWidth = s_MaxButtonWidth;
                }
                else if (textSize.Width > s_MinButtonWidth)
                {
                    buttonWidth = textSize.Width;
                }
            }

            return buttonWidth;
        }

        private void InitializeControls()
        {
            // Resource strings are looked up through the DownloadService type's resources.
            ResourceManager resourcMgr = new ResourceManager(typeof(DownloadService));
            InitializeAllBox(resourcMgr);
            m_useConfIP = new Siemens.Automation.UI.Controls.RadioButton();
            string radioButtonConfigText = resourcMgr.GetString("Transfer_CustomUseConfiguredIP_Text");
            // Layout is sequential: each control is placed 6 px below the Bottom of the one
            // before, so the creation order fixes the vertical order.
            Point locationFirstRadioButton = m_allBox.EffectiveClientRectangle.Location;
            int widthFirstRadioButton = base.ClientRectangle.Width - m_useConfIP.Left - 6;
            InitRadioButton(m_useConfIP, radioButtonConfigText, locationFirstRadioButton, widthFirstRadioButton, "RadioButton_ConfiguredIP");
            m_useOtherIP = new Siemens.Automation.UI.Controls.RadioButton();
            radioButtonConfigText = resourcMgr.GetString("Transfer_CustomUseOtherIP_Text");
            // Placed under the first radio, which must already have its location set.
            locationFirstRadioButton = new Point(m_useConfIP.Left, m_useConfIP.Bottom + 6);
            widthFirstRadioButton = base.ClientRectangle.Width - m_useOtherIP.Left - 6;
            InitRadioButton(m_useOtherIP, radioButtonConfigText, locationFirstRadioButton, widthFirstRadioButton, "RadioButton_OtherIP");
            m_useOtherIPLabel = new Siemens.Automation.UI.Controls.Label();
            radioButtonConfigText = resourcMgr.GetString("Transfer_CustomIpPAddress_Text");

            // The other-IP label sits under its radio; InitializeInputControls later puts the IP
            // input to the label's right.
            InitLabel(m_useOtherIPLabel, radioButtonConfigText, new Point(m_useOtherIP.Left, m_useOtherIP.Bottom + 6), "Label_OtherIP");
            m_useCompName = new Siemens.Automation.UI.Controls.RadioButton();
            radioButtonConfigText = resourcMgr.GetString("Transfer_CustomUseDeviceName_Text");

            // Placed under the other-IP label, not its radio, so that row holds the label and the
            // IP input.
            locationFirstRadioButton = new Point(m_useOtherIPLabel.Left, m_useOtherIPLabel.Bottom + 6);
            widthFirstRadioButton = base.ClientRectangle.Width - m_useCompName.Left - 6;
            InitRadioButton(m_useCompName, radioButtonConfigText, locationFirstRadioButton, widthFirstRadioButton, "RadioButton_DeviceName");
            m_useCompNameLabel = new Siemens.Automation.UI.Controls.Label();
            radioButtonConfigText = resourcMgr.GetString("Transfer_CustomDeviceName_Text");

            locationFirstRadioButton = new Point(m_useCompName.Left, m_useCompName.Bottom + 6);
            InitLabel(m_useCompNameLabel, radioButtonConfigText, locationFirstRadioButton, "Label_DeviceName");
            // Needs both labels positioned, because the inputs are placed from their Right edges.
            InitializeInputControls();
            // Needs m_allBox, because the button is aligned to the group box's effective client
            // area.
            InitializeTryConnectButton(resourcMgr);
        }

        private void InitializeAllBox(ResourceManager resourcMgr)
        {
            m_allBox = new Siemens.Automation.UI.Controls.GroupBox();
            m_allBox.Text = resourcMgr.GetString("Transfer_CustomEthernetGroupBox_Text");
            // Starts 20 px down and is 40 px shorter than the client area, leaving room above and
            // below.
            m_allBox.Location = new Point(0, 20);
            // For example, a 400×300 client area gives a 400×260 box at y 20, ending at y 280.
            m_allBox.Size = base.ClientSize - new System.Drawing.Size(0, 40);   //consider the button zone into account
            m_allBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_allBox.AccessibleName = "GroupBox";
            base.Controls.Add(m_allBox);
        }

        private void InitRadioButton(Siemens.Automation.UI.Controls.RadioButton button, string text, Point location, int width, string accessName)
        {
            button.Text = text;
            button.Location = location;
            button.Width = width;
            // Anchoring left and right makes the radio widen with the group box.
            button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            button.AccessibleName = accessName;
        }
        private void InitLabel(Siemens.Automation.UI.Controls.Label label, string text, Point location, string accessibleName)
        {
            label.Text = text;
            // Right-aligned text keeps the label next to the input placed at its Right edge.
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = location;
            label.AccessibleName = accessibleName;
        }

        private void InitializeInputControls()
        {
            m_useOtherIPInput = new HmiIpAddressInputControl();
            m_useOtherIPInput.Text = m_otherIP; ;
            // Row height comes from the radio above, and x comes from the label plus a 6 px gap.
            m_useOtherIPInput.Location = new Point(m_useOtherIPLabel.Right + 6, m_useOtherIP.Bottom + 6);
            m_useOtherIPInput.AccessibleName = "IPAddress_OtherIP";

            m_useCompNameInput = new HmiTextBoxControl();
            m_useCompNameInput.Text = m_compName;
            // Aligned like the IP input, under the computer-name radio and to the right of its
            // label.
            m_useCompNameInput.Location = new Point(m_useCompNameLabel.Right + 6, m_useCompName.Bottom + 6);
            m_useCompNameInput.TextAlign = HorizontalAlignment.Left;
            m_useCompNameInput.AccessibleName = "TextBox_DeviceName";
        }

        private void InitializeTryConnectButton(ResourceManager resourcMgr)
        {
            m_tryConnectButton = new Siemens.Automation.UI.Controls.Button();
            m_tryConnectButton.Text = resourcMgr.GetString("Transfer_TryConnectButton_Text");

            // Width comes from GetDialogFrameButtonWidth and stays between 90 and 162 px; the
            // height is fixed at 20.
            m_tryConnectButton.Size = new Size(GetDialogFrameButtonWidth(m_tryConnectButton.Text), s_ButtonHeight);

            // Bottom-right corner of the box's effective client area, and the bottom-right anchor
            // keeps it there on resize.
            m_tryConnectButton.Location = new Point(m_allBox.EffectiveClientRectangle.Right - m_tryConnectButton.Width,
                                                    m_allBox.EffectiveClientRectangle.Bottom - m_tryConnectButton.Height);

            m_tryConnectButton.AccessibleName = "Button_TryConnect";
            m_tryConnectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        }

        private void AddControlsToAllBoxControl()
        {
            // Every control, the button included, becomes a child of the group box, so their
            // locations are relative to it.
            m_allBox.Controls.Add(m_useConfIP);
            m_allBox.Controls.Add(m_useOtherIP);
            m_allBox.Controls.Add(m_useOtherIPLabel);
            m_allBox.Controls.Add(m_useOtherIPInput);
            m_allBox.Controls.Add(m_useCompName);
            m_allBox.Controls.Add(m_useCompNameLabel);
            m_allBox.Controls.Add(m_useCompNameInput);
            m_allBox.Controls.Add(m_tryConnectButton);
        }
        
        private void SetupEventHandlers()
        {
            // setup event handlers
            m_useOtherIP.CheckedChanged += new EventHandler(UseCheckedChanged);
            // Both inputs share AddressStringChanged, which uses m_mode rather than the sender to
            // pick the text.
            m_useOtherIPInput.TextChanged += new EventHandler(AddressStringChanged);
            m_useCompName.CheckedChanged += new EventHandler(UseCheckedChanged);
            m_useCompNameInput.TextChanged += new EventHandler(AddressStringChanged);

            m_tryConnectButton.Click += new EventHandler(TryConnectButtonOnClicked);
        }

        private void SetupControlStates(IHmiDevice device)
        {
            #region Disable widgets

            // Whether the device address comes from the IP suite decides the start mode. Only then
            // is the configured-IP radio wired and checked; otherwise it is disabled and never
            // gets the handler.
            if (IPAddressHelper.GetDeviceAddressViaIpSuite(device))
            {
                // Attached before Checked is set, so the change builds the configured-IP m_data.
                m_useConfIP.CheckedChanged += new EventHandler(UseCheckedChanged);
                m_useConfIP.Checked = true;
                m_useOtherIP.Checked = false;
                m_useOtherIPInput.Enabled = false;
            }
            else
            {
                // With no computer name, either because the device value was an IP or because none
                // was given, the page starts in other-IP mode.
                if (string.IsNullOrEmpty(m_compName))
                {
                    m_useConfIP.Enabled = false;
                    m_useOtherIP.Checked = true;
                    m_useOtherIPInput.Enabled = true;
                }
                else
                {
                    // A known computer name selects name mode; the configured-IP option is
                    // unavailable in both of these cases.
                    m_useConfIP.Enabled = false;
                    m_useCompName.Checked = true;
                    m_useCompNameInput.Enabled = true;
                }
            }

            #endregion
        }
        
        private void SetupConfigIPForUnifiedComfort(IHmiDevice device)
        {
            // Overrides the state chosen by SetupControlStates: the configured-IP radio is
            // disabled and other-IP mode is checked.
            if (CheckUnifiedComfortDevice(device))
            {
                m_useConfIP.Enabled = false;
                m_useOtherIP.Checked = true;
                m_useOtherIPInput.Enabled = true;
            }
        }

        #endregion
    }

}
