using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// A control to show the information about a device.
    /// </summary>
    public class DeviceInfoControl : GroupBox
    {
        /// <summary>
        /// Contains the label for the device name.
        /// </summary>
        readonly Label m_nameDescLabel;
        
        /// <summary>
        /// Contains the label for the device type.
        /// </summary>
        readonly Label m_typeDescLabel;

        /// <summary>
        /// Contains the label for the device version.
        /// </summary>
        readonly Label m_versionDescLabel;

        /// <summary>
        /// Contains the device name text box.
        /// </summary>
        readonly TextBox m_nameTextBox;
        
        /// <summary>
        /// Contains the device type text box.
        /// </summary>
        readonly TextBox m_typeTextBox;
        
        /// <summary>
        /// Contains the device version text box.
        /// </summary>
        readonly TextBox m_versionTextBox;

        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return m_nameTextBox.Text;
            }
            set
            {
                m_nameTextBox.Text = value;
            }
        }
        /// <summary>
        /// Gets or sets the device type.
        /// </summary>
        public string DeviceType
        {
            get
            {
                return m_typeTextBox.Text;
            }
            set
            {
                m_typeTextBox.Text = value;
            }
        }
        /// <summary>
        /// Gets or sets the device version.
        /// </summary>
        public string DeviceVersion
        {
            get
            {
                return m_versionTextBox.Text;
            }
            set
            {
                m_versionTextBox.Text = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the DeviceInfoControl class.
        /// </summary>
        /// <param name="resourceManager">Used to get control strings.</param>
        /// <param name="deviceName">Device name.</param>
        /// <param name="deviceType">Device type.</param>
        /// <param name="deviceVersion">Device version.</param>
        public DeviceInfoControl(ResourceManager resourceManager, string deviceName, string deviceType, string deviceVersion) 
        {
            if (resourceManager == null)
            {
                throw new ArgumentNullException("resourceManager");
            }

            // Set up the control size. This fake size later gets adapted to the needs.
            // It must be set first, because it uses the control dimensions to calculate the position of the other controls.
            Size = new Size(1000, 1000);
            
            // Set the control text.
            this.Text = resourceManager.GetString("PackNGo_DeviceInfoControl_Text");
            
            // Use the themes for color.
            this.BackColor = Theme.Color.DialogDark;

            // Set up the label ctors and texts.
            m_nameDescLabel = new Label();
            m_nameDescLabel.Text = resourceManager.GetString("PackNGo_DeviceInfoControl_DescName");
            m_nameDescLabel.TextAlign = ContentAlignment.MiddleRight;
            // Labels are fixed at 180 pixels; text boxes keep their default width, and the layout
            // below depends on these widths being set before positions are computed.
            m_nameDescLabel.Width = 180; // A bit more than the other strings maximum (depends on language, but should be ok for all).

            m_typeDescLabel = new Label();
            m_typeDescLabel.Text = resourceManager.GetString("PackNGo_DeviceInfoControl_DescType");
            m_typeDescLabel.TextAlign = ContentAlignment.MiddleRight;
            m_typeDescLabel.Width = 180;
            
            m_versionDescLabel = new Label();
            m_versionDescLabel.Text = resourceManager.GetString("PackNGo_DeviceInfoControl_DescVersion");
            m_versionDescLabel.TextAlign = ContentAlignment.MiddleRight;
            m_versionDescLabel.Width = 180;

            // Set up the text box ctors and texts.
            m_nameTextBox = new TextBox();
            // The boxes only display values, so they are read-only and skipped by tab navigation.
            m_nameTextBox.ReadOnly = true;
            m_nameTextBox.TabStop = false;
            m_nameTextBox.Text = deviceName;
            
            m_typeTextBox = new TextBox();
            m_typeTextBox.ReadOnly = true;
            m_typeTextBox.TabStop = false;
            m_typeTextBox.Text = deviceType;
            
            m_versionTextBox = new TextBox();
            m_versionTextBox.ReadOnly = true;
            m_versionTextBox.TabStop = false;
            m_versionTextBox.Text = deviceVersion;
            
            // Add the new controls.
            Controls.AddRange(new Control[] 
                {
                    m_nameDescLabel,
                    m_typeDescLabel,
                    m_versionDescLabel,
                    m_nameTextBox,
                    m_typeTextBox,
                    m_versionTextBox
                });
            
            // Layout the controls in two simple columns.
            m_nameDescLabel.Location = new Point(EffectiveClientRectangle.Left, EffectiveClientRectangle.Top);
            // Each text box starts 6 pixels right of its label and shares the label's top; rows
            // are 6 pixels apart.
            m_nameTextBox.Location = new Point(m_nameDescLabel.Right + 6, m_nameDescLabel.Top);
            m_typeDescLabel.Location = new Point(m_nameDescLabel.Left, m_nameDescLabel.Bottom + 6);
            m_typeTextBox.Location = new Point(m_nameTextBox.Left, m_typeDescLabel.Top);
            m_versionDescLabel.Location = new Point(m_nameDescLabel.Left, m_typeDescLabel.Bottom + 6);
            m_versionTextBox.Location = new Point(m_nameTextBox.Left, m_versionDescLabel.Top);

            // Adapt the control clientsize to the needs.
            ClientSize = new Size(
                m_versionTextBox.Right + ClientRectangle.Right - EffectiveClientRectangle.Right, 
                m_versionTextBox.Bottom + ClientRectangle.Bottom - EffectiveClientRectangle.Bottom);
            
            // Left and top controls only anchored to left and top to prevent moving.
            m_nameDescLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Text boxes also anchor right so they widen with the control while labels stay fixed.
            m_nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_typeDescLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_typeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            
            // Anchors of the version row.
            m_nameDescLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_versionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }
    }
}
