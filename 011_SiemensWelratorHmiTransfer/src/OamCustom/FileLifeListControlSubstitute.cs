/*
 * Provides the target-folder page that replaces the life list for file-based transfer. The
 * constructor takes the device's file target directory as the start value and builds a group box
 * holding a label and a combo box with a browse button. Typing updates the custom input, and
 * losing focus or pressing Enter goes through OnChildControlContentFinished. For a SCADA runtime
 * on a delta transfer, that method first asks the delta online load service for consent before the
 * base class starts node creation. ValidateData marks an invalid path with the theme's error color
 * and blocks node creation.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Transfer;
using Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad;

using Siemens.Automation.Basics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Theming;

using Siemens.Automation.Archiving;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Attributes;
using Siemens.Automation.ReleaseManagement;
using System.IO;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Implementation for the File custom dialog
    /// </summary>
    public class FileLifeListControlSubstitute : HmiLifeListSubstituteBase
    {
        /// <summary>
        /// Target Path for download
        /// </summary>
        private string m_targetPath;
        /// <summary>
        /// group box to hold all of the controls
        /// </summary>
        private Siemens.Automation.UI.Controls.GroupBox m_allBox;

        /// <summary>
        /// block for change target folder
        /// </summary>
        private Siemens.Automation.UI.Controls.Label m_useTargetFolderLabel;
        /// <summary>
        /// input block for change target folder
        /// </summary>
        private HmiComboBoxControl m_useTargetFolderInput;

        /// <summary>
        /// hmi device object
        /// </summary>
        private IHmiDevice m_device;
        /// <summary>
        /// internal input
        /// </summary>
        private string m_customInputData;

        /// <summary>
        /// Constructor creates the control
        /// </summary>
        /// <param name="offlineTarget">Offline target object, if it's exits</param>
        /// <param name="downloadUtils">HmiDownloadUtils object</param>
        public FileLifeListControlSubstitute(ICoreObject offlineTarget, IHmiDownloadUtils downloadUtils)
        {
            // downloadUtils is dereferenced right away, so a null argument is rejected with its
            // parameter name.
            if (downloadUtils == null)
            {
                throw new ArgumentNullException("downloadUtils");
            }

            ResourceManager resourcMgr = new ResourceManager(typeof(DownloadService));
            m_device = downloadUtils.GetHmiDevice(offlineTarget);
            // Original target directory; it is not changed later, so every change check compares
            // against the value from construction.
            m_targetPath = m_device.FileTargetDir;
            // The custom input starts as the device's directory, so finishing without an edit
            // submits that path.
            m_customInputData = m_targetPath;

            m_allBox = new Siemens.Automation.UI.Controls.GroupBox();
            m_allBox.Text = resourcMgr.GetString("Transfer_CustomTargetFolder_Text");
            m_allBox.Location = new System.Drawing.Point(0, 20);
            // Same layout as the Ethernet page: 20 px from the top and 40 px shorter than the
            // client area.
            m_allBox.Size = base.ClientSize - new System.Drawing.Size(0, 40);
            m_allBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_allBox.AccessibleName = "GroupBox";

            Controls.Add(m_allBox);
            m_useTargetFolderLabel = new Siemens.Automation.UI.Controls.Label();
            m_useTargetFolderLabel.Text = resourcMgr.GetString("Transfer_CustomTargetFolderPath_Text");
            m_useTargetFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // The label starts at the group box's effective client origin, and the combo box lines
            // up on its row.
            m_useTargetFolderLabel.Location = m_allBox.EffectiveClientRectangle.Location;
            m_useTargetFolderLabel.AccessibleName = "Label_TargetFolder";

            m_useTargetFolderInput = new HmiComboBoxControl();
            m_useTargetFolderInput.Text = m_targetPath;
            // Placed 6 px right of the label at the same top edge.
            m_useTargetFolderInput.Location = new System.Drawing.Point(m_useTargetFolderLabel.Right + 6, m_useTargetFolderLabel.Top);
            // Fills the rest of the box width, and the left-right anchor makes it stretch on
            // resize.
            m_useTargetFolderInput.Width = m_allBox.EffectiveClientRectangle.Width - m_useTargetFolderInput.Left;
            m_useTargetFolderInput.Anchor |= AnchorStyles.Left | AnchorStyles.Right;
            m_useTargetFolderInput.BrowseButton = true;
            // The browse click opens a folder dialog, seeded from the current text.
            m_useTargetFolderInput.BrowseButtonClick += new EventHandler(m_useCompNameInput_BrowseButtonClick);
            m_useTargetFolderInput.AccessibleName = "ComboBox_TargetFolder";

            m_allBox.Controls.Add(m_useTargetFolderLabel);
            m_allBox.Controls.Add(m_useTargetFolderInput);

            // Handlers are attached after Text is set, so the initial value does not run the
            // length check.
            m_useTargetFolderInput.TextChanged += new EventHandler(UseTargetFolderInputTextChanged);
            // Leaving the field and pressing Enter both end editing the same way, through the
            // override below.
            m_useTargetFolderInput.LostFocus += OnChildControlContentFinished;
            m_useTargetFolderInput.EnterPressed += OnChildControlContentFinished;
        }

        /// <summary>
        /// Getter for custom data
        /// </summary>
        protected override object CustomInputData
        {
            get
            {
                return m_customInputData;
            }
        }

        /// <summary>
        /// Overriden. Check target path validity and information
        /// </summary>
        /// <param name="sender">the sender item</param>
        /// <param name="args">the eventargs</param>
        protected override void OnChildControlContentFinished(object sender, EventArgs args)
        {
            // The consent step applies only when the device's runtime compiler family is SCADA;
            // other families go straight to the base class.
            if (RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(((IHmiDeviceCommon)m_device).RuntimeCompilerFamily).IsScada)
            {
                // The path compare ignores case, so "C:\Out" against "c:\out" counts as unchanged
                // and asks for no consent.
                if (false == m_targetPath.Equals(m_useTargetFolderInput.Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A full transfer skips consent; only a partial, delta transfer of a changed
                    // path asks the user.
                    if (false == m_device.FullTransfer)
                    {
                        DeltaOnlineLoadParameters parameters;
                        // Parameters name the "FileTargetDir" property of the application data, so
                        // the service knows which field changed.
                        IDeltaOnlineLoadService deltaOnlineLoadService = GetDeltaOnlineLoadServiceAndLoadParameters(out parameters);

                        if (deltaOnlineLoadService != null)
                        {
                            // Blocks until the user answers the consent prompt.
                            DeltaOnlineLoadUserResponse response = deltaOnlineLoadService.GetUserConsent(parameters);
                            // On reject-and-reset the old path is restored; setting Text runs
                            // UseTargetFolderInputTextChanged, so m_customInputData also returns
                            // to it.
                            if (response == DeltaOnlineLoadUserResponse.RejectAndReset)
                            {
                                m_useTargetFolderInput.Text = m_targetPath;
                                //Don't call base.OnChildControlContentFinished(..), because we don't want to show the assignment screen if the user clicks on DeltaOnlineLoadUserResponse.RejectAndReset
                                return;
                            }

                            base.OnChildControlContentFinished(sender, args);
                        }
                        else
                        {
                            // When the service cannot be loaded, no node is started and the error
                            // goes to the caller.
                            throw new InvalidOperationException("It is not possible to get the DeltaOnlineService!");
                        }
                    }
                    else
                    {
                        base.OnChildControlContentFinished(sender, args);
                    }
                }
                else
                {
                    base.OnChildControlContentFinished(sender, args);
                }
            }
            else
            {
                base.OnChildControlContentFinished(sender, args);
            }
        }

        /// <summary>
        /// Check the contain
        /// </summary>
        /// <returns>TRUE if there's no error, otherwise FALSE.</returns>
        protected override bool ValidateData()
        {
            // An empty path passes and clears any error color.
            if (string.IsNullOrEmpty(m_customInputData))
            {
                m_useTargetFolderInput.BackColor = Control.DefaultBackColor;    // clear the error color
                return true;
            }

            else if (!PathValidator.IsValid(m_customInputData))
            {
                // An invalid path gets the theme's error color and returns false, which makes
                // InputFinished skip node creation.
                m_useTargetFolderInput.BackColor = ThemeManager.Instance.GetTheme().Color.Error;
                return false;
            }
            else
            {
                // A valid path clears any error color left by an earlier edit.
                m_useTargetFolderInput.BackColor = Control.DefaultBackColor;    // clear the error color
            }

            return true;
        }

        #region private methods

        /// <summary>
        /// Gets the IDeltaOnlineLoadService.
        /// </summary>
        /// <param name="parameters">Parameter object for the online load service</param>
        /// <returns>The IDeltaOnlineLoadService or null if it is not possible to get the IDeltaOnlineLoadService.</returns>
        private IDeltaOnlineLoadService GetDeltaOnlineLoadServiceAndLoadParameters(out DeltaOnlineLoadParameters parameters)
        {
            // The property-name argument is passed as an empty string.
            string propertyName = string.Empty;

            ICoreObject applicationData = DownloadUtils.GetCoreObjectThatIsHmiApplicationData(m_device.CoreObject);
            // The parameters refer to the HMI application data object that owns m_device's core
            // object.
            parameters = new DeltaOnlineLoadParameters(applicationData, DeltaOnlineLoadOnEventType.LifeListField, "FileTargetDir", applicationData.GetObjectType().FullName, propertyName);

            // The service is loaded by its full type name through the DLC manager; the "as" cast
            // returns null if the loaded object is not an IDeltaOnlineLoadService.
            return WorkingContext.ApplicationWorkingContextInBusinessLogic.DlcManager.Load("Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad.DeltaOnlineLoadService") as IDeltaOnlineLoadService;
        }

        /// <summary>
        /// event when target folder input text changed
        /// </summary>
        /// <param name="sender">Senderitem</param>
        /// <param name="e">Eventarguments</param>
        private void UseTargetFolderInputTextChanged(object sender, EventArgs e)
        {
            // Every keystroke updates the custom input, so CustomInputData always matches the
            // text.
            m_customInputData = m_useTargetFolderInput.Text;
            // Only the length is checked while typing; the full check runs in ValidateData when
            // input is finished.
            if (!PathValidator.TestPathLength(m_customInputData))
            {
                m_useTargetFolderInput.BackColor = ThemeManager.Instance.GetTheme().Color.Error;
            } else
            {
                m_useTargetFolderInput.BackColor = Control.DefaultBackColor;    // clear the error color
            }
        }

        /// <summary>
        /// method opens the folder dialog
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The eventargs</param>
        private void m_useCompNameInput_BrowseButtonClick(object sender, EventArgs e)
        {
            // The using block disposes the folder dialog on every path, including after an
            // exception.
            using (var folderDialog = new FolderBrowserDialog())
            {
                DialogResult result;
                try
                {
                    // The dialog opens at the folder currently typed.
                    folderDialog.SelectedPath = m_useTargetFolderInput.Text;
                    // ShowDialog blocks until the user closes the dialog.
                    result = folderDialog.ShowDialog();
                }
                catch (NotSupportedException)
                {
                    // When the current text is a path the dialog cannot use, an error box is
                    // shown.
                    ResourceManager resMgr = new ResourceManager(typeof(DownloadService));
                    MessageBox.Show(resMgr.GetString("HmiTransferInformationNotSupportedPath"), resMgr.GetString("TransferErrorText"));
                    // Treated like Cancel, so the text and custom input stay unchanged.
                    result = DialogResult.Cancel;
                }
                // Only OK applies the chosen folder.
                if (result == DialogResult.OK)
                {
                    // Setting Text runs UseTargetFolderInputTextChanged first, so
                    // m_customInputData already holds the chosen folder when InputFinished
                    // validates it.
                    m_useTargetFolderInput.Text = folderDialog.SelectedPath;
                    InputFinished();
                }
            }
        }

        #endregion
    }
}
