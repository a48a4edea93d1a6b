#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.OnlineHelp;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.D510;

using Button = Siemens.Automation.UI.Controls.Button;
using UserControl = Siemens.Automation.UI.Controls.UserControl;

#endregion

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Implements the PackNGoDialog which allows the user to specify PackNGo settings.
    /// </summary>
    internal class PackNGoDialog : DialogWindow, IPackNGoDialog
    {
        #region Properties

        /// <summary>
        /// Get or set the device display name. Used to show the name of the device in the device-info-area of the dialog.
        /// </summary>
        public string DeviceDisplayName
        {
            get
            {
                return m_devInfoControl.DeviceName;
            }
            set
            {
                m_devInfoControl.DeviceName = value;
            }
        }

        /// <summary>
        /// Get or set the device display type. Used to show the type of the device in the device-info-area of the dialog.
        /// </summary>
        public String DeviceDisplayType
        {
            get
            {
                return m_devInfoControl.DeviceType;
            }
            set
            {
                m_devInfoControl.DeviceType = value;
            }
        }

        /// <summary>
        /// Get or set the device display version. Used to show the version of the device in the device-info-area of the dialog.
        /// </summary>
        public String DeviceDisplayVersion
        {
            get
            {
                return m_devInfoControl.DeviceVersion;
            }
            set
            {
                m_devInfoControl.DeviceVersion = value;
            }
        }

        public ITransferMode SelectedTransferMode
        {
            get
            {
                return m_transferParamControl.SelectedTransferMode;                
            }
            set
            {
                m_transferParamControl.SelectedTransferMode = value;
            }
        }

        /// <summary>
        /// Get the target file (directory + name of ZIP file).
        /// </summary>
        public string TargetFileName
        {
            get
            {
                return m_targetFileDialog.FileName;
            }
        }

        /// <summary>
        /// Get the SplitSize specified in the dialog.
        /// </summary>
        public SplitSize SplitSize
        {
            get
            {
                return m_targetFileDialog.Splitting;
            }
        }

        /// <summary>
        /// Get a value indicating whether to do the PackNGo.
        /// </summary>
        public bool DoPackNGo
        {
            get
            {
                return m_doPackNGo;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resourceManager">ResourceManager holding the resources.</param>
        /// <param name="dialogData">Object holding the data used to initialize the dialog.</param>
        internal PackNGoDialog(ResourceManager resourceManager, PackNGoDialogData dialogData)
        {
            // All three flags start false, so Create is not considered valid until each control
            // has reported a value through its change event.
            m_isFilenameValid = false;
            m_isPathValid = false;
            m_isTransferInfoValid = false;

            //Dialog-init:
            m_resourceManager = resourceManager;
            
            this.Text = m_resourceManager.GetString("PackNGo_Dialog_TitleText");

            //Device-Info
            m_devInfoControl = new DeviceInfoControl(m_resourceManager, dialogData.DeviceName, dialogData.DeviceType,dialogData.DeviceVersion);
            m_devInfoControl.TabStop = false;

            //TransferParameters
            m_transferParamControl = new TransferParameterControl(m_resourceManager, dialogData.TransferModes);
            // The handler is attached right after the control is created, so later validity
            // changes update the Create button.
            m_transferParamControl.TransferParameterControlIsValidChanged += new EventHandler(OnTransferParameterControlValidChanged);

            //TargetFile:
            m_targetFileDialog = new TargetFileControl(m_resourceManager);
            m_targetFileDialog.TargetPathChanged += new PackNGoTargetPathChanged(OnTargetFileDialogTargetPathChanged);
            m_targetFileDialog.TargetFileNameChanged += new PackNGoTargetFileNameChanged(OnTargetFileDialogTargetFileNameChanged);

            //Acknowledge:
            m_acknowledgeArea = new UserControl();
            m_acknowledgeArea.BackColor = base.Theme.Color.DialogDark;

            this.BackColor = base.Theme.Color.Dialog;
            
            // Add controls to the form
            this.Controls.AddRange(new Control[] { 
                m_devInfoControl, 
                m_transferParamControl,
                m_targetFileDialog,
                m_acknowledgeArea});

            // Create and add the buttons
            m_createButton = new Button();
            m_createButton.Text = m_resourceManager.GetString("PackNGo_Dialog_CreateText");
            m_createButton.AccessibleName = "CreateButton";

            m_cancelButton = new Button();
            m_cancelButton.Text = m_resourceManager.GetString("PackNGo_Dialog_CancelText");
            m_cancelButton.AccessibleName = "CancelButton";

            m_acknowledgeArea.Controls.AddRange(new Control[] { m_createButton, m_cancelButton });


            // Setup the layout
            m_devInfoControl.Location = new Point(12, 12);            
            // The controls are stacked vertically with a 12-pixel gap. Each Location depends on
            // the Bottom of the control above it, so this order must be kept.
            m_transferParamControl.Location = new Point(m_devInfoControl.Left, m_devInfoControl.Bottom + 12);
            m_targetFileDialog.Location = new Point(m_transferParamControl.Left, m_transferParamControl.Bottom + 12);
            m_acknowledgeArea.Location = new Point(0, m_targetFileDialog.Bottom + 12);

            // Arrange the buttons to position
            m_cancelButton.Location = new Point(
                m_acknowledgeArea.ClientRectangle.Right - 12,
                m_acknowledgeArea.ClientRectangle.Bottom - 12) - m_cancelButton.Size;
            // Create sits 6 pixels to the left of Cancel, which is placed first from the
            // bottom-right corner of the area.
            m_createButton.Location = new Point(
                    m_cancelButton.Left - 6 - m_createButton.Width,
                    m_cancelButton.Top);

            // Buttons at the botom of the acknoledge-area
            m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_createButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // The acknoledge-area gets it height from the button
            m_acknowledgeArea.ClientSize = new Size(1000, m_cancelButton.Height + 24);

            // Arrange the controls and set the form size
            m_transferParamControl.Width = m_devInfoControl.Width;
            m_targetFileDialog.Width = m_transferParamControl.Width;
            // The client width follows the target control's right edge plus a 12-pixel margin, and
            // the height ends at the bottom of the acknowledge area.
            ClientSize = new Size(m_targetFileDialog.Right + 12, m_acknowledgeArea.Bottom);

            // Expand the widths of the controls to match the widths of the dialog and anchor the left, right and top of the controls
            m_acknowledgeArea.Width = ClientSize.Width;
            m_devInfoControl.Anchor = ~AnchorStyles.Bottom;
            m_transferParamControl.Anchor = ~AnchorStyles.Bottom;
            m_targetFileDialog.Anchor = ~AnchorStyles.Bottom;
            // The inverted value anchors all four edges, so this area stretches with the form,
            // unlike the three controls above it, which leave the bottom edge free.
            m_acknowledgeArea.Anchor = ~AnchorStyles.None;

            // The form can not be resized
            this.Size = new Size(502, this.Size.Height);
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
            // So no sizegrip please
            this.SizeGripStyle = SizeGripStyle.Hide;
           
            m_cancelButton.Click += new EventHandler(OnCancel);
            m_createButton.Click += new EventHandler(OnCreate);

            // The edition is stored before InitTargetFileControl runs, because that call may raise
            // the path and name events, and both handlers depend on the controls created above.
            s_Edition = dialogData.Edition;
            // This runs last, after the handlers are attached, so any initial path and name raised
            // by the control update the validity flags and the Create button state.
            m_targetFileDialog.InitTargetFileControl();
        }

        #endregion

        #region Private event handler

        /// <summary>
        /// Handles the <see cref="PackNGoTargetPathChanged"/> event of the target file dialog.
        /// </summary>
        /// <param name="path">The path.</param>
        private void OnTargetFileDialogTargetPathChanged(string path)
        {
            // The flag is reset before the check, so a path that no longer exists disables Create.
            // The length is recorded whether or not the directory exists.
            m_isPathValid = false;
            m_pathlength = path.Length;
            if (Directory.Exists(path))
            {
                m_isPathValid = true;
            }
            // The button state is recomputed on every change, because any single input can enable
            // or disable Create.
            m_createButton.Enabled = AreAllValuesValid();
        }

        private void OnTargetFileDialogTargetFileNameChanged(string filename)
        {
            // The flag is reset first, so an empty or null name leaves the dialog invalid and
            // keeps the previous length value.
            m_isFilenameValid = false;
            if (!String.IsNullOrEmpty(filename))
            {
                MultiLanguageString message;
                string toCheck = filename;
                if (filename.EndsWith(".zip", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The ".zip" extension is stripped before the check, so both the name
                    // validation and the stored length apply to the bare name. This keeps the
                    // extension from being counted twice, since AreAllValuesValid adds it back.
                    toCheck = filename.Remove(filename.Length - ".zip".Length);
                }
                // The length is stored even when validation fails below, so the length check
                // always reflects the latest name. The name flag alone then decides whether Create
                // can be enabled.
                m_filenamelength = toCheck.Length;
                if (DownloadUtils.HasValidFileName(WorkingContext.ApplicationWorkingContextInBusinessLogic, toCheck, out message))
                {
                    m_isFilenameValid = true;
                }
            }
            m_createButton.Enabled = AreAllValuesValid();
        }

        #endregion
       
        #region Overridden standard window stuff

        /// <summary>
        /// Handles the WndProc message
        /// </summary>
        /// <param name="message"></param>
        protected override void WndProc(ref Message message)
        {
            // Integration of help processing capability
            if (message.Msg == WM_HELP)
            {
                // F1 help opens the edition-specific help, and the message is not passed to the
                // base class.
                ShowOnlineHelp();
                return;
            }
            base.WndProc(ref message);
        }

        #endregion

        #region Private helper methods

        /// <summary>
        /// Check if all inputs are valid after a change in one of them
        /// </summary>
        /// <returns>True if all inputs are valid and the create-button should be enabled.</returns>
        private bool AreAllValuesValid()
        {
            // Create is enabled only when every flag is set and both length limits hold. The "+ 5"
            // allows for a separator plus the four characters of ".zip". For example, a
            // 200-character path and a 50-character name give 255, which passes, while a
            // 54-character name gives 259, which also passes, and 55 gives 260, which fails. The
            // path on its own must also stay below 248 characters.
            return (m_isTransferInfoValid && 
                m_isFilenameValid && 
                m_isPathValid && 
                m_pathlength + m_filenamelength + 5 < 260 &&
                m_pathlength < 248);
        }

        /// <summary>
        /// Handles the <see cref="TransferParameterControlIsValidChanged"/> event of the TransferParameterControl.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnTransferParameterControlValidChanged(object sender, EventArgs args)
        {
            m_isTransferInfoValid = m_transferParamControl.IsValid;
            m_createButton.Enabled = AreAllValuesValid();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Handles the create button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCreate(object sender, EventArgs e)
        {
            // DoPackNGo reports the user's choice after the dialog closes. Closing the form any
            // other way leaves the flag at its initial false value.
            m_doPackNGo = true;
            this.Close();
        }

        /// <summary>
        /// Handles the cancel button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancel(object sender, EventArgs e)
        {
            m_doPackNGo = false;
            this.Close();
        }

        /// <summary>
        /// Show the associated online help for this dialog
        /// </summary>
        private void ShowOnlineHelp()
        {
            string helpName = "";
            switch (s_Edition)
            {
                case "Siemens.Welrator.Hmi.Basic":
                    helpName = "TransferWCCB";
                    break;
                case "Siemens.Welrator.Hmi.Advanced":
                    helpName = "TransferWCCA";
                    break;
                case "Siemens.Welrator.Hmi.Professional":
                    helpName = "TransferWCCP";
                    break;
            }

            // An unknown edition leaves the name empty, so no help is shown.
            if (!String.IsNullOrEmpty(helpName))
            {
                int context = 0x001C001A;
                HelpProviderManager.ShowContextHelp(
                    new HelpTopicReference(helpName, context));
            }
        }

        #endregion

        #region IPackNGoDialog implementation

        /// <summary>
        /// Shows the PackNGoDialog
        /// </summary>
        /// <returns>DialogResult</returns>
        DialogResult IPackNGoDialog.ShowDialog()
        {
            return this.ShowDialog();
        }

        #endregion

        #region Private members

        /// <summary> PackNGoDevice-info-control </summary>
        private DeviceInfoControl m_devInfoControl;
        /// <summary> TransferParametersControl </summary>
        private TransferParameterControl m_transferParamControl;
        /// <summary> TargetFileDialog </summary>
        private TargetFileControl m_targetFileDialog;
        /// <summary> the panel with the Create / Cancel buttons </summary>
        private UserControl m_acknowledgeArea;

        /// <summary> Button to accept the creation </summary>
        private Button m_createButton;
        /// <summary> Button to cancel the creation </summary>
        private Button m_cancelButton;

        /// <summary> The ResourceManager to use in this dialog</summary>
        private ResourceManager m_resourceManager;

        /// <summary> Indicates whether packNGo should be done </summary>
        private bool m_doPackNGo = false;

        /// <summary>Save whether path is valid.</summary>
        private Boolean m_isPathValid;

        /// <summary>Save whether file name is valid.</summary>
        private Boolean m_isFilenameValid;

        /// <summary>Save the actual path length.</summary>
        private int m_pathlength;

        /// <summary>Save the actual file name length.</summary>
        private int m_filenamelength;

        /// <summary>Save the current edition.</summary>
        private readonly string s_Edition;
        /// <summary>Save whether Transfermode parameters are valid.</summary>
        private Boolean m_isTransferInfoValid;

        #endregion

        #region Constants

        private const int WM_HELP = 0x0053;

        #endregion
    }
}
