// Stand-in for the host's feedback service (output window and message boxes): messages are kept as a tree of message cells; a message that asks the user is answered with the answer the user gave beforehand.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Automation.ObjectFrame.CheckRepair;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.CommonServices
{
    /// <summary>The output window: the logged messages below their parent cells.</summary>
    public sealed partial class StandInFeedbackContext
    {
        private readonly Dictionary<MessageClass, bool> m_AddToMessageList = new Dictionary<MessageClass, bool>();

        public StandInFeedbackContext() { Proxy = StandInProxy.Create<IFeedbackContext>(this); }

        public IFeedbackContext Proxy { get; private set; }

        /// <summary>The feedback service DLC whose default context is this output window.</summary>
        public IDlc CreateServiceDlc() { return (IDlc)StandInProxy.Create<IFeedbackService>(new Service(this), typeof(IDlc)); }

        /// <summary>The top-level cells in the order they were logged.</summary>
        public List<StandInMessageCell> Cells { get; } = new List<StandInMessageCell>();

        /// <summary>The message logged last at the top of the output window.</summary>
        public IMessageCell LastMessage { get { return Cells.Count == 0 ? null : Cells[Cells.Count - 1].Proxy; } }

        /// <summary>The message list the output window shows.</summary>
        public List<StandInMessageCell> ActiveMessageList { get { return Cells; } }

        /// <summary>What the user answers a message that asks for confirmation.</summary>
        public ConfirmationResult Answer { get; set; } = ConfirmationResult.Cancel;

        public IMessageCell Log(string resourceGroup, string messageId, DisplayStrategy show)
        {
            return Add(null, MessageClass.Message, resourceGroup + "/" + messageId).Proxy;
        }

        public IMessageCell Log(string resourceGroup, string messageId, DisplayStrategy show, MessageCellParameters parameters)
        {
            return Log(resourceGroup, messageId, show);
        }

        public IMessageCell LogDirect(object messageClass, int arg1, int arg2, MultiLanguageString message, object arg4, bool arg5, object gotoNavigator)
        {
            return Add(null, (MessageClass)messageClass, message).Proxy;
        }

        public IMessageCell LogDirect(object messageClass, int arg1, int arg2, MultiLanguageString message, object arg4, bool arg5, object gotoNavigator, int arg7, object arg8,
                                      bool arg9, object arg10, object arg11, int arg12, int arg13, object arg14, object arg15, IMessageCell parentCell)
        {
            return Add((StandInMessageCell)StandInProxy.TargetOf(parentCell), (MessageClass)messageClass, message).Proxy;
        }

        public IDisposable CreateBulkLoggingGate() { return new Gate(); }

        public bool GetShallAddToMessageList(object messageClass)
        {
            bool add;
            return !m_AddToMessageList.TryGetValue((MessageClass)messageClass, out add) || add;
        }

        public void SetShallAddToMessageList(MessageClass messageClass, bool add) { m_AddToMessageList[messageClass] = add; }

        public void MakeMessageListViewsVisible() { }

        private StandInMessageCell Add(StandInMessageCell parent, MessageClass messageClass, object text)
        {
            var cell = new StandInMessageCell(messageClass, Convert.ToString(text), Answer);
            if (parent == null) Cells.Add(cell);
            else parent.Children.Add(cell);
            return cell;
        }

        /// <summary>The messages as indented lines, each with its class.</summary>
        public IEnumerable<string> Lines()
        {
            return Cells.SelectMany(c => c.Lines(""));
        }

        private sealed class Service
        {
            private readonly StandInFeedbackContext m_Context;
            public Service(StandInFeedbackContext context) { m_Context = context; }
            public object DefaultContext { get { return m_Context.Proxy; } }
            public bool Attach(IWorkingContext workingContext) { return true; }
            public void PostAttach() { }
            public void PreDetach() { }
            public void Detach() { }
        }

        private sealed class Gate : IDisposable
        {
            public void Dispose() { }
        }
    }

    /// <summary>One message of the output window with the messages below it.</summary>
    public sealed partial class StandInMessageCell
    {
        public StandInMessageCell(MessageClass messageClass, string text, ConfirmationResult answer)
        {
            MessageClass = messageClass;
            Text = text;
            ConfirmationResult = answer;
            Proxy = StandInProxy.Create<IMessageCell>(this);
        }

        public IMessageCell Proxy { get; private set; }
        public MessageClass MessageClass { get; private set; }
        public object Text { get; private set; }
        public ConfirmationResult ConfirmationResult { get; private set; }
        public List<StandInMessageCell> Children { get; } = new List<StandInMessageCell>();

        public void FlushDelayed(object context, DisplayStrategy show) { }

        public IEnumerable<string> Lines(string indent)
        {
            return new[] { indent + MessageClass + ": " + Text }.Concat(Children.SelectMany(c => c.Lines(indent + "  ")));
        }
    }
}
