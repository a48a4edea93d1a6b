// Missing own types of the consistency framework: the message tree, the check logger and the message providers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    /// <summary>One node of the message tree of a check run.</summary>
    public partial interface ICheckConsistencyInfo
    {
        string Message { get; }
        object MessageCode { get; }
        MessageKind Class { get; }
        ICheckConsistencyInfo ParentMessage { get; }
        IList<ICheckConsistencyInfo> ChildMessages { get; }
        bool IsSystemNode { get; }
        object GotoNavigator { get; }
        bool ContainsRelevantChildMessages { get; }
        dynamic UserKHPBlockState { get; set; }
    }

    /// <summary>Writes the messages of a check run below a root node and hands each one to the output.</summary>
    public partial interface ICheckConsistencyLogger
    {
        ICheckConsistencyInfo RootInfoObject { get; }
        ICheckConsistencyInfo Add(MessageKind kind, object messageCode, string message, object gotoNavigator);
        void ReportSuccess();
        void LogException(string message);
    }

    /// <summary>The texts of one component's messages, by local message number.</summary>
    public partial interface IConsistencyMessageProvider
    {
        string ComponentShortId { get; }
        int ProductId { get; }
        string GetMessageText(int localId, MessageContext context);
    }

    public partial class CheckConsistencyLogger : ICheckConsistencyLogger
    {
        public static readonly ICheckConsistencyLogger NullLogger = new CheckConsistencyLogger(CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.Root, "Null"), null);

        public CheckConsistencyLogger(ICheckConsistencyInfo rootInfoObject, Action<ICheckConsistencyInfo> writeOutput)
        {
            RootInfoObject = rootInfoObject;
            WriteOutput = writeOutput;
        }

        public ICheckConsistencyInfo RootInfoObject { get; private set; }
        public Action<ICheckConsistencyInfo> WriteOutput { get; private set; }

        public static ICheckConsistencyLogger Create(ICheckConsistencyInfo rootInfoObject, Action<ICheckConsistencyInfo> writeOutput)
        {
            return new CheckConsistencyLogger(rootInfoObject, writeOutput);
        }

        /// <summary>A logger below a new system node named by the format under the given root.</summary>
        public static ICheckConsistencyLogger Create(ICheckConsistencyInfo rootInfoObject, Action<ICheckConsistencyInfo> writeOutput, string format, params object[] args)
        {
            return new CheckConsistencyLogger(CheckConsistencyInfo.CreateSystemInfoNode(rootInfoObject, MessageKind.SystemNode, format, args), writeOutput);
        }

        /// <summary>A logger with a new root node named by the format.</summary>
        public static ICheckConsistencyLogger Create(Action<ICheckConsistencyInfo> writeOutput, string format, params object[] args)
        {
            return new CheckConsistencyLogger(CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.Root, format, args), writeOutput);
        }

        public static void AddChildMessageToParent(ICheckConsistencyInfo parent, ICheckConsistencyInfo child)
        {
            if (parent == null || child == null) return;
            ((CheckConsistencyInfo)child).SetParent(parent);
        }

        public ICheckConsistencyInfo Add(MessageKind kind, object messageCode, string message, object gotoNavigator)
        {
            var info = new CheckConsistencyInfo(RootInfoObject, kind, messageCode, message, gotoNavigator, false);
            WriteOutput?.Invoke(info);
            return info;
        }

        public void ReportSuccess() { Add(MessageKind.Success, null, "No inconsistencies found", null); }

        public void LogException(string message) { Add(MessageKind.Error, null, message, null); }
    }

    /// <summary>Base of the components' loggers: turns a local message number into a node of the message tree.</summary>
    public abstract partial class ConsistencyLoggerBase
    {
        protected ConsistencyLoggerBase(IConsistencyMessageProvider messageProvider, ICheckConsistencyLogger logService)
        {
            MessageProvider = messageProvider;
            BaseLogger = logService;
        }

        public IConsistencyMessageProvider MessageProvider { get; private set; }
        public ICheckConsistencyLogger BaseLogger { get; private set; }

        public ICheckConsistencyInfo Log(int localId, MessageContext context, params object[] args)
        {
            string text = MessageProvider.GetMessageText(localId, context);
            if (args != null && args.Length > 0) text += " (" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
            MessageKind kind = context == MessageContext.Repair || context == MessageContext.Repaired || context == MessageContext.RepairPerformed || context == MessageContext.RepairSuccess
                ? MessageKind.Repaired : context == MessageContext.Debug ? MessageKind.Information : MessageKind.Error;
            return BaseLogger.Add(kind, MessageProvider.ComponentShortId + localId.ToString("D3", CultureInfo.InvariantCulture), text, null);
        }

        public void ReportSuccess() { BaseLogger.ReportSuccess(); }
    }

    public static partial class ConsistencyMessages
    {
        /// <summary>The message texts of a component; a message without a catalogue entry is named by its number.</summary>
        public static IConsistencyMessageProvider GetProvider(int productId, string componentShortId)
        {
            return new NumberedMessageProvider(productId, componentShortId);
        }

        public static string GetLogStringForSplObject(ICoreObject coreObject)
        {
            return coreObject == null ? string.Empty : coreObject.ToString();
        }

        private sealed class NumberedMessageProvider : IConsistencyMessageProvider
        {
            public NumberedMessageProvider(int productId, string shortId) { ProductId = productId; ComponentShortId = shortId; }
            public string ComponentShortId { get; private set; }
            public int ProductId { get; private set; }
            public string GetMessageText(int localId, MessageContext context) { return context + " message " + ComponentShortId + localId; }
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.Consistency.Facade
{
    public partial class CheckConsistencyInfo : ICheckConsistencyInfo
    {
        private readonly List<ICheckConsistencyInfo> m_Children = new List<ICheckConsistencyInfo>();

        public CheckConsistencyInfo(ICheckConsistencyInfo parent, MessageKind kind, object messageCode, string message, object gotoNavigator, bool isSystemNode)
        {
            Class = kind;
            MessageCode = messageCode;
            Message = message;
            GotoNavigator = gotoNavigator;
            IsSystemNode = isSystemNode;
            SetParent(parent);
        }

        public string Message { get; private set; }
        public object MessageCode { get; private set; }
        public MessageKind Class { get; private set; }
        public ICheckConsistencyInfo ParentMessage { get; private set; }
        public IList<ICheckConsistencyInfo> ChildMessages { get { return m_Children; } }
        public bool IsSystemNode { get; private set; }
        public object GotoNavigator { get; private set; }
        public dynamic UserKHPBlockState { get; set; }

        /// <summary>Whether any message below is more than a system node.</summary>
        public bool ContainsRelevantChildMessages { get { return m_Children.Any(c => !c.IsSystemNode || c.ContainsRelevantChildMessages); } }

        internal void SetParent(ICheckConsistencyInfo parent)
        {
            ParentMessage = parent;
            var p = parent as CheckConsistencyInfo;
            if (p != null && !p.m_Children.Contains(this)) p.m_Children.Add(this);
        }

        public static ICheckConsistencyInfo CreateSystemInfoNode(ICheckConsistencyInfo parent, MessageKind kind, string format, params object[] args)
        {
            string text = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            return new CheckConsistencyInfo(parent, kind, null, text, null, true);
        }

        public static ICheckConsistencyInfo CreateSummaryNode(string format, int repairCount, int errorCount, int criticalWarningCount, int warningCount)
        {
            return CreateSystemInfoNode(null, MessageKind.Root, format, repairCount, errorCount, criticalWarningCount, warningCount);
        }

        public override string ToString() { return Message; }
    }
}
