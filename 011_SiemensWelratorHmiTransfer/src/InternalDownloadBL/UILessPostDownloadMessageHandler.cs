namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Transfer.ScsFacade;

    /// <summary>
    /// Message handler class with the ability to support UiLess download.
    /// Contains the logic to convert messages received by DLL into strings
    /// and display them in context manner.
    /// </summary>
    internal class UILessPostDownloadMessageHandler : EsPostDownloadDialogMessageHandler
    {
        #region Private Fields

        private DisplayStrategy m_displayStrategy;
        private IFeedbackContext m_feedbackContext;
        private IMessageCell m_parentMessageCell;

        #endregion

        #region Constructor

        public UILessPostDownloadMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline,
            ILoadData loadData, IMessagePathFactory messagePathFactory, IBrowsable parent)
            : base(messageTarget, loadMessageHeadline, loadData)
        {
            // Assigns the same values the base constructor already stored; IsRoutedConnection is
            // false in both places.
            MessageTarget = messageTarget;
            LoadMessageHeadline = loadMessageHeadline;
            LoadData = loadData;
            IsRoutedConnection = false;

            //Initiliaze the feedbackContext 
            m_feedbackContext = messagePathFactory.FeedbackContext;
            m_displayStrategy = messagePathFactory.DisplayStrategy;
            m_parentMessageCell = messagePathFactory.GetMessageCell(parent);
        }

        #endregion

        #region Private Methods (overridden from base class)

        /// <summary>
        /// Overridden base class method to add messages to categories
        /// </summary>
        /// <param name="messageData">Messagedata to be handled</param>
        protected override void Handle(MessageData messageData)
        {

            if (messageData.DoNotShow) return; //Not to be displayed in any category

            // Same flow as the base Handle: suppressed data is skipped, the category is created if
            // missing, and duplicates are dropped. In addition, each newly added message is
            // written to the feedback context.
            ILoadMessageCategoryLine categoryLine = this.LoadMessageHeadline.LookForCategoryLine(messageData.CategoryName);
            if (categoryLine == null)
            {
                categoryLine = this.LoadMessageHeadline.AddCategoryLine(messageData.CategoryName,
                    s_ServiceId, messageData.MessageCategoryId);
            }
            if (categoryLine != null)
            {
                ILoadMessage message = categoryLine.LookForMessage(MessageTarget, s_ServiceId, messageData.MessageId);
                //don't re-add message
                if (null != message) return;

                message = categoryLine.AddMessage(MessageTarget,
                                s_ServiceId,
                                messageData.MessageId,
                                messageData.AdditionalText,
                                messageData.Callback);
                // AddMessage may return null; the logger checks for this and then skips logging.
                LogMesssagesInFeedbackContext(message);
            }
        }

        /// <summary>
        /// Method to log messages to applicationlog
        /// </summary>
        /// <param name="loadMessage">Loadmessage which has to be logged</param>
        private void LogMesssagesInFeedbackContext(ILoadMessage loadMessage)
        {
            ILoadMessage _loadMessage = loadMessage;
            //Create and Populate the complete message
            if (null != m_feedbackContext && null != m_parentMessageCell && null != _loadMessage)
            {
                //default type
                string type = "TRANSFER_MESSAGE";

                // Log type follows readiness: ERROR and FATAL become "TRANSFER_ERROR", every other
                // value stays "TRANSFER_MESSAGE".
                if (ILoadMessageReadyForLoadValues.ERROR == _loadMessage.ReadyForLoad
                    || ILoadMessageReadyForLoadValues.FATAL == _loadMessage.ReadyForLoad)
                {
                    type = "TRANSFER_ERROR";
                }
                m_feedbackContext.Log("HmiDownloadFeedback", type,
                                  m_displayStrategy,
                                  new MessageCellParameters(null,
                                      new object[] { _loadMessage.MessageText }),
                                  null,
                                  m_parentMessageCell);
            }
        }

        #endregion
    }
}
