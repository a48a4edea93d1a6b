using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Message handler class with the ability to support UiLess download.
    /// Contains the logic to convert messages received by DLL into strings
    /// and display them in context manner.
    /// </summary>
    internal class UILessDownloadMessageHandler : EsDialogMessageHandler
    {
        #region Private Fields

        /// <summary>
        /// Feedback context, display strategy and parent cell come from the message path factory.
        /// If the context or the cell is null, logging is skipped while dialog messages still work.
        /// </summary>
        private DisplayStrategy m_displayStrategy;
        private IFeedbackContext m_feedbackContext;
        private IMessageCell m_parentMessageCell;

        #endregion

        #region Constructor

        public UILessDownloadMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline,
            ILoadData loadData, IMessagePathFactory messagePathFactory, IBrowsable parent)
            : base(messageTarget, loadMessageHeadline, loadData)
        {
            // Sets the base fields again after the base constructor with the same values.
            m_messageTarget = messageTarget;
            m_loadMessageHeadline = loadMessageHeadline;
            m_loadData = loadData;
            m_isRoutedConnection = false;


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
            //not to be displayed in any category
            if (messageData.DoNotShow) { return; }
            ILoadMessageCategoryLine categoryLine = m_loadMessageHeadline.LookForCategoryLine(messageData.CategoryName);
            if (null == categoryLine)
            {
                categoryLine = m_loadMessageHeadline.AddCategoryLine(messageData.CategoryName,
                    s_ServiceId, messageData.MessageCategoryId);
            }
            if (null != categoryLine)
            {
                // Only a newly added message is logged, so a duplicate id produces neither a
                // second dialog entry nor a second log line.
                ILoadMessage message = categoryLine.LookForMessage(m_messageTarget, s_ServiceId, messageData.MessageId);
                //don't re-add message
                if (null != message) { return; }
                message = categoryLine.AddMessage(m_messageTarget,
                                s_ServiceId,
                                messageData.MessageId,
                                messageData.AdditionalText,
                                messageData.Callback);
                LogMesssagesInFeedbackContext(message);
            }
        }

        /// <summary>
        /// Method to log messages to applicationlog
        /// </summary>
        /// <param name="loadMessage">Loadmessage which has to be logged</param>
        private void LogMesssagesInFeedbackContext(ILoadMessage loadMessage)
        {
            //Create and Populate the complete message
            if (null != m_feedbackContext && null != m_parentMessageCell && null != loadMessage)
            {
                //default type
                string type = "TRANSFER_MESSAGE";

                // ERROR and FATAL readiness are logged as "TRANSFER_ERROR"; every other readiness
                // value is logged as "TRANSFER_MESSAGE".
                if (ILoadMessageReadyForLoadValues.ERROR == loadMessage.ReadyForLoad
                    || ILoadMessageReadyForLoadValues.FATAL == loadMessage.ReadyForLoad)
                {
                    type = "TRANSFER_ERROR";
                }
                m_feedbackContext.Log("HmiDownloadFeedback", type,
                                  m_displayStrategy,
                                  new MessageCellParameters(null,
                                      new object[] { loadMessage.MessageText }),
                                  null,
                                  m_parentMessageCell);
            }
        }

        #endregion
    }
}
