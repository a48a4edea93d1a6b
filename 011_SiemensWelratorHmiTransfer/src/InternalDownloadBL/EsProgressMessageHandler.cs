/*
 * Turns every message of an HMI session transfer into one line of text and shows it as the
 * ActionInfo of a download process state. Show keeps the text as LastActionInfo. When a process
 * state was given, it then writes the text through the synchronized call, which decides the
 * thread, or directly when there is none. The handler never reports a cancel or a password and
 * ignores whether the connection is routed.
 */
namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Transfer.ScsFacade;

    /// <summary>
    /// Message handler of the download progress: each message of the session is shown as the action of the
    /// process state, on the thread that the synchronized call hands to.
    /// </summary>
    internal class EsProgressMessageHandler : IMessageHandler
    {
        private readonly IDomainServiceProcessState m_processState;
        private readonly Action<Action> m_synchronizedCall;

        /// <summary>
        /// Any argument may be null; a null process state or synchronized call is checked in Show.
        /// </summary>
        public EsProgressMessageHandler(IDomainServiceProcessState domainServiceProcessState, Action<Action> synchronizedCall,
            IMessagePathFactory messagePathFactory, IBrowsable parent, ILoadData loadData, object blObject)
        {
            m_processState = domainServiceProcessState;
            m_synchronizedCall = synchronizedCall;
            MessagePathFactory = messagePathFactory;
            Parent = parent;
            LoadData = loadData;
            BusinessLogicObject = blObject;
        }

        protected IMessagePathFactory MessagePathFactory { get; private set; }

        protected IBrowsable Parent { get; private set; }

        protected ILoadData LoadData { get; private set; }

        protected object BusinessLogicObject { get; private set; }

        /// <summary>The last progress text shown.</summary>
        internal string LastActionInfo { get; private set; }

        private void Show(string text)
        {
            // Set before the null check, so LastActionInfo holds the text even when nothing can be
            // shown.
            LastActionInfo = text;
            if (m_processState == null)
            {
                return;
            }
            // The write is wrapped in a delegate so that the synchronized call can run it on its
            // own thread.
            Action update = () => m_processState.ActionInfo = text;
            if (m_synchronizedCall != null)
            {
                m_synchronizedCall(update);
            }
            else
            {
                update();
            }
        }

        void IMessageHandler.Handle(ScsClientTransferMessageCode messageCode)
        {
            Show(messageCode.ToString());
        }

        void IMessageHandler.Handle(OmsReturnCode omsReturnCode, long applicationErrorCode)
        {
            // For example, a return code named X with application error 5 gives "X (5)".
            Show(omsReturnCode + " (" + applicationErrorCode + ")");
        }

        void IMessageHandler.Handle(ScsServerTransferMessageCode messageId, string[] additionalText)
        {
            // The extra texts follow the code, joined by spaces: code M with {"a", "b"} shows "M:
            // a b", and a null or empty array shows only "M".
            Show(additionalText != null && additionalText.Length > 0 ? messageId + ": " + string.Join(" ", additionalText) : messageId.ToString());
        }

        void IMessageHandler.Handle(ScsServerTransferMessageCode messageId, List<ScsServerTransferMessageCode> hints)
        {
            // The hints are not part of the text.
            Show(messageId.ToString());
        }

        void IMessageHandler.HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode)
        {
            Show(messageCode.ToString());
        }

        void IMessageHandler.HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode, string[] additionalTexts)
        {
            Show(additionalTexts != null && additionalTexts.Length > 0 ? messageCode + ": " + string.Join(" ", additionalTexts) : messageCode.ToString());
        }

        void IMessageHandler.SetIsRoutedConnection(bool isRoutedConnection)
        {
        }

        bool IMessageHandler.IsCanceled
        {
            // Always false, so this handler never cancels a transfer.
            get { return false; }
        }

        string IMessageHandler.Password
        {
            // No password is offered.
            get { return null; }
        }
    }
}
