using System;
using System.Linq;
using System.Text;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Automation.UI.Theming;
using System.Drawing;
using System.Windows.Forms;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
	/// The Hmi text box control class which "ate" Enter key press..
	/// </summary>
    public class HmiTextBoxControl : TextBox
    {
		/// <summary>
		/// Raised when the enter key has been pressed
		/// </summary>
        public event EventHandler EnterPressed;

		/// <summary>
		/// Processes the command key press in order to remember the you've hit the Enter key 
		/// </summary>
		/// <param name="msg">System message object</param>
		/// <param name="keyData">key that came from system event</param>
		/// <returns>true if the message was processed</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only the Return key is checked here, so combinations such as Shift+Return fall
			// through to the base handler unchanged.
			if (keyData == Keys.Return)
			{
				// The handler is copied to a local first so that a subscriber detaching between
				// the null check and the call cannot leave a null delegate to invoke.
				EventHandler evtHandle = EnterPressed;

				// With no subscriber the key is not consumed and Enter keeps its default
				// behaviour, such as triggering a form's accept button.
				if (evtHandle != null)
				{
					evtHandle(this, new EventArgs());

					// Returning true marks the key as handled, so the base text box and the form
					// never see this Enter press.
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
    }

    /// <summary>
    /// The lifelist control for Http extension
    /// </summary>
    public class HttpLifeListControlSubstitute : HmiLifeListSubstituteBase
    {
        #region private class vars

        /// <summary>
        /// Http transfer object where the input will be added to
        /// </summary>
        HttpTransferData m_httpTransferData;

        /// <summary>
        /// Group box holding all input controls
        /// </summary>
        GroupBox m_allBox;

        /// <summary>
        /// Used to display static label
        /// </summary>
        Label m_useHttpAddrNameLabel;
        /// <summary>
        /// Used to input hostname or ip
        /// </summary>
        HmiTextBoxControl m_useHttpAddrNameInput;

        /// <summary>
        /// Used to display static label
        /// </summary>
        Label m_useHttpUserNameLabel;
        /// <summary>
        /// Used to input username
        /// </summary>
        HmiTextBoxControl m_useHttpUserNameInput;

        /// <summary>
        /// Used to select the use of SSL
        /// </summary>
        CheckBox m_useSslChkBox;
        #endregion private class vars

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="offlineTarget">The currently selected hmi device</param>
		/// <param name="downloadUtils">The utils object we need to get info out of the hmi device</param>
        public HttpLifeListControlSubstitute(ICoreObject offlineTarget, IHmiDownloadUtils downloadUtils)
        {
            // The device lookup below dereferences downloadUtils, so a null is rejected before any
            // controls are built.
            if (downloadUtils == null)
            {
                throw new ArgumentNullException("downloadUtils");
            }

            System.Resources.ResourceManager resMgr = new System.Resources.ResourceManager(typeof(DownloadService));

            // try to load preset values from hmi device (for ctrl like alias edit to know his start values)
            IHmiDevice hmiDev = downloadUtils.GetHmiDevice(offlineTarget);

			//we put it into http transfer data object so that the control will only work with this object
            m_httpTransferData.Address = hmiDev.HttpAddress;
            // These values preset the input controls built below, so they must be copied before
            // the text boxes and the check box are created.
            m_httpTransferData.User = hmiDev.HttpUserName;
            m_httpTransferData.UseSSL = hmiDev.HttpUseSSL;
            m_allBox = new GroupBox();
            m_allBox.Text = resMgr.GetString("Transfer_CustomHTTPData_Text");
            m_allBox.Location = new Point(0, 20);
            // The group box is inset 20 pixels from the top and is 40 pixels shorter than the
            // client area, leaving a 20 pixel margin above and below; it is anchored on all sides
            // so it follows resizes.
            m_allBox.Size = ClientSize - new Size(0, 40);
            m_allBox.Anchor = ~AnchorStyles.None;
            m_allBox.AccessibleName = "GroupBox";
            Controls.Add(m_allBox);

            m_useSslChkBox = new CheckBox();
            m_useSslChkBox.Text = resMgr.GetString("Transfer_CustomUseSSL_Text");
            m_useSslChkBox.Checked = m_httpTransferData.UseSSL;
            // This is only a provisional position; the labels below take their place from the
            // check box's bottom edge, and the check box is moved again once the input column is
            // known.
            m_useSslChkBox.Location = m_allBox.EffectiveClientRectangle.Location;
            m_useSslChkBox.AccessibleName = "CheckBox_UseSSL";

            m_useHttpAddrNameLabel = new Label();
            m_useHttpAddrNameLabel.Text = resMgr.GetString("Transfer_CustomHTTPAddress_Text");
            m_useHttpAddrNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // Each label sits 6 pixels below the control above it, and its text box starts at the
            // label's right edge on the same row.
            m_useHttpAddrNameLabel.Location = new Point(m_useSslChkBox.Left, m_useSslChkBox.Bottom + 6);
            m_useHttpAddrNameLabel.AccessibleName = "Label_HttpAddress";

            m_useHttpAddrNameInput = new HmiTextBoxControl();
            m_useHttpAddrNameInput.Text = m_httpTransferData.Address;
            m_useHttpAddrNameInput.Location = new Point(m_useHttpAddrNameLabel.Right, m_useHttpAddrNameLabel.Top);
            m_useHttpAddrNameInput.TextAlign = HorizontalAlignment.Left;
            m_useHttpAddrNameInput.AccessibleName = "TextBox_HttpAddress";

            m_useHttpUserNameLabel = new Label();
            m_useHttpUserNameLabel.Text = resMgr.GetString("Transfer_CustomUserName_Text");
            m_useHttpUserNameLabel.TextAlign = ContentAlignment.MiddleRight;
            m_useHttpUserNameLabel.Location = new Point(m_useHttpAddrNameLabel.Left, m_useHttpAddrNameLabel.Bottom + 6);
            m_useHttpUserNameLabel.AccessibleName = "Label_UserName";

            m_useHttpUserNameInput = new HmiTextBoxControl();
            m_useHttpUserNameInput.Text = m_httpTransferData.User;
            m_useHttpUserNameInput.Location = new Point(m_useHttpUserNameLabel.Right, m_useHttpUserNameLabel.Top);
            m_useHttpUserNameInput.TextAlign = HorizontalAlignment.Left;
            m_useHttpUserNameInput.AccessibleName = "TextBox_UserName";

            // The check box moves right to line up with the text box column, keeping its vertical
            // place from earlier.
            m_useSslChkBox.Location = new Point(m_useHttpAddrNameInput.Left, m_useSslChkBox.Top);

            m_allBox.Controls.Add(m_useHttpAddrNameLabel);
            m_allBox.Controls.Add(m_useHttpAddrNameInput);
            m_allBox.Controls.Add(m_useHttpUserNameLabel);
            m_allBox.Controls.Add(m_useHttpUserNameInput);
            m_allBox.Controls.Add(m_useSslChkBox);

            // finally assign handlers
            m_useHttpAddrNameInput.TextChanged += new EventHandler(UseCompNameInputTextChanged);
            // The handlers are attached only after the initial texts and the checked state are
            // set, so building the controls raises no change events and does not call
            // InputFinished.
            m_useHttpUserNameInput.TextChanged += new EventHandler(UseHttpUserNameInputTextChanged);
            m_useSslChkBox.CheckedChanged += new EventHandler(UseSslChkBoxCheckedChanged);
            // Leaving a text box or pressing Enter in it both count as finishing input; typing
            // only updates the data object.
            m_useHttpAddrNameInput.Leave += new EventHandler(OnChildControlContentFinished);
            m_useHttpUserNameInput.Leave += new EventHandler(OnChildControlContentFinished);
            m_useHttpAddrNameInput.EnterPressed += OnChildControlContentFinished;
            m_useHttpUserNameInput.EnterPressed += OnChildControlContentFinished;

        }


        #region class properties

        /// <summary>
        /// The Http custom Data 
        /// </summary>
        protected override object CustomInputData
        {
            get { return m_httpTransferData; }
        }

        #endregion class properties

        #region private helper

        /// <summary>
        /// Accesspoint for the Oam below, http specific
        /// </summary>
        /// <returns>true if data is valid</returns>
        protected override bool ValidateData()
        {
            // Validation reads the data object, which is kept in step with every keystroke by the
            // TextChanged handlers.
            return m_httpTransferData.IsValid;
    }

        #endregion private helper

        #region class event handlers

        /// <summary>
        /// Handler for changed text in some user input area
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">Event arugmetns</param>
        void UseCompNameInputTextChanged(object sender, EventArgs e)
        {
            m_httpTransferData.Address = m_useHttpAddrNameInput.Text;

            // The address box turns the theme's error colour while the address is invalid, giving
            // feedback without blocking input.
            if (!m_httpTransferData.IsValidAddressData())
            {
                m_useHttpAddrNameInput.BackColor = ThemeManager.Instance.GetTheme().Color.Error;
            }
            else
            {
                m_useHttpAddrNameInput.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            }
        }
        
		/// <summary>
		/// Handler for changed text in some user input area
		/// </summary>
		/// <param name="sender">object that triggered the event</param>
		/// <param name="e">Event arugmetns</param>
        void UseHttpUserNameInputTextChanged(object sender, EventArgs e)
        {
            // Unlike the address, the user name gets no per-keystroke check or colour feedback.
            m_httpTransferData.User = m_useHttpUserNameInput.Text;
        }

		/// <summary>
		/// Handler for check box changed
		/// </summary>
		/// <param name="sender">object that triggered the event</param>
		/// <param name="e">Event arugmetns</param>
        void UseSslChkBoxCheckedChanged(object sender, EventArgs e)
        {
            m_httpTransferData.UseSSL = m_useSslChkBox.Checked;
            //raise event that something changed that the control need to signal to the user
            InputFinished();
        }
        #endregion class event handlers
    }
}
