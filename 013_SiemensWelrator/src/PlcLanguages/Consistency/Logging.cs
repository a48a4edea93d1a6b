// Own types of the consistency framework: the message tree, the check logger and the message providers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using Siemens.Welrator.Lang.Consistency.MessageOverview;
using ICheckConsistencyMessageCode = Siemens.Welrator.PlcLanguages.Utilities.Properties.ICheckConsistencyMessageCode;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    /// <summary>One node of the message tree of a check run.</summary>
    public partial interface ICheckConsistencyInfo
    {
        string Message { get; }
        ICheckConsistencyMessageCode MessageCode { get; }
        MessageKind Class { get; }
        ICheckConsistencyInfo ParentMessage { get; }
        IList<ICheckConsistencyInfo> ChildMessages { get; }
        bool IsSystemNode { get; }
        object GotoNavigator { get; set; }
        bool ContainsRelevantChildMessages { get; }
        dynamic UserKHPBlockState { get; set; }
    }

    /// <summary>Keeps the messages of a check run below a root node; its output action is what the callers hand the root to.</summary>
    public partial interface ICheckConsistencyLogger
    {
        ICheckConsistencyInfo RootInfoObject { get; }
        ICheckConsistencyInfo Add(MessageKind kind, ICheckConsistencyMessageCode messageCode, string message, object gotoNavigator);
        void ReportSuccess();
        void LogException(string message);
    }

    /// <summary>The texts of one component's messages, by local message number.</summary>
    public partial interface IConsistencyMessageProvider
    {
        string ComponentShortId { get; }
        int ProductId { get; }
        string GetMessageText(int localId, MessageContext context);
        /// <summary>The kind the catalogue gives a message's check text (an error when it gives none).</summary>
        MessageKind GetCheckMessageKind(int localId);
    }

    public partial class CheckConsistencyLogger : ICheckConsistencyLogger
    {
        /// <summary>
        /// The root is a system node with no parent, and the output action is null. Everything
        /// added through this shared instance collects under that one root for the life of the
        /// process.
        /// </summary>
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
            // The heading is added to rootInfoObject's children as it is created; messages then go
            // below the heading.
            return new CheckConsistencyLogger(CreateHeading(rootInfoObject, format, args), writeOutput);
        }

        /// <summary>A logger with a new root node named by the format.</summary>
        public static ICheckConsistencyLogger Create(Action<ICheckConsistencyInfo> writeOutput, string format, params object[] args)
        {
            return new CheckConsistencyLogger(CreateHeading(null, format, args), writeOutput);
        }

        /// <summary>The heading node of a logger: a node of the message tree (not a framework system node) that holds the logged messages.</summary>
        private static ICheckConsistencyInfo CreateHeading(ICheckConsistencyInfo parent, string format, object[] args)
        {
            // The format goes through string.Format only when arguments are given, so a heading
            // without arguments keeps its braces literally. "Block {0}" with 5 gives "Block 5".
            string text = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            // The kind is SystemNode but isSystemNode is false, so the heading counts as relevant
            // for ContainsRelevantChildMessages. m_IsHeading makes its Class follow its children.
            return new CheckConsistencyInfo(parent, MessageKind.SystemNode, null, text, null, false) { m_IsHeading = true };
        }

        public static void AddChildMessageToParent(ICheckConsistencyInfo parent, ICheckConsistencyInfo child)
        {
            // A null parent or child is ignored. A child that is not a CheckConsistencyInfo makes
            // the cast throw. The child is not removed from a former parent's list.
            if (parent == null || child == null) return;
            ((CheckConsistencyInfo)child).SetParent(parent);
        }

        public ICheckConsistencyInfo Add(MessageKind kind, ICheckConsistencyMessageCode messageCode, string message, object gotoNavigator)
        {
            // The constructor attaches the node under the root; nothing is written to the output
            // here.
            return new CheckConsistencyInfo(RootInfoObject, kind, messageCode, message, gotoNavigator, false);
        }

        public void ReportSuccess() { Add(MessageKind.Success, null, "No inconsistencies found", null); }

        /// <summary>Reports success below the given node (the root when none is given).</summary>
        public void ReportSuccess(ICheckConsistencyInfo rootInfoObject)
        {
            // A null node falls back to this logger's root.
            new CheckConsistencyInfo(rootInfoObject ?? RootInfoObject, MessageKind.Success, null, "No inconsistencies found", null, false);
        }

        /// <summary>
        /// This is logged as an Error without a message code, so it counts in the ErrorCount of the
        /// nodes above it.
        /// </summary>
        public void LogException(string message) { Add(MessageKind.Error, null, message, null); }
    }

    /// <summary>Base of the components' loggers: turns a local message number into a node of the message tree.</summary>
    public abstract partial class ConsistencyLoggerBase
    {
        /// <summary>
        /// Neither argument is checked; a null provider or logger fails only at the first Log.
        /// </summary>
        protected ConsistencyLoggerBase(IConsistencyMessageProvider messageProvider, ICheckConsistencyLogger logService)
        {
            MessageProvider = messageProvider;
            BaseLogger = logService;
        }

        public IConsistencyMessageProvider MessageProvider { get; private set; }
        public ICheckConsistencyLogger BaseLogger { get; private set; }

        public ICheckConsistencyInfo Log(int localId, MessageContext context, params object[] args)
        {
            // The cast selects the navigator overload instead of packing null into args.
            return Log(localId, context, (Siemens.Automation.Basics.TransactionSupport.ILocationNavigator)null, args);
        }

        /// <summary>Logs the message with a target the message list navigates to.</summary>
        public ICheckConsistencyInfo Log(int localId, MessageContext context, Siemens.Automation.Basics.TransactionSupport.ILocationNavigator gotoNavigator, params object[] args)
        {
            string text = MessageProvider.GetMessageText(localId, context);
            // With no arguments the text is used as is, braces included.
            if (args != null && args.Length > 0)
            {
                // Only a text containing "{0}" is formatted, and string.Format then throws if the
                // text has a placeholder beyond the arguments given. Any other text gets the
                // arguments appended: "Obsolete back reference" with 12, 7 gives "Obsolete back
                // reference (12, 7)".
                text = text.Contains("{0}") ? string.Format(CultureInfo.InvariantCulture, text, args)
                    : text + " (" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
            }
            // A repair message has the class its catalogue entry gives repairs (Success), which the message list shows.
            MessageKind kind = context == MessageContext.Repair || context == MessageContext.Repaired || context == MessageContext.RepairPerformed || context == MessageContext.RepairSuccess
                ? MessageKind.Success : context == MessageContext.Debug ? MessageKind.Information : MessageProvider.GetCheckMessageKind(localId);
            // The code keeps the context, so the check and repair messages of one local id stay
            // apart. The component scope is left null.
            return BaseLogger.Add(kind, new CheckConsistencyMessageCode(MessageProvider.ProductId, MessageProvider.ComponentShortId, null, localId, context), text, gotoNavigator);
        }

        /// <summary>A target that opens the element with the given id of a compile unit in its editor.</summary>
        protected static Siemens.Automation.Basics.TransactionSupport.ILocationNavigator GetLocationNavigatorForOpenCompileUnitElementInEditor(object compileUnit, int uid)
        {
            // The navigator only holds the unit and the id.
            return new CompileUnitElementNavigator { CompileUnit = compileUnit, Uid = uid };
        }

        private sealed class CompileUnitElementNavigator : Siemens.Automation.Basics.TransactionSupport.ILocationNavigator
        {
            public object CompileUnit;
            public int Uid;
        }

        public void ReportSuccess() { BaseLogger.ReportSuccess(); }
    }

    public static partial class ConsistencyMessages
    {
        /// <summary>
        /// This is filled once per process on first use and then shared by every provider.
        /// </summary>
        private static Dictionary<string, CatalogueReader.Entry> s_Catalogue;
        private static readonly object s_Lock = new object();

        /// <summary>The messages of a component as the message catalogue holds them.</summary>
        public static IConsistencyMessageProvider GetProvider(int productId, string componentShortId)
        {
            return new CatalogueMessageProvider(productId, componentShortId);
        }

        public static string GetLogStringForSplObject(ICoreObject coreObject)
        {
            return coreObject == null ? string.Empty : coreObject.ToString();
        }

        /// <summary>The catalogue, read once from the installation's message files, by product, component and local id.</summary>
        private static Dictionary<string, CatalogueReader.Entry> Catalogue
        {
            get
            {
                // The lock keeps concurrent first calls from reading the files twice. If Read
                // throws, s_Catalogue stays null and the next access reads again.
                lock (s_Lock)
                {
                    if (s_Catalogue == null)
                    {
                        var reader = new CatalogueReader();
                        reader.Read();
                        s_Catalogue = reader.Entries;
                    }
                    return s_Catalogue;
                }
            }
        }

        private static string Key(int productId, string componentId, int localId)
        {
            // Product 3, component "XY" and id 92 give "3/XY/92"; the component part is compared
            // case-sensitively.
            return productId.ToString(CultureInfo.InvariantCulture) + "/" + componentId + "/" + localId.ToString(CultureInfo.InvariantCulture);
        }

        private sealed class CatalogueReader : ConsistencyMessageReaderBase
        {
            internal sealed class Entry : Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.IConsistencyMessage
            {
                public int ProductId, LocalId;
                public string ComponentId, ComponentScope, CheckText, RepairText, CheckClass;
                public ICheckConsistencyMessageCode Code { get { return new CheckConsistencyMessageCode(ProductId, ComponentId, ComponentScope, LocalId, MessageContext.Check); } }
                public ConsistencyMessageTags Tags { get; set; }
                public string Description { get; set; }
            }

            internal readonly Dictionary<string, Entry> Entries = new Dictionary<string, Entry>();

            internal void Read() { ReadMetaStreams(); }

            protected override void OnReadMessage(System.Xml.Linq.XElement xMessage, int productId, string componentId, string componentScope)
            {
                // Missing elements leave the texts and CheckClass null; a missing description
                // becomes empty.
                var entry = new Entry
                {
                    ProductId = productId,
                    ComponentId = componentId,
                    ComponentScope = componentScope,
                    LocalId = TranslateLocalId((string)xMessage.Attribute("localId")),
                    CheckText = (string)xMessage.Element(ToXName("C")),
                    CheckClass = (string)xMessage.Element(ToXName("C"))?.Attribute("class"),
                    RepairText = (string)xMessage.Element(ToXName("R")),
                    Description = ((string)xMessage.Element(ToXName("CDescription")) ?? string.Empty).Trim()
                };
                foreach (var xTag in xMessage.Elements(ToXName("MessageTag")))
                {
                    // Tag names must match ConsistencyMessageTags exactly; an unknown name throws
                    // and stops the whole read.
                    entry.Tags |= (ConsistencyMessageTags)Enum.Parse(typeof(ConsistencyMessageTags), xTag.Value.Trim());
                }
                // A later entry with the same product, component and id replaces the earlier one.
                Entries[Key(productId, componentId, entry.LocalId)] = entry;
            }
        }

        private sealed class CatalogueMessageProvider : IConsistencyMessageProvider
        {
            public CatalogueMessageProvider(int productId, string shortId) { ProductId = productId; ComponentShortId = shortId; }
            public string ComponentShortId { get; private set; }
            public int ProductId { get; private set; }

            /// <summary>The check text, or for a repair context the repair text; a message missing from the catalogue is named by its number.</summary>
            public string GetMessageText(int localId, MessageContext context)
            {
                CatalogueReader.Entry entry;
                if (Catalogue.TryGetValue(Key(ProductId, ComponentShortId, localId), out entry))
                {
                    bool repair = context == MessageContext.Repair || context == MessageContext.Repaired || context == MessageContext.RepairPerformed || context == MessageContext.RepairSuccess;
                    // A repair context falls back to the check text when the entry has no repair
                    // text.
                    string text = repair && entry.RepairText != null ? entry.RepairText : entry.CheckText;
                    // A whitespace-only text is returned as an empty string, not the fallback.
                    if (text != null) return text.Trim();
                }
                // Check, "XY" and 7 give "Check message XY007"; ids of four or more digits are not
                // cut.
                return context + " message " + ComponentShortId + localId.ToString("D3", CultureInfo.InvariantCulture);
            }

            public MessageKind GetCheckMessageKind(int localId)
            {
                CatalogueReader.Entry entry;
                MessageKind kind;
                // Class names parse case-sensitively, and a numeric string parses as that number.
                // A missing or unknown class gives Error.
                return Catalogue.TryGetValue(Key(ProductId, ComponentShortId, localId), out entry) && Enum.TryParse(entry.CheckClass, out kind) ? kind : MessageKind.Error;
            }

            public IEnumerable<Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.IConsistencyMessage> GetMessages(MessageContext context)
            {
                // The context is ignored. The result is a list sorted by local id, taken at the
                // time of the call.
                return Catalogue.Values.Where(e => e.ProductId == ProductId && e.ComponentId == ComponentShortId).OrderBy(e => e.LocalId).ToList();
            }
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.Consistency.Facade
{
    public partial class CheckConsistencyInfo : ICheckConsistencyInfo
    {
        private readonly List<ICheckConsistencyInfo> m_Children = new List<ICheckConsistencyInfo>();

        public CheckConsistencyInfo(ICheckConsistencyInfo parent, MessageKind kind, ICheckConsistencyMessageCode messageCode, string message, object gotoNavigator, bool isSystemNode)
        {
            Class = kind;
            MessageCode = messageCode;
            Message = message;
            GotoNavigator = gotoNavigator;
            IsSystemNode = isSystemNode;
            // Creating a node with a parent adds it to that parent's children; there is no
            // separate attach step.
            SetParent(parent);
        }

        public string Message { get; private set; }
        public ICheckConsistencyMessageCode MessageCode { get; private set; }
        /// <summary>The kind of the message; a logger's heading takes the most severe kind of the messages below it (success when there are none).</summary>
        public MessageKind Class
        {
            // Only kinds up to Success count, so System, Root and the kinds declared after Success
            // are ignored. Children Warning, Success and System give Warning. A nested heading
            // contributes its own derived Class.
            get { return m_IsHeading ? m_Children.Select(c => c.Class).Where(k => k <= MessageKind.Success).DefaultIfEmpty(MessageKind.Success).Min() : m_Class; }
            private set { m_Class = value; }
        }

        private MessageKind m_Class;
        internal bool m_IsHeading;
        public ICheckConsistencyInfo ParentMessage { get; private set; }
        public IList<ICheckConsistencyInfo> ChildMessages { get { return m_Children; } }
        public bool IsSystemNode { get; private set; }
        public object GotoNavigator { get; set; }
        public dynamic UserKHPBlockState { get; set; }

        public int ErrorCount { get { return CountBelow(MessageKind.Error); } }
        public int CriticalWarningCount { get { return CountBelow(MessageKind.CriticalWarning); } }
        public int WarningCount { get { return CountBelow(MessageKind.Warning); } }

        private int CountBelow(MessageKind kind)
        {
            // Only leaves that are not system nodes and have exactly this kind are counted, at any
            // depth. A node with children is never counted itself, and ErrorCount leaves out
            // Critical. A root with a heading over Error, Error and Warning gives ErrorCount 2 and
            // WarningCount 1. A child that is not a CheckConsistencyInfo makes the cast throw.
            return m_Children.Sum(c => (!c.IsSystemNode && c.ChildMessages.Count == 0 && c.Class == kind ? 1 : 0) + ((CheckConsistencyInfo)c).CountBelow(kind));
        }

        /// <summary>Whether any message below is more than a system node.</summary>
        public bool ContainsRelevantChildMessages { get { return m_Children.Any(c => !c.IsSystemNode || c.ContainsRelevantChildMessages); } }

        internal void SetParent(ICheckConsistencyInfo parent)
        {
            ParentMessage = parent;
            var p = parent as CheckConsistencyInfo;
            // The Contains check keeps re-parenting to the same parent from adding the node twice.
            // A parent that is not a CheckConsistencyInfo is recorded but gets no child entry.
            if (p != null && !p.m_Children.Contains(this)) p.m_Children.Add(this);
        }

        public static ICheckConsistencyInfo CreateSystemInfoNode(ICheckConsistencyInfo parent, MessageKind kind, string format, params object[] args)
        {
            string text = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            return new CheckConsistencyInfo(parent, kind, null, text, null, true);
        }

        public static ICheckConsistencyInfo CreateSummaryNode(string format, int repairCount, int errorCount, int criticalWarningCount, int warningCount)
        {
            // The format receives {0} repairs, {1} errors, {2} critical warnings and {3} warnings;
            // unused values are ignored. "{0} repaired, {1} errors" with 2 and 1 gives "2
            // repaired, 1 errors".
            return CreateSystemInfoNode(null, MessageKind.System, format, repairCount, errorCount, criticalWarningCount, warningCount);
        }

        public override string ToString() { return Message; }
    }
}
