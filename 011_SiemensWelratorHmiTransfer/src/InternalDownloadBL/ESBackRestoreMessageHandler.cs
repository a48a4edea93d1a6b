using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.Transfer.Interfaces;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// ESBackRestoreMessageHandler, will handle all the messages related to scs event service.
    /// But will log only the scs event service progress related messages, because this messages
    /// will ensure the status of backup feedback.
    /// </summary>
    internal class ESBackRestoreMessageHandler : IMessageHandler
    {
        private const string ServiceId = "HmiBackupFeedback";
        private IFeedbackService feedbackService = null;
        private bool confirmationDialogExists = false;
        private IFeedback feedback = null;
        private string captionResourceId = null;
        private string detailedTextResourceId = null;
        private string infoTextResourceId = null;
        private MessageCellParameters messageCellParameter = null;
        private MultiLanguageString caption = null;
        private MultiLanguageString detailedText = null;
        private MultiLanguageString infoText = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="feedbackService">feedback service</param>
        /// <param name="feedback">feedback</param>
        public ESBackRestoreMessageHandler(IFeedbackService feedbackService, IFeedback feedback)
        {
            this.feedbackService = feedbackService;
            this.feedback = feedback;
        }

        /// <summary>
        /// Custom parameters for log method 
        /// </summary>
        public MessageCellParameters MessageCellParameter
        {
            get
            {
                // Created once on first read and reused for every log call unless replaced through
                // the setter.
                if (messageCellParameter == null)
                {
                    messageCellParameter = new MessageCellParameters(null,
                                                                     "Parameter 1",
                                                                     "Parameter 2"
                                                                    );
                }
                return messageCellParameter;
            }

            set
            {
                messageCellParameter = value;
            }
        }

        public MultiLanguageString Caption
        {
            get
            {
                // The text is rebuilt from the resource id on every read, so a value assigned
                // through the setter is replaced on the next get.
                if (captionResourceId != null)
                {
                    // Resources are looked up in this type's assembly, keyed by the id stored by
                    // the last start message.
                    caption = new MultiLanguageString(captionResourceId, typeof(ESBackRestoreMessageHandler));
                }
                else
                {
                    caption = string.Empty;
                }
                return caption;
            }
            set { caption = value; }
        }

        public MultiLanguageString InfoText
        {
            get
            {
                if (infoTextResourceId != null)
                {
                    infoText = new MultiLanguageString(infoTextResourceId, typeof(ESBackRestoreMessageHandler));
                }
                else
                {
                    infoText = string.Empty;
                }
                return infoText;
            }
            set { infoText = value; }
        }

        public MultiLanguageString DetailedText
        {
            get
            {
                if (detailedTextResourceId != null)
                {
                    detailedText = new MultiLanguageString(detailedTextResourceId, typeof(ESBackRestoreMessageHandler));
                }
                else
                {
                    detailedText = string.Empty;
                }
                return detailedText;
            }
            set { detailedText = value; }
        }

        /// <summary>
        /// Get the value whether backup is cancelled.
        /// Gets the value from the feedback extender.  
        /// </summary>
        public bool IsCanceled
        {
            // active confirmation messages, "abort" has been chosen
            get
            {
                // Runs at most once per progress session: the flag is set before the confirmation
                // is shown, so later reads return false until StartProgress clears it again.
                while (CancelPressed() && !confirmationDialogExists)
                {
                    confirmationDialogExists = true;
                    // Returns true only when the user answers Yes to the confirmation; any other
                    // answer, or no message cell, keeps the transfer running.
                    if (ConfirmationMessageCell())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
        }

        
        /// <summary>
        /// A password is not supported by this handler.
        /// </summary>
        public string Password
        {
            // Always throws, so callers must not read a password from this handler.
            get { throw new NotSupportedException(); }
        }
        
        /// <summary>
        /// Receives an error code from the ScsServer; nothing is displayed.
        /// </summary>
        public void Handle(ScsServerTransferMessageCode messageId, string[] additionalText)
        {
            switch (messageId)
            {
                case ScsServerTransferMessageCode.ScsServiceError:
                    break;
            }
        }


        /// <summary>
        /// One method for all OmsReturn Codes.
        /// </summary>
        /// <param name="omsReturnCode">omsReturnCode</param>
        /// <param name="applicationErrorCode">applicationErrorCode</param>
        public void Handle(OmsReturnCode omsReturnCode, long applicationErrorCode)
        {
            switch (omsReturnCode)
            {
                // All three partner faults report the same error notice and leave the progress
                // dialog running.
                case OmsReturnCode.OMS_WARNING_NO_PARTNER:
                    {
                        ShowMessageOnInformationWindowInspector("BACKUP_FEEDBACK_ERROROCCURRED_ID");
                        break;
                    }
                case OmsReturnCode.AQOMS_ERR_PARTNER_ENDED:
                    {
                        ShowMessageOnInformationWindowInspector("BACKUP_FEEDBACK_ERROROCCURRED_ID");
                        break;
                    }
                case OmsReturnCode.OMS_PARTNER_ABORT:
                    {
                        ShowMessageOnInformationWindowInspector("BACKUP_FEEDBACK_ERROROCCURRED_ID");
                        break;
                    }
            } // end switch
        }

        /// <summary>
        /// One method for all Scs transfer messages
        /// </summary>
        /// <param name="messageCode">messageCode</param>
        public void Handle(ScsClientTransferMessageCode messageCode)
        {
            switch (messageCode)
            {
                case ScsClientTransferMessageCode.ScsBackupStarted:
                    ShowMessageOnInformationWindowInspector("BACKUP_FEEDBACK_BACKUPSTARTED_ID");
                    // Backup sets no detailed text id, so DetailedText is whatever an earlier OS
                    // update start left, or empty if there was none.
                    captionResourceId = "BACKUP_FEEDBACK_BACKUPSTARTED_ID";
                    infoTextResourceId = "Backup_Feedback_BackupStarted";
                    // Resource ids must be set before StartProgress, because Start reads Caption,
                    // InfoText and DetailedText at that moment.
                    StartProgress();
                    break;
                case ScsClientTransferMessageCode.ScsUpdateOSStarted:
                    captionResourceId = "UpdateOS_Feedback_UpdateOSStartedCaption";
                    detailedTextResourceId = "UpdateOS_Feedback_UpdateOSStarted";
                    infoTextResourceId = "UpdateOS_Feedback_UpdateOSStartedInfo";
                    StartProgress();
                    ShowMessageOnInformationWindowInspector("UPDATEOS_FEEDBACK_UPDATESTARTED_ID");
                    break;
                // Success and failure close the dialog; Complete does nothing if no dialog was
                // started.
                case ScsClientTransferMessageCode.ScsUpdateOSSuccess:
                    ShowMessageOnInformationWindowInspector("UPDATEOS_FEEDBACK_UPDATESUCCESS_ID");
                    EndProgress();
                    break;
                case ScsClientTransferMessageCode.ScsUpdateOSFailed:
                    ShowMessageOnInformationWindowInspector("UPDATEOS_FEEDBACK_UPDATEFAILED_ID");
                    EndProgress();
                    break;
                // A cancelled OS update logs a notice and closes the dialog.
                case ScsClientTransferMessageCode.ScsUpdateOSCanceled:

                    ShowMessageOnInformationWindowInspector("UPDATEOS_FEEDBACK_CONNECTIONFAILED_ID");
                    EndProgress();
                    break;

                default: break;
            }
        }

        /// <summary>
        /// One method for all Offline Scs transfer messages
        /// </summary>
        /// <param name="messageCode">messageCode</param>
        public void HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode)
        {
        }
        /// <summary>
        /// Routed connections are not used in this BL
        /// </summary>
        /// <param name="isRoutedConnection"></param>
        public void SetIsRoutedConnection(bool isRoutedConnection)
        {

        }
        public void HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode, string[] additionalTexts)
        {
            // Not used in this BL
        }

        public void Handle(ScsServerTransferMessageCode messageId, List<ScsServerTransferMessageCode> hints)
        {
            // Not used in this BL
        }

        /// <summary>
        /// Starts the backup feedback
        /// </summary>
        private void StartProgress()
        {
            // Start a feedback dialog
            feedback.Start(100, Caption, InfoText, DetailedText);
            // Re-arms the cancel confirmation for the new session.
            confirmationDialogExists = false;
        }

        /// <summary>
        /// Shows a confirmation message box to confirm whether to close.
        /// </summary>
        private bool ConfirmationMessageCell()
        {
            // Logged with the Logbook strategy, the message cell carries the user's answer in
            // ConfirmationResult.
            IMessageCell msg = feedbackService.DefaultContext.Log(ServiceId,
                                                                  "UPDATEOS_CANCEL_CONFIRMATION_ID",
                                                                  DisplayStrategy.Logbook,
                                                                  MessageCellParameter);
            // A null cell counts as No, so the transfer continues.
            if ((msg != null) && (msg.ConfirmationResult == FeedbackService.ConfirmationResult.Yes))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Messages are displayed in information window message box
        /// </summary>
        /// <param name="messageId">Resource Id of the message</param>
        private void ShowMessageOnInformationWindowInspector(string messageId)
        {
            // Any returned message cell is ignored; these notices are informational only.
            feedbackService.DefaultContext.Log(ServiceId, messageId,
                                                                  DisplayStrategy.InformationWindowInspector,
                                                                  MessageCellParameter);
        }

        private bool CancelPressed()
        {
            // Without a started feedback there is no dialog to poll, so no cancel can be reported.
            if ((feedback != null) && (feedback.IsFeedbackStarted))
            {
                // returns a boolean value "false" if user has pressed
                // the cancel button on feedback extender
                return (!feedback.Process(0, Caption, InfoText, DetailedText));
            }
            return false;
        }


        /// <summary>
        /// Terminates the backup feedback.
        /// </summary>
        private void EndProgress()
        {
            // Stop the progress dialog
            feedback.Complete();
        }
    }
}
