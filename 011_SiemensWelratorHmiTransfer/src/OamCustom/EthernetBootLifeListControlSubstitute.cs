/*
 * Builds a panel for choosing the Ethernet boot address: either the IP configured on the device or
 * an IP or computer name typed by the user, plus a MAC address. The constructor reads the device's
 * IP and connection address, lays out the group box and its inputs, and then checks one radio
 * button depending on whether the device gets its address through the IP suite. UseCheckedChanged
 * and AddressStringChanged share m_mode, m_otherIP and m_mac, and each rebuilds m_data, which
 * CustomInputData hands out. Only radio button changes call InputFinished; text edits just rebuild
 * m_data.
 */
using System;
using System.Windows.Forms;

using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device;
using System.Resources;

using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using RadioButton = Siemens.Automation.UI.Controls.RadioButton;


namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Derived from HmiLifeListSubstituteBase which holds all the
    /// behaviour to enter the ethernet bootaddress for present/absence of dialogs, etc.
    /// </summary>
    internal class EthernetBootLifeListControlSubstitute : HmiLifeListSubstituteBase
    {
        /// <summary>
        /// Stays at the enum's default value until UseCheckedChanged sets it, so
        /// AddressStringChanged picks its IP source from that default until a radio button has been
        /// checked.
        /// </summary>
        private EthernetMode m_mode;
        private string m_deviceIP;
        private string m_otherIP;

        GroupBox m_allBox;
        RadioButton m_useConfIP;
        RadioButton m_useOtherIP;
        Label m_useOtherIPLabel;
        HmiIpAddressInputControl m_useOtherIPInput;
        // The headerlabel and MAC-Input
        Label m_macNameLabelHeader;
        Label m_macNameLabel;
        HmiMacAddressInputControl m_macNameInput;

        /// <summary>
        /// Starts as the placeholder set in the constructor and is overwritten with the MAC input's
        /// text whenever a handler runs.
        /// </summary>
        private string m_mac;


        /// <summary>
        /// The data that is picked up by the OAG.
        /// </summary>
        private HmiEthernetBootAddressData m_data;

        /// <summary>
        /// Constructor with OLT and downloadUtils.
        /// </summary>
        /// <param name="offlineTarget">the OLT.</param>
        /// <param name="downloadUtils">the DownloadUtils.</param>
        public EthernetBootLifeListControlSubstitute(ICoreObject offlineTarget, IHmiDownloadUtils downloadUtils)
        {
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(DownloadService));
            IHmiDevice conn = downloadUtils.GetHmiDevice(offlineTarget);

            // The configured device address, used as the target whenever the configured-IP option
            // is chosen.
            m_deviceIP = IPAddressHelper.GetIPAdressFromDeviceAsString(conn);
            // Seeds the free-entry IP box with the connection's current computer name or IP.
            m_otherIP = conn.ComputerNameOrIP;
            m_mac = "00-00-00-00-00-00";

            this.m_allBox = new GroupBox();
            this.m_allBox.Text = resourceManager.GetString("Transfer_CustomEthernetBootGroupBox_Text");

            this.m_allBox.Location = new System.Drawing.Point(0, 20);
            // The height shrinks by 40 so the box, placed at y 20, leaves 20 pixels free above and
            // below; for example, a client area 200 high gives a box from y 20 to y 180.
            this.m_allBox.Size = this.ClientSize - new System.Drawing.Size(0, 20 * 2);
            this.m_allBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.m_allBox.AccessibleName = "GroupBox";

            this.Controls.Add(this.m_allBox);

            this.m_useConfIP = new RadioButton();
            this.m_useConfIP.Text = resourceManager.GetString("Transfer_CustomUseConfiguredIP_Text");
            this.m_useConfIP.Location = this.m_allBox.EffectiveClientRectangle.Location;
            // Stretches the button to the client width minus its left offset and a 6-pixel right
            // margin; Anchor Right keeps that margin on resize.
            this.m_useConfIP.Width = this.ClientRectangle.Width - this.m_useConfIP.Left - 6;
            this.m_useConfIP.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_useConfIP.AccessibleName = "RadioButton_ConfiguredIP";

            this.m_useOtherIP = new RadioButton();
            this.m_useOtherIP.Text = resourceManager.GetString("Transfer_CustomUseOtherIP_Text");
            this.m_useOtherIP.Location = new System.Drawing.Point(this.m_useConfIP.Left, this.m_useConfIP.Bottom + 6);
            this.m_useOtherIP.Width = this.ClientRectangle.Width - this.m_useOtherIP.Left - 6;
            this.m_useOtherIP.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_useOtherIP.AccessibleName = "RadioButton_OtherIP";

            this.m_useOtherIPLabel = new Label();
            this.m_useOtherIPLabel.Text = resourceManager.GetString("Transfer_CustomIpPAddress_Text");
            this.m_useOtherIPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_useOtherIPLabel.Location = new System.Drawing.Point(this.m_useOtherIP.Left, this.m_useOtherIP.Bottom + 6);
            this.m_useOtherIPLabel.AccessibleName = "Label_OtherIP";

            this.m_useOtherIPInput = new HmiIpAddressInputControl();
            this.m_useOtherIPInput.Text = m_otherIP;
            // The input sits 6 pixels right of its label and at the same y as the label, so the
            // two line up on one row.
            this.m_useOtherIPInput.Location = new System.Drawing.Point(this.m_useOtherIPLabel.Right + 6, this.m_useOtherIP.Bottom + 6);
            this.m_useOtherIPInput.AccessibleName = "IPAddress_OtherIP";

            // Header Label
            this.m_macNameLabelHeader = new Label();
            this.m_macNameLabelHeader.Text = resourceManager.GetString("Transfer_MACAddressHeaderName_Text");
            this.m_macNameLabelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_macNameLabelHeader.Font = this.m_allBox.Font;
            this.m_macNameLabelHeader.Location = new System.Drawing.Point(this.m_useOtherIP.Left, this.m_useOtherIPLabel.Bottom + 6);
            this.m_macNameLabelHeader.AccessibleName = "HeaderLabel_DeviceName";

            // The MAC-Label and -Input
            this.m_macNameLabel = new Label();
            this.m_macNameLabel.Text = resourceManager.GetString("Transfer_MACAddressName_Text");
            this.m_macNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_macNameLabel.Location = new System.Drawing.Point(this.m_useOtherIPLabel.Left, this.m_macNameLabelHeader.Bottom + 6);
            this.m_macNameLabel.AccessibleName = "Label_DeviceName";

            this.m_macNameInput = new HmiMacAddressInputControl();
            this.m_macNameInput.Type = MacVersion.MAC;
            this.m_macNameInput.Text = m_mac;
            this.m_macNameInput.Location = new System.Drawing.Point(this.m_macNameLabel.Right + 6, this.m_macNameLabelHeader.Bottom + 6);
            this.m_macNameInput.AccessibleName = "IPAddress_MACAddress";


            this.m_allBox.Controls.Add(this.m_useConfIP);
            this.m_allBox.Controls.Add(this.m_useOtherIP);
            this.m_allBox.Controls.Add(this.m_useOtherIPLabel);
            this.m_allBox.Controls.Add(this.m_useOtherIPInput);
            this.m_allBox.Controls.Add(this.m_macNameLabelHeader);
            this.m_allBox.Controls.Add(this.m_macNameLabel);
            this.m_allBox.Controls.Add(this.m_macNameInput);

            // The handlers are attached after the inputs' Text was set, so those initial
            // assignments do not trigger AddressStringChanged while m_mode is still at its
            // default.
            this.m_useOtherIP.CheckedChanged += this.UseCheckedChanged;
            this.m_useOtherIPInput.TextChanged += this.AddressStringChanged;
            this.m_macNameInput.TextChanged += this.AddressStringChanged;

            // Setting Checked below happens after the subscriptions, so the resulting
            // CheckedChanged builds the first m_data and sets m_mode.
            if (IPAddressHelper.GetDeviceAddressViaIpSuite(conn))
            {
                // The configured-IP button gets its handler only in this branch; in the other
                // branch it is disabled and can never produce configured-IP data.
                this.m_useConfIP.CheckedChanged += this.UseCheckedChanged;
                this.m_useConfIP.Checked = true;
                // Already false for a new button, so this line does not raise an event; only the
                // configured-IP handler runs here.
                this.m_useOtherIP.Checked = false;
                this.m_useOtherIPInput.Enabled = false;
            }
            else
            {
                this.m_useConfIP.Enabled = false;
                // Checking this button runs UseCheckedChanged in OtherIP mode, which reads the IP
                // and MAC text set above.
                this.m_useOtherIP.Checked = true;
                this.m_useOtherIPInput.Enabled = true;
            }

            // The MAC input stays editable in both modes, since both modes put a MAC address into
            // m_data.
            this.m_macNameInput.Enabled = true;

            // Validation of input
            m_useOtherIPInput.Leave += this.OnChildControlContentFinished;
            m_useOtherIPInput.EnterPressed += this.OnChildControlContentFinished;


            m_macNameInput.Leave += this.OnChildControlContentFinished;
            m_macNameInput.EnterPressed += this.OnChildControlContentFinished;
        }

        /// <summary>
        /// Overriden CustomInputData-Property. Returns the custom entered data.
        /// </summary>
        protected override object CustomInputData
        {
            get
            {
                // Null until a radio handler or a text change has built an instance; each rebuild
                // replaces the object instead of changing it.
                return m_data;
            }
        }

        /// <summary>
        /// The data validation.
        /// </summary>
        /// <returns>true, if the data is valid, false, otherwise.</returns>
        protected override bool ValidateData()
        {
            // Accepts any IP and MAC text; no format is checked here.
            return true;
        }


        private void UseCheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a radio button raises CheckedChanged as well, so both sender and Checked
            // are tested; when the user switches options only the newly checked button builds
            // data.
            if (sender == this.m_useConfIP && this.m_useConfIP.Checked)
            {
                // The typed address is ignored in this mode, so its input is greyed out.
                this.m_useOtherIPInput.Enabled = false;
                this.m_mode = EthernetMode.ConfiguredIP;
                this.m_data = new HmiEthernetBootAddressData();
                this.m_data.ComputerNameOrIpAddress = this.m_deviceIP;
                this.m_data.UseDeviceAddress = true;
                this.m_data.MACAddress = m_mac;
                this.InputFinished();
            }
            else if (sender == this.m_useOtherIP && this.m_useOtherIP.Checked)
            {
                this.m_useOtherIPInput.Enabled = true;
                this.m_mode = EthernetMode.OtherIP;
                // Reads the current texts so edits made while the other mode was active are taken
                // over on switching.
                this.m_otherIP = this.m_useOtherIPInput.Text;
                this.m_mac = this.m_macNameInput.Text;
                this.m_data = new HmiEthernetBootAddressData();
                this.m_data.ComputerNameOrIpAddress = this.m_otherIP;
                this.m_data.UseDeviceAddress = false;
                this.m_data.MACAddress = m_mac;
                this.InputFinished();
            }
        }

        private void AddressStringChanged(object sender, System.EventArgs e)
        {
            // A new instance is made on every keystroke in either input, so an object already
            // handed out through CustomInputData keeps its old values.
            this.m_data = new HmiEthernetBootAddressData();

            // m_mode decides which IP goes into the data: for example, in ConfiguredIP mode typing
            // into the IP box still rebuilds m_data, but ComputerNameOrIpAddress stays m_deviceIP
            // and only the MAC text is taken over.
            switch (this.m_mode)
            {
                case EthernetMode.ConfiguredIP:
                    {
                        this.m_mac = this.m_macNameInput.Text;
                        this.m_data.ComputerNameOrIpAddress = this.m_deviceIP;
                        this.m_data.UseDeviceAddress = true;
                        this.m_data.MACAddress = m_mac;
                    }
                    break;
                // Both texts are read fresh here, so the newest IP and MAC always reach m_data
                // together without calling InputFinished.
                case EthernetMode.OtherIP:
                    {
                        this.m_otherIP = this.m_useOtherIPInput.Text;
                        this.m_mac = this.m_macNameInput.Text;
                        this.m_data.ComputerNameOrIpAddress = this.m_otherIP;
                        this.m_data.UseDeviceAddress = false;
                        this.m_data.MACAddress = m_mac;
                    }
                    break;
            }
        }
    }
}
