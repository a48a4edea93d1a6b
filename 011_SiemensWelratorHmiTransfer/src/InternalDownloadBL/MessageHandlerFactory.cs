using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Creates the dialog, post-download, UI-less and progress message handlers that download code
    /// uses through IMessageHandlerFactory.
    /// </summary>
    public class MessageHandlerFactory : DlcBase, IMessageHandlerFactory
    {
        #region IMessageHandlerFactory Members

        /// <summary>
        /// Delegate specifying the method(s) to register for MessageHandler creation with UI Messages.
        /// </summary>
        /// <param name="messageTarget">Output window where the messages are to be logged.</param>
        /// <returns>Message handler with UI update capability.</returns>
        public IMessageHandler CreateDialogMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData)
        {
            // Used during the download itself; post-download results go through
            // CreatePostDownloadMessageHandler.
            return new EsDialogMessageHandler(messageTarget, loadMessageHeadline, loadData);
        }

        public IMessageHandler CreatePostDownloadMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData)
        {
            return new EsPostDownloadDialogMessageHandler(messageTarget, loadMessageHeadline, loadData);
        }

        /// <summary>
        /// Delegate specifying the method(s) to register for MessageHandler creation without UI Messages.
        /// </summary>
        /// <param name="messageTarget">Output window where the messages are to be logged.</param>
        /// <returns>Message handler class with the ability to support UiLess Download.</returns>
        public IMessageHandler CreateUiLessMessageHandler(ICoreObject messageTarget,
            ILoadMessageHeadline loadMessageHeadline, ILoadData loadData, IMessagePathFactory messagePathFactory,
            IBrowsable parent)
        {
            // The UI-less handlers also write each newly added message to the feedback context.
            // The message path factory and the parent supply the log cell.
            return new UILessDownloadMessageHandler(messageTarget, loadMessageHeadline, loadData,
                messagePathFactory, parent);
        }

        public IMessageHandler CreateUiLessPostDownloadMessageHandler(ICoreObject messageTarget,
           ILoadMessageHeadline loadMessageHeadline, ILoadData loadData, IMessagePathFactory messagePathFactory,
           IBrowsable parent)
        {
            return new UILessPostDownloadMessageHandler(messageTarget, loadMessageHeadline, loadData,
                messagePathFactory, parent);
        }


        /// <summary>
        /// Delegate specifying the method(s) to register for MessageHandler creation for progress.
        /// </summary>
        /// <param name="domainServiceProcessState">IDomainServiceProcessState object to update the progress</param>
        /// <param name="parent">Scripting root object for download</param>
        /// <returns>Message handler with UI update capability to update progress.</returns>
        public IMessageHandler CreateProgressMessageHandler(IDomainServiceProcessState domainServiceProcessState,
           Action<Action> synchronizedCall, IMessagePathFactory messagePathFactory, IBrowsable parent,
            ILoadData loadData, object blObject)
        {
            return new EsProgressMessageHandler(domainServiceProcessState, synchronizedCall, messagePathFactory,
                                                        parent, loadData, blObject);
        }

        #endregion
    }
}
