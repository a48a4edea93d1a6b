using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;

using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Derived from HmiLifeListSubstituteBase which holds all the
    /// behaviour to enter the baudrate for present/absence of dialogs, etc.
    /// </summary>
    public class ComLifeListControlSubstitute:HmiLifeListSubstituteBase
	{
        /// <summary>
        /// The hmidevice. Either it was selected, or an attached device, or a dlc device.
        /// </summary>
        private IHmiDevice m_device;
        /// <summary>
        /// The currently selected baudrate.
        /// </summary>
        private int m_baudRate;

        private GroupBox m_allBox;
		private Label m_selectBaudRateLabel;
		private ComboBox m_selectBaudRateInput;

        /// <summary>
        /// Constructor with OLT and downloadUtils.
        /// The OLT is used to retrieve all baudrates necessary.
        /// </summary>
        /// <param name="offlineTarget">The OLT.</param>
        /// <param name="downloadUtils">The downloadUtils.</param>
        public ComLifeListControlSubstitute(ICoreObject offlineTarget, IHmiDownloadUtils downloadUtils)
        {
            if (downloadUtils == null)
            {
                throw new ArgumentNullException("downloadUtils");
            }

            // Strings come from the resources bundled with the DownloadService type, so every key
            // used below must exist there.
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(DownloadService));

            m_device = downloadUtils.GetHmiDevice(offlineTarget);
            // The preselected speed is the best one the device reports, stored as a plain integer
            // so it can be compared with the combo box items.
            SerialBaudRateEnum bestBaudRate = DownloadUtils.GetBestBaudRateFromDevice(m_device);
            this.m_baudRate = DownloadUtils.MapBaudRateToInt(bestBaudRate);

            this.m_allBox = new GroupBox();
            this.m_allBox.Text = resourceManager.GetString("Transfer_CustomComData_Text");

            this.m_allBox.Location = new System.Drawing.Point(0, 20);
            // Starts 20 pixels down and leaves 20 at the bottom, so the height shrinks by 40 in
            // total; the anchors keep that margin when the panel is resized.
            this.m_allBox.Size = this.ClientSize - new System.Drawing.Size(0, 20 * 2);
            this.m_allBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.m_allBox.AccessibleName = "GroupBox";

            this.m_selectBaudRateLabel = new Label();
            this.m_selectBaudRateLabel.Text = resourceManager.GetString("Transfer_CustomSelectBaudrate_Text");
            this.m_selectBaudRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            using (System.Drawing.Graphics g = this.CreateGraphics())
            {
                System.Drawing.SizeF size = g.MeasureString(this.m_selectBaudRateLabel.Text, this.m_selectBaudRateLabel.Font);
                // The label is sized to its measured text plus 6 pixels, so the combo box placed
                // after it does not overlap a long translation.
                this.m_selectBaudRateLabel.Width = (int)size.Width + 6;
            }
            this.m_selectBaudRateLabel.Location = this.m_allBox.EffectiveClientRectangle.Location;
            this.m_selectBaudRateLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.m_selectBaudRateLabel.AccessibleName = "Label_BaudRate";

            this.m_selectBaudRateInput = new ComboBox();
            // The combo box is placed 6 pixels to the right of the label, so it has to be
            // positioned after the label width is set.
            this.m_selectBaudRateInput.Location = new System.Drawing.Point(this.m_selectBaudRateLabel.Right + 6, this.m_selectBaudRateLabel.Top);
            // The handler is attached before the items and selection are set, so setting
            // SelectedItem below already fires it and reports the default speed.
            this.m_selectBaudRateInput.SelectedValueChanged += this.SelectBaudRateInputSelectedValueChanged;
            this.m_selectBaudRateInput.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.m_selectBaudRateInput.AccessibleName = "ComboBox_BaudRate";

            this.Controls.Add(this.m_allBox);
            this.m_allBox.Controls.Add(this.m_selectBaudRateLabel);
            this.m_allBox.Controls.Add(this.m_selectBaudRateInput);

            List<int> baudRates = DownloadUtils.GetBaudRates(offlineTarget);

            // Items are stored as boxed ints; the handler casts SelectedItem back to int, so any
            // other item type would fail there.
            this.m_selectBaudRateInput.Items.AddRange(baudRates.ConvertAll(i => (object)i).ToArray());
            // If the best speed is not in the list, nothing is selected and m_baudRate keeps the
            // best speed without the handler running.
            this.m_selectBaudRateInput.SelectedItem = this.m_baudRate;
        }


        /// <summary>
        /// The data that is picked up by the OAG.
        /// </summary>
        protected override object CustomInputData { get { return this.m_baudRate; } }

        /// <summary>
        /// Validates the actual data. A correctly selected baudrate is always valid.
        /// </summary>
        /// <returns>
        /// True, always than.
        /// </returns>
        protected override bool ValidateData()
        {
            return true;
        }

        private void SelectBaudRateInputSelectedValueChanged(object sender, EventArgs e)
        {
            // Called only after a selection exists, so SelectedItem is an int item from the list.
            this.m_baudRate = (int)this.m_selectBaudRateInput.SelectedItem;
            this.InputFinished();
        }
	}
}
