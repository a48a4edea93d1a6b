/*
 * Provides shared services for the backup, restore and OS-update maintenance dialogs: a view
 * manager, feedback, a message handler and a device-info provider. It also has helpers to show a
 * dialog, fill device details for a node, compare device types and check image files. Each service
 * is built on first read, either from the working context's DlcManager or from other services.
 * Most services have a setter, so a caller can supply its own instance before the first read.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.Interfaces;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class HmiDeviceMaintenanceCommon : IHmiDeviceMaintenanceCommon
    {
        #region Private Fields

        /// <summary>
        /// Placeholder written into all four device fields when device details cannot be obtained.
        /// </summary>
        private const string EmptyField = "-- --";
        private IViewManager viewManager;
        private IWorkingContext workingContext;
        private IMessageHandler messageHandler;
        private IFeedback feedback;
        private IFeedbackService feedbackService;
        private IHmiDeviceInfoProvider hmiDeviceInfoProvider;

        #endregion Private Fields

        #region Public Constructors

        public HmiDeviceMaintenanceCommon(IWorkingContext workingContext)
        {
            this.workingContext = workingContext;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Built from FeedbackService, so the first read also loads that service.
        /// </summary>
        public IFeedback Feedback
        {
            get
            {
                return feedback ?? (feedback = new InternalDownloadBL.Feedback(FeedbackService));
            }
            set
            {
                feedback = value;
            }
        }

        /// <summary>
        /// Depends on both FeedbackService and Feedback; the first read creates them if they do not
        /// exist yet.
        /// </summary>
        public IMessageHandler MessageHandler
        {
            get
            {
                return messageHandler ?? (messageHandler = new ESBackRestoreMessageHandler(FeedbackService, Feedback));
            }
            set
            {
                messageHandler = value;
            }
        }

        /// <summary>
        /// Loaded by name through DlcManager and cast directly, so a loaded object of another type
        /// throws InvalidCastException.
        /// </summary>
        public IViewManager ViewManager
        {
            get
            {
                return viewManager ?? (viewManager = (IViewManager)workingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ViewManager"));
            }
            set
            {
                viewManager = value;
            }
        }

        public IHmiDeviceInfoProvider HmiDeviceInfoProvider
        {
            get
            {
                return hmiDeviceInfoProvider ?? (hmiDeviceInfoProvider = new HmiDeviceInfoProvider());
            }
            set
            {
                hmiDeviceInfoProvider = value;
            }
        }

        #endregion Public Properties

        #region Private Properties

        /// <summary>
        /// Uses as, so the result is null if the loaded object is not an IFeedbackService. A null
        /// result is not cached, so the next read tries the load again.
        /// </summary>
        private IFeedbackService FeedbackService
        {
            get
            {
                return feedbackService ?? (feedbackService = workingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService);
            }
        }

        #endregion Private Properties

        #region Public Methods

        /// <summary>
        /// Shows the view named by meta bound to propertyContainer and sets the OK button's enabled
        /// state. It then shows the dialog frame and returns its DialogResult.
        /// </summary>
        public DialogResult GetDialogResult(string meta, IPropertyContainer propertyContainer, bool enableButton)
        {
            var viewFrame = (IViewFrame)this.ViewManager?.CreateFrameGroup(null)?.Show(meta, propertyContainer);

            var dialogFrame = (IDialogFrame)viewFrame.GetService(typeof(IDialogFrame));

            DisableButton(dialogFrame, enableButton);

            return dialogFrame.Show();
        }

        /// <summary>
        /// Looks up the device by its node address string. When the provider returns true, four
        /// fields are copied from the returned data; otherwise all four are set to EmptyField.
        /// Either way, none of the four keeps its old value.
        /// </summary>
        public void GetDeviceInfo(MaintenanceData maintenanceData, INode node)
        {
            IMaintenanceData Device;
            var deviceDetailRetrigger = this.HmiDeviceInfoProvider.GetDeviceInfo(node.Address.ToString(), out Device);
            if (deviceDetailRetrigger == true)
            {
                maintenanceData.ImageVersion = Device.ImageVersion;
                maintenanceData.DeviceType = Device.DeviceType;
                maintenanceData.RuntimeVersion = Device.RuntimeVersion;
                maintenanceData.ArticleNumber = Device.ArticleNumber;
            }
            else
            {
                maintenanceData.ImageVersion = maintenanceData.DeviceType = maintenanceData.RuntimeVersion = maintenanceData.ArticleNumber = EmptyField;
            }
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison; esDeviceType must not be null, since Equals is
        /// called on it.
        /// </summary>
        public bool IsDeviceTypeMatching(string esDeviceType, string lifeDeviceType)
        {
            return esDeviceType.Equals(lifeDeviceType);
        }

        /// <summary>
        /// Null or empty paths return false without touching the file system.
        /// </summary>
        public bool IsFirmwareFilesExists(string osImageFilePath)
        {
            return !string.IsNullOrEmpty(osImageFilePath) && System.IO.File.Exists(osImageFilePath);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Sets the OK button's enabled state to the given value, which can enable it as well as
        /// disable it. Nothing happens when the frame has no buttons or no OK button is found.
        /// </summary>
        private void DisableButton(IDialogFrame dialogFrame, bool enableButton)
        {
            if (dialogFrame.DialogButtons != null)
            {
                IDialogFrameButton button = DialogFrameUtilities.GetButton(dialogFrame, "OK");
                if (button != null)
                    button.ButtonEnabled = enableButton;
            }
        }        

        #endregion Private Methods
    }
}
