/*
 * Turns status codes reported after an HMI download into entries under category lines of a load
 * message headline. Each IMessageHandler.Handle overload first builds a MessageData from its code,
 * choosing the category, category id, message id and additional text. It then passes that data to
 * the virtual Handle(MessageData), which creates a missing category line and adds the message only
 * if that line holds none with the same target, service id and message id. A server code that
 * comes with a hint list is shown first as the main message and then once per hint, using a
 * code-to-message-id table built in the constructor.
 */
namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Transfer.ScsFacade;
    using System.Collections.Generic;

    internal class EsPostDownloadDialogMessageHandler: IMessageHandler
    {
        #region Public Nested Types
        #endregion

        #region Internal Constants

        /// <summary>
        /// These names and message ids are shared by the mapping methods below. The
        /// communication-setup value serves as both a category name and a category id.
        /// </summary>
        public const string s_HmiTransferScsInfosCategory = "HMI_TRANSFER_SCS_INFOS";
        public const string HmiTransferDHCPEnabledFullDownload = "HMI_TRANSFER_DHCP_ENABLED_FULL_DOWNLOAD";
        public const string HmiTransferScsCommunicationSetupProblems = "HMI_TRANSFER_SCS_COMMUNICATION_SETUP_PROBLEMS";
        public const string HmiTransferNewIpNotReachableFullDownload = "HMI_TRANSFER_IP_NOT_REACHABLE_FULL_DOWNLOAD";

        #endregion

        #region Protected Constants

        /// <summary>
        /// Every category line and message this handler creates or looks up uses this service id,
        /// so the duplicate check in Handle is scoped to it.
        /// </summary>
        protected const string s_ServiceId = "HmiScsDownloadFeedback";

        #endregion

        #region Private Fields

        /// <summary>
        /// Maps a hint code to the message id shown for it. InitializeHintsDictionary fills it and
        /// SetMessageDataForHints reads it. Parameters named hints in the hint-handling methods
        /// shadow this field.
        /// </summary>
        private Dictionary<ScsServerTransferMessageCode, string> hints;

        #endregion

        #region Constructor

        public EsPostDownloadDialogMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData)
        {
            MessageTarget = messageTarget;
            LoadMessageHeadline = loadMessageHeadline;
            LoadData = loadData;
            IsRoutedConnection = false;
            // The hint table has to exist before the first hint list arrives, because
            // SetMessageDataForHints reads it without a null check.
            InitializeHintsDictionary();
        }

        #endregion Constructor

        #region Public Properties

        #endregion

        #region Protected Properties

        protected ILoadData LoadData { get; set; }
        protected ICoreObject MessageTarget { get; set; }
        protected ILoadMessageHeadline LoadMessageHeadline { get; set; }
        protected bool IsRoutedConnection { get; set; }
        #endregion

        #region Public Methods
        #endregion

        #region Protected Methods
        #endregion

        #region Private Properties
        #endregion

        #region Private Methods
        #endregion

        /// <summary>
        /// Handle scs message code
        /// </summary>
        /// <param name="messageCode"> Code received from server</param>
        void IMessageHandler.Handle(ScsClientTransferMessageCode messageCode)
        {
            // Client codes always go through the online-download branch, so wherever
            // SetMessageDataValues assigns a category it is HMI_TRANSFER_OVERWRITE.
            Handle(GetMessageData(messageCode, true));
        }

        /// <summary>
        /// Handle oms return and application error code
        /// </summary>
        /// <param name="omsReturnCode">Oms return code</param>
        /// <param name="applicationErrorCode">Application error code</param>
        void IMessageHandler.Handle(OmsReturnCode omsReturnCode, long applicationErrorCode)
        {
            Handle(GetMessageData(omsReturnCode, applicationErrorCode));
        }

        /// <summary>
        /// Handle scs message code with appended additional text
        /// </summary>
        /// <param name="messageId">Code received from server</param>
        /// <param name="additionalText">Additional text with message code</param>
        void IMessageHandler.Handle(ScsServerTransferMessageCode messageId, string[] additionalText)
        {
            Handle(GetMessageData(messageId, additionalText));
        }

        //used for project compilation during download. Usage:- To show the hint messages accordingly
        void IMessageHandler.Handle(ScsServerTransferMessageCode messageId, List<ScsServerTransferMessageCode> hints)
        {
            // Unlike the other overloads, this one shows the main message and then each hint, all
            // in the category picked for messageId.
            HandleWarningErrorMessagesAndHints(messageId, hints);
        }

        //unused for post download
        void IMessageHandler.HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode)
        {
        }

        //unused for post download
        void IMessageHandler.HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode, string[] additionalTexts)
        {
        }

        void IMessageHandler.SetIsRoutedConnection(bool isRoutedConnection)
        {
            IsRoutedConnection = isRoutedConnection;
            return;
        }

        bool IMessageHandler.IsCanceled
        {
            get
            {
                // This handler cannot cancel post-download handling; the flag is a constant false.
                return false;
            }
        }
        string IMessageHandler.Password
        {
            get
            {
                // Need to set the password here. This is used to establish a secured connection with the HMI Runtime
                // in scs engine.
                string password = null;
                // Returns the first entry stored under SecureTransferPassword. The result is null
                // when the load info is not a string-to-string-array dictionary, lacks that key,
                // or holds an empty array for it.
                var loadIngorInfo = LoadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
                if (null != loadIngorInfo && loadIngorInfo.ContainsKey("SecureTransferPassword") 
                    && loadIngorInfo["SecureTransferPassword"].Length > 0)
                {
                    password = loadIngorInfo["SecureTransferPassword"][0];
                }
                return password;
            }
        }


        protected virtual void Handle(MessageData messageData)
        {
            // Hidden data returns before any category line is looked up or created, so a hidden
            // message never leaves an empty category behind.
            if (messageData.DoNotShow)
            {
                return;
            }
            // Category lines are found by name and created on first use, with the category id
            // taken from MessageData.
            ILoadMessageCategoryLine messageCategoryLine = this.LoadMessageHeadline.LookForCategoryLine(messageData.CategoryName);
            if (messageCategoryLine == null)
            {
                messageCategoryLine = this.LoadMessageHeadline.AddCategoryLine(messageData.CategoryName, s_ServiceId, messageData.MessageCategoryId);
            }
            if (messageCategoryLine != null)
            {
                // A second message with the same target, service id and message id is dropped even
                // when its AdditionalText differs. Repeated codes therefore show once per category
                // line.
                if (messageCategoryLine.LookForMessage(MessageTarget, s_ServiceId, messageData.MessageId) != null)
                {
                    return;
                }
                messageCategoryLine.AddMessage(MessageTarget, s_ServiceId, messageData.MessageId, messageData.AdditionalText, messageData.Callback);
            }
        }

        private void InitializeHintsDictionary()
        {
            hints = new Dictionary<ScsServerTransferMessageCode, string>();
            // Each hint code may appear only once, because Dictionary.Add throws on a repeated
            // key.
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_KEEP_OLD_HMI_RUNTIME_PROJECT_FULL_DOWNLOAD,
                "HMI_TRANSFER_STOP_RUNTIME_CONTINUE_FULLDN");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_USE_OLD_HMI_RUNTIME_PROJECT_DELTA_DOWNLOAD,
                "HMI_TRANSFER_ABORT_DELTA_PERFORM_FULLDN");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_USE_NEW_HMI_RUNTIME_PROJECT_FULL_DOWNLOAD,
                "HMI_TRANSFER_START_RUNTIME_CONTINUE_DELTADN");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_CONTACT_SUPPORT,
                "HMI_TRANSFER_CONTACT_SUPPORT");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_USE_NEW_HMI_RUNTIME_PROJECT_DELTA_DOWNLOAD_FAILED,
                "HMI_TRANSFER_ABORT_FULL_PERFORM_DELTADN");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_RETURN_STATE_STARTUP,
                "HMI_TRANSFER_ABORT_DELTA");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_RECOMPILE_PROJECT_DOWNLOAD_AGAIN,
                "HMI_TRANSFER_RECOMPILE_PROJECT_DN_AGAIN");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_KEEP_OLD_RUNTIME_BUT_STOP_RUNTIME,
                "HMI_TRANSFER_STOP_RUNTIME_PERFORM_FULL_DN_RESTART_RUNTIME");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_KEEP_OLD_HMI_RUNTIME_PROJECT_FULL_DOWNLOAD_DEVICE_ROLLED_BACK,
                "HMI_TRANSFER_ROLLEDBACK_HINT");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_PERFROM_FULL_DOWNLOAD,
                "HMI_TRANSFER_PERFORM_FULLDN");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_CANCEL_DN_UPDATE_RUNTIME_MANUALLY,
                "HMI_TRANSFER_CANCEL_DN_UPDATE_RUNTIME_MANUALLY");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_CANCEL_DN_INSTALL_ADDON_MANUALLY,
                "HMI_TRANSFER_CANCEL_DN_INSTALL_ADDON_MANUALLY");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_CANCEL_DN_UPDATE_ADDON_MANUALLY,
                "HMI_TRANSFER_CANCEL_DN_UPDATE_ADDON_MANUALLY");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_CHECK_FILE_SYSTEM_MANUALLY,
                "HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_CHECK_FILE_SYSTEM_MANUALLY_UPDATE_ADDON_MANUALLY,
                "HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY_UPDATE_ADDON_MANUALLY");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_CANCEL_DN_DELETE_PROJECT_MANUALLY_PERFORM_DN_MANUALLY,
                "HMI_TRANSFER_CANCEL_DN_DELETE_PROJECT_MANUALLY_PERFORM_DN_MANUALLY");
            hints.Add(ScsServerTransferMessageCode.OMS_SCS_REPEAT_DOWNLOAD,
                "HMI_TRANSFER_REPEAT_DOWNLOAD");
        }
        
        private MessageData GetMessageData(ScsServerTransferMessageCode msgId, string[] additionalText)
        {
            MessageData retVal = new MessageData();
            retVal.Callback = null;
            // The range category is set first, and ModifyMessageDataForMessageId runs afterwards.
            // Its message id, category override or hide flag must win over the range defaults, so
            // the order matters.
            SetGenericCatergoryAndMessageCatergoryId(msgId, ref retVal);
            // Null or empty additional text becomes an empty array, so AdditionalText is never
            // null on this path.
            if (additionalText == null || additionalText.Length == 0)
            {
                retVal.AdditionalText = new string[] { };
            }
            else
            {
                retVal.AdditionalText = additionalText;
            }
            ModifyMessageDataForMessageId(msgId, ref retVal);
            return retVal;
        }

        private MessageData GetMessageData(ScsClientTransferMessageCode messageCode, bool isOnlineDownload)
        {
            MessageData retVal = new MessageData();
            retVal.Callback = null;
            retVal.AdditionalText = new string[] { };
            string categoryName;
            // Only the true branch is reached from this class, through the client-code Handle
            // overload.
            if (isOnlineDownload)
            {
                categoryName = "HMI_TRANSFER_OVERWRITE";
            }
            else
            {
                categoryName = "HMI_TRANSFER_PRESELECTION";
            }
            // A code outside the switch in SetMessageDataValues keeps only the null callback and
            // the empty text set above.
            retVal = SetMessageDataValues(messageCode, categoryName, retVal);
            return retVal;
        }

        private MessageData GetMessageData(OmsReturnCode omsReturnCode, long applicationSpecificReturnCode)
        {
            MessageData retVal = new MessageData();
            retVal.Callback = null;
            // The default additional text is the return code read as an unsigned 32-bit decimal,
            // so an underlying -1 becomes 4294967295.
            retVal.AdditionalText = new string[] { unchecked((uint)omsReturnCode).ToString() };
            // For return codes not listed below, category and message ids stay unset and only the
            // additional text is filled.
            switch (omsReturnCode)
            {
                case OmsReturnCode.ANY_OMS_ERROR:
                    retVal.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
                    retVal.MessageCategoryId = "HMI_TRANSFER_ERRORS";
                    retVal.MessageId = "HMI_TRANSFER_OMS_ERROR";
                    // For a generic OMS error the application code replaces that text, in
                    // uppercase hex. For example, 255 becomes FF, and -1 becomes FFFFFFFFFFFFFFFF
                    // because the value is a long.
                    retVal.AdditionalText = new string[] { applicationSpecificReturnCode.ToString("X") };
                    break;
                case OmsReturnCode.COMMUNICATION_LOST:
                    retVal.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
                    retVal.MessageCategoryId = "HMI_TRANSFER_ERRORS";
                    retVal.MessageId = "HMI_TRANSFER_CONNECTION_LOST";
                    break;
                case OmsReturnCode.OMS_TOO_MANY_SESSIONS:
                    retVal.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
                    retVal.MessageCategoryId = "HMI_TRANSFER_ERRORS";
                    retVal.MessageId = "HMI_TRANSFER_TOOMANYSESSIONS_ERROR";
                    break;
            }
            return retVal;
        }
        private MessageData SetMessageDataValues(ScsClientTransferMessageCode messageCode, string categoryName, MessageData retVal)
        {
            switch (messageCode)
            {
                // This case sets only the message id; category name and category id stay as the
                // caller left them.
                case ScsClientTransferMessageCode.OMS_SCS_DELTA_DOWNLOAD_RESTRICTION_FULL_DOWNLOAD_NECESSARY:
                    retVal.MessageId = "HMI_TRANSFER_DELTA_RESTRICTION_FULL_DOWNLOAD";
                    break;
                case ScsClientTransferMessageCode.OMS_SCS_DHCP_ENABLED_FULL_DOWNLOAD:
                    {
                        retVal.MessageId = HmiTransferDHCPEnabledFullDownload;
                        retVal.MessageCategoryId = HmiTransferScsCommunicationSetupProblems;
                        retVal.CategoryName = categoryName;
                    }
                    break;
                case ScsClientTransferMessageCode.OMS_SCS_NEW_IP_NOT_REACHABLE_FULL_DOWNLOAD:
                    {
                        retVal.MessageId = HmiTransferNewIpNotReachableFullDownload;
                        retVal.MessageCategoryId = HmiTransferScsCommunicationSetupProblems;
                        retVal.CategoryName = categoryName;
                    }
                    break;
                case ScsClientTransferMessageCode.OMS_SCS_NEW_IP_NOT_REACHABLE_FULL_DOWNLOAD_ONPNIE:
                    {
                        retVal.MessageId = "HMI_TRANSFER_IP_NOT_REACHABLE_ONPNIE_FULL_DOWNLOAD";
                        retVal.MessageCategoryId = HmiTransferScsCommunicationSetupProblems;
                        retVal.CategoryName = categoryName;
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Every case that keeps the message visible sets its own message id, so only the category
        /// from the range step survives, unless a case replaces that too. Any code not named here
        /// reaches default and is hidden.
        /// </summary>
        private void ModifyMessageDataForMessageId(ScsServerTransferMessageCode msgId, ref MessageData msgData)
        {
            switch (msgId)
            {
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_INTERNAL:
                    msgData.MessageId = "HMI_TRANSFER_INTERNAL_ERROR";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_PROJECT_DIR_NOT_CREATED:
                    msgData.MessageId = "HMI_TRANSFER_CREATION_OF_PROJECT_DIRECTORY_FAIL";
                    break;
                //Scenario: Delta dn not possible because local sii on device not same
                case ScsServerTransferMessageCode.OMS_SCS_DELTA_DOWNLOAD_RESTRICTION_FULL_DOWNLOAD_NECESSARY:
                    msgData.MessageId = "HMI_TRANSFER_DELTA_RESTRICTION_FULL_DOWNLOAD";
                    break;
                //Scenario: Transfering new project without shutting HMI Runtime (RT) down, resulting in RT running with OldProject
                case ScsServerTransferMessageCode.OMS_SCS_RUNTIMESTATE_RUNTIME_ALREADY_RUNNING_ON_LOAD:
                    msgData.MessageId = "HMI_TRANSFER_RUNTIME_ALREADY_RUNNING_ON_LOAD_RESULT";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_DOMAIN_FUNCTION_ERROR_DURING_ACTIVATION:
                    msgData.MessageId = "HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ACTIVATION";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_RUNTIME_COMM_LOCK_NOT_SENT:
                    // This code moves the message out of its range category into the
                    // communication-setup category and category id.
                    msgData.CategoryName = HmiTransferScsCommunicationSetupProblems;
                    msgData.MessageCategoryId = HmiTransferScsCommunicationSetupProblems;
                    msgData.MessageId = "HMI_RUNTIME_COMMUNICATION_LOCK";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_SCS_BUSY:
                    msgData.MessageId = "HMI_TRANSFER_REJECT_DUE_TO_OTHER_ACTIVITY";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_NO_ACCESS_TO_RT_COMPONENT:
                    msgData.MessageId = "HMI_TRANSFER_NO_ACCESS_RT_COMPONENT_CFG";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_INVALID_CONFIG_OF_PROJECT:
                    msgData.MessageId = "HMI_TRANSFER_INVALID_CONFIG_OF_PROJECT_PERFORM_FULLDN";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_RULLBACK_ERROR_DOMAIN_FUNCTION_ERROR:
                    msgData.MessageId = "HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ROLLBACK";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_OLD_PROJECT_NOT_RESTORED:
                    msgData.MessageId = "HMI_TRANSFER_RESTORE_OF_PROJECT_FAILED";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ROLLBACK_ERROR:
                    msgData.MessageId = "HMI_TRANSFER_ROLLBACK_FAILURE";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_INT_TRANSFER_IDENTIFIER_PARAMS_MISSING:
                    msgData.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
                    msgData.MessageCategoryId = "HMI_TRANSFER_ERRORS";
                    msgData.MessageId = "HMI_TRANSFER_SCS_REPLY_INVALID_FORMAT";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_RETURN_OUT_OF_MEMORY:
                    msgData.MessageId = "HMI_NOT_ENOUGH_MEMORY";
                    break;
                case ScsServerTransferMessageCode.OMS_SCS_KEEP_OLD_HMI_RUNTIME_PROJECT_FULL_DOWNLOAD_DEVICE_ROLLED_BACK:
                    msgData.MessageId = "HMI_TRANSFER_ROLLEDBACK_HINT";
                    break;
                //Following Non-UI scenarios should not be displayed to UI
                case ScsServerTransferMessageCode.OMS_SCS_BUSY:
                case ScsServerTransferMessageCode.OMS_SCS_RETURN_METHOD_NOT_SUPPORTED:
                case ScsServerTransferMessageCode.OMS_SCS_RETURN_INVALID_PARAMETER:
                case ScsServerTransferMessageCode.OMS_SCS_RETURN_STATE_INVALID:
                case ScsServerTransferMessageCode.OMS_SCS_RETURN_INVALID_MULTIPART_LENGTH:
                case ScsServerTransferMessageCode.OMS_SCS_EXECUTION_SUCCEEDED:
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_DRIVE_LETTER_NOT_VALID:
                case ScsServerTransferMessageCode.OMS_SCS_ERROR_OPERATION_NOT_VALID:
                case ScsServerTransferMessageCode.OMS_SCS_KEEP_OLD_HMI_RUNTIME_PROJECT:
                // Default shares the hide branch, so a server code with no case of its own is
                // never shown as a main message.
                default:
                    msgData.DoNotShow = true;
                    break;
            }
        }

        private void HandleWarningErrorMessagesAndHints(ScsServerTransferMessageCode msgId, List<ScsServerTransferMessageCode> hints)
        {
            // Additional text is not filled on this path, unlike in GetMessageData for server
            // codes.
            MessageData retVal = new MessageData();
            retVal.Callback = null;
            SetGenericCatergoryAndMessageCatergoryId(msgId, ref retVal);
            // With a null list Hints stays unset, and HandleHints then adds nothing.
            if (null != hints)
            {
                retVal.Hints = hints;
            }
            ModifyMessageDataForMessageId(msgId, ref retVal);
            // The main message is handled before its hints. A mapped hint clears DoNotShow, so
            // hints still appear even when the main message itself was hidden.
            Handle(retVal);
            HandleHints(retVal);
        }

        private void SetGenericCatergoryAndMessageCatergoryId(ScsServerTransferMessageCode msgId, ref MessageData retVal)
        {
            // The code is cast to unsigned so the thresholds compare without sign. Values from
            // 0x60000000 up are info, 0x50000000 to 0x5FFFFFFF are warnings, 0x40000000 to
            // 0x4FFFFFFF are errors, and anything lower is a communication-setup problem. A value
            // with the top bit set lands in info.
            uint code = unchecked((uint)msgId);
            if (code >= 0x60000000u)
            {
                SetMessageDataValues(s_HmiTransferScsInfosCategory, "HMI_TRANSFER_SCS_INFO", ref retVal);
            }
            else if (code >= 0x50000000u)
            {
                SetMessageDataValues("HMI_TRANSFER_SCS_WARNINGS", "HMI_TRANSFER_SCS_WARNING", ref retVal);
            }
            else if (code >= 0x40000000u)
            {
                SetMessageDataValues("HMI_TRANSFER_SCS_ERRORS", "HMI_TRANSFER_SCS_ERROR", ref retVal);
            }
            else
            {
                SetMessageDataValues(HmiTransferScsCommunicationSetupProblems, "HMI_TRANSFER_SCS_COMMUNICATION_SETUP_PROBLEM", ref retVal);
            }
        }
        
        /// <summary>
        /// Reuses one MessageData for all hints. An unknown hint sets DoNotShow, and each mapped
        /// hint clears it again, so only unknown hints are hidden.
        /// </summary>
        private void HandleHints(MessageData messageData)
        {
            // Null and empty hint lists both add nothing.
            if (null != messageData.Hints && messageData.Hints.Count != 0)
            {
                foreach (ScsServerTransferMessageCode hint in messageData.Hints)
                {
                    // Category name and category id are left alone, so every hint lands in the
                    // main message's category line under its own message id.
                    SetMessageDataForHints(hint, ref messageData);
                    Handle(messageData);
                }
            }
        }

        private void SetMessageDataForHints(ScsServerTransferMessageCode hint, ref MessageData messageData)
        {
            if (hints.ContainsKey(hint))
            {
                messageData.MessageId = hints[hint];
                messageData.DoNotShow = false;
            }
            else
            {
                messageData.DoNotShow = true;
            }
        }

        /// <summary>
        /// On this generic path the category name doubles as the category id.
        /// </summary>
        private void SetMessageDataValues(string categoryName, string messageId, ref MessageData retVal)
        {
            retVal.CategoryName = categoryName;
            retVal.MessageCategoryId = categoryName;
            retVal.MessageId = messageId;
        }
    }
}
