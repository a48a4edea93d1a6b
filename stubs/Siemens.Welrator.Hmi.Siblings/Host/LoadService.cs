// Stand-in for the engineering host's load service and online access (part 011): the connection to a device through a board, configuration and address, the load message tree, the process state, and the run of a download through a plug-in's check-before-download, download and post-download steps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Host
{
    /// <summary>
    /// The host's load service over one project: a download of a target through the plug-in that serves the load type, step by step
    /// (init, compile what the plug-in asks for, check, download, post-download); each step and each load message is logged.
    /// </summary>
    public sealed partial class LoadServiceStandIn
    {
        private readonly HmiProjectStandIn m_Project;
        public readonly List<string> Steps = new List<string>();
        public readonly Headline Messages = new Headline();
        public readonly ProcessStateOfLoad ProcessState = new ProcessStateOfLoad();

        public LoadServiceStandIn(HmiProjectStandIn project)
        {
            m_Project = project;
            project.LoadService = this;
        }

        /// <summary>The plug-in DLC that serves each load type.</summary>
        public readonly Dictionary<string, IDlc> LoadTypes = new Dictionary<string, IDlc>();

        /// <summary>The download command being run (its arguments tell an offline transfer and its target folder).</summary>
        public ICommand CurrentCommand { get; private set; }

        public bool LastResult { get; private set; }

        /// <summary>"Application.Download": each command object downloaded through the DLC of the load type the arguments name.</summary>
        public CommandResult Execute(ICommand command)
        {
            var loadType = (string)command.Arguments["LoadTypes"];
            IDlc plugin;
            LastResult = LoadTypes.TryGetValue(loadType, out plugin)
                         && Run(plugin, command, ((IEnumerable)command.CommandObjects).OfType<ICoreObject>().Select(t => new KeyValuePair<ICoreObject, IConnection>(t, null)).ToList(), null, loadType);
            return command.CommandResult;
        }

        /// <summary>A configuration of a board, as the online access makes it for a configuration type of a custom service.</summary>
        public static IOamConfiguration Configuration(string configurationType, IOamLocalBoard board)
        {
            return StandInProxy.Create<IOamConfiguration>(new ConfigurationOf { ConfigurationType = configurationType, Board = board, Name = configurationType, DisplayName = board.Name });
        }

        /// <summary>A connection to the node at the address (a custom service's address) under the configuration.</summary>
        public static IConnection Connection(object address, IOamConfiguration configuration, OamSourceType source = OamSourceType.Custom)
        {
            var node = StandInProxy.Create<INode>(new NodeOf { Address = StandInProxy.Create<IAddress>(address, address.GetType().GetInterfaces()), Configuration = configuration, Source = source });
            return StandInProxy.Create<IConnection>(new ConnectionOf { Node = node });
        }

        /// <summary>The load data of a load type, with the plug-in's load information (the user's choices at the load dialog).</summary>
        public static ILoadData LoadData(string loadType, object businessLogicLoadInfo)
        {
            return StandInProxy.Create<ILoadData>(new LoadDataOf { LoadType = loadType, BusinessLogicLoadInfo = businessLogicLoadInfo });
        }

        /// <summary>A load run without the user interface (as a program runs it): its command has no working context to hand messages to.</summary>
        public bool UiLess { get; set; }

        /// <summary>The plug-in's custom online-access service: the online access connects through its connection extensions.</summary>
        public IServiceProvider CustomService { get; set; }

        /// <summary>
        /// Downloads the target through the plug-in's DLC; false as soon as a step fails, a load message stops the load or the
        /// plug-in refuses the load connection. The load information holds the user's choices at the load dialog.
        /// </summary>
        public bool Download(IDlc plugin, ICoreObject target, string connectionType, IConnection connection, string loadType, NameObjectCollection arguments, object loadInformation = null)
        {
            return Download(plugin, new[] { new KeyValuePair<ICoreObject, IConnection>(target, connection) }, connectionType, loadType, arguments, loadInformation);
        }

        /// <summary>Downloads several targets, each over its connection, in one load (each target under an id of its own).</summary>
        public bool Download(IDlc plugin, IList<KeyValuePair<ICoreObject, IConnection>> targets, string connectionType, string loadType, NameObjectCollection arguments, object loadInformation = null)
        {
            ICommand command = m_Project.CommandProcessor.CreateCommand("Application.Download", new ArrayList(targets.Select(t => t.Key).ToList()), arguments);
            if (UiLess)
            {
                ((Command)command).WorkingContext = null;
            }
            try
            {
                return LastResult = Run(plugin, command, targets, connectionType, loadType, loadInformation);
            }
            catch (ArgumentException refused)
            {
                Steps.Add("refused: " + refused.Message);
                return LastResult = false;
            }
        }

        private bool Run(IDlc plugin, ICommand command, IList<KeyValuePair<ICoreObject, IConnection>> targets, string connectionType, string loadType, object loadInformation = null)
        {
            CurrentCommand = command;
            Messages.TargetText = string.Join(", ", targets.Select(t => t.Key.GetName()));
            var loadData = StandInProxy.Create<ILoadData>(new LoadDataOf { LoadType = loadType, BusinessLogicLoadInfo = loadInformation });
            var common = StandInProxy.Create<ILoadCommonData>(new object());
            var paths = StandInProxy.Create<IMessagePathFactory>(new MessagePaths(m_Project));
            ILoadMessageHeadline headline = Messages.Proxy;
            // The targets of the load by id (1, 2, ...), each with its load connection.
            var loads = targets.Select((t, index) => new KeyValuePair<int, ILoadConnection>(index + 1,
                StandInProxy.Create<ILoadConnection>(new LoadConnectionOf { OfflineTarget = t.Key, ConnectionType = connectionType, Connection = t.Value, Load = this }))).ToList();

            var check = plugin as ICheckBeforeDownload;
            if (check != null)
            {
                var needCompile = new List<NeedCompile>();
                bool checkForCompile = true;
                foreach (KeyValuePair<int, ILoadConnection> load in loads)
                {
                    check.Init(load.Key, command, paths, headline, load.Value, loadData, common);
                }
                foreach (KeyValuePair<int, ILoadConnection> load in loads)
                {
                    checkForCompile &= check.CheckForNeedCompile(load.Key, needCompile);
                }
                if (Step("check for compile", checkForCompile) && needCompile.Count > 0)
                {
                    ICommand compile = m_Project.CommandProcessor.CreateCommand("Application.Compile", new ArrayList(needCompile.Select(n => n.CoreObject).Distinct().ToList()));
                    m_Project.CommandProcessor.Execute(compile);
                }
                foreach (KeyValuePair<int, ILoadConnection> load in loads)
                {
                    check.CheckBeforeDownload(load.Key);
                }
                Steps.Add("check before download");
                if (Messages.Stopping.Any())
                {
                    Steps.Add("stopped by " + string.Join(", ", Messages.Stopping.Select(m => m.MessageId)));
                    check.Dispose();
                    return false;
                }
            }
            var download = (IDownload)plugin;
            foreach (KeyValuePair<int, ILoadConnection> load in loads)
            {
                download.Init(load.Key, command, paths, headline, load.Value, ProcessState.Proxy, loadData, common);
                if (download.CanCalculateTotalDownloadSize(load.Key))
                {
                    ProcessState.Total += download.CalculateTotalDownloadSize(load.Key);
                }
            }
            bool done = loads.All(load => Step("pre device download", download.PreDeviceDownload(load.Key))
                                          && Step("pre target download", download.PreTargetDownload(load.Key))
                                          && Step("download", download.Download(load.Key))
                                          && Step("post target download", download.PostTargetDownload(load.Key))
                                          && Step("post device download", download.PostDeviceDownload(load.Key)));
            download.Dispose();
            var post = plugin as IPostDownload;
            if (done && post != null)
            {
                foreach (KeyValuePair<int, ILoadConnection> load in loads)
                {
                    post.Init(load.Key, command, paths, headline, load.Value, ProcessState.Proxy, loadData, common);
                }
                done = loads.All(load => Step("post download check", post.Check(load.Key)) && Step("post download action", post.DoAction(load.Key)));
                post.Dispose();
            }
            check?.Dispose();
            return done;
        }

        private bool Step(string name, bool result)
        {
            Steps.Add(name + (result ? "" : " failed"));
            return result;
        }

        private sealed class ConfigurationOf
        {
            public string ConfigurationType { get; set; }
            public IOamLocalBoard Board { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public IList<string> SupportedProtocolTypes { get { return new List<string>(); } }
            /// <summary>The nodes the online access keeps for the configuration: none.</summary>
            public INodes Nodes { get { return StandInProxy.Create<INodes>(this); } }
            public List<INode> Filter(OamSourceType source) { return new List<INode>(); }
        }

        /// <summary>A node of an address: one the user entered (custom data) at the online dialog, or one of the configuration (offline).</summary>
        private sealed class NodeOf
        {
            public IAddress Address { get; set; }
            public IOamConfiguration Configuration { get; set; }
            public OamSourceType Source { get; set; }
        }

        private sealed class ConnectionOf
        {
            public INode Node { get; set; }
            public string Id { get { return Node.Address.Identifier; } }
            public void Disconnect() { }
            public void Dispose() { }
        }

        private sealed class LoadConnectionOf
        {
            public ICoreObject OfflineTarget { get; set; }
            public string ConnectionType { get; set; }
            public IConnection Connection { get; set; }
            public LoadServiceStandIn Load { get; set; }
            public IList<string> ConnectionTypes { get { return new List<string> { ConnectionType }; } }
            public IConnection GetConnectionOfConnectionType(string connectionType) { return connectionType == ConnectionType ? Connection : null; }
            public IOnlineItemAccess OnlineItemAccess { get { return StandInProxy.Create<IOnlineItemAccess>(this); } }

            /// <summary>Connects to the connection's node through the custom service's extension of the type; null when it doesn't connect.</summary>
            public IConnection Connect(object connectionType, OnlineConnectionModes modes, object arg2) { return LoadServiceStandIn.Connect(Load.CustomService, (string)connectionType, Connection.Node); }
        }

        /// <summary>The online access: connects to a node through the custom service's extension of the connection type; null when it doesn't connect.</summary>
        public static IConnection Connect(IServiceProvider customService, string connectionType, INode node)
        {
            var provider = (Siemens.Automation.OnlineAccess.OnlineInterface.Custom.IOamConnectionExtensionProvider)customService.GetService(typeof(Siemens.Automation.OnlineAccess.OnlineInterface.Custom.IOamConnectionExtensionProvider));
            var extension = provider.CreateConnectionExtension(connectionType, node);
            if (extension == null || extension.Connect() != 0) return null;
            return StandInProxy.Create<IConnection>(new ExtensionConnectionOf { Node = node, Id = connectionType, Extension = extension }, typeof(IServiceProvider));
        }

        /// <summary>A connection made through a connection extension: its services are the extension's.</summary>
        private sealed class ExtensionConnectionOf
        {
            public INode Node { get; set; }
            public string Id { get; set; }
            public IOamConnectionExtension Extension { get; set; }
            public object GetService(Type serviceType) { return ((IServiceProvider)Extension).GetService(serviceType); }
            public void Disconnect() { Extension.Disconnect(); }
            public void Dispose() { }
        }

        private sealed class LoadDataOf
        {
            public string LoadType { get; set; }
            public object BusinessLogicLoadInfo { get; set; }
        }

        private sealed class MessagePaths
        {
            private readonly HmiProjectStandIn m_Project;
            public MessagePaths(HmiProjectStandIn project) { m_Project = project; }
            public DisplayStrategy DisplayStrategy { get { return default(DisplayStrategy); } }
            public IFeedbackContext FeedbackContext { get { return m_Project.Feedback.DefaultContext; } }
            /// <summary>The cell of the load's output that a target's messages go below.</summary>
            public IMessageCell GetMessageCell(IBrowsable target) { return StandInProxy.Create<IMessageCell>(new StandInMessage { Category = "Load", MessageId = ((ICoreObject)target).GetName() }); }
        }

        /// <summary>The process state of the load: action texts shown and the progress against the total size.</summary>
        public sealed class ProcessStateOfLoad
        {
            public readonly List<string> Shown = new List<string>();
            public ProcessStateOfLoad() { Proxy = StandInProxy.Create<IDomainServiceProcessState>(this); }
            public IDomainServiceProcessState Proxy { get; private set; }
            public long Total { get; set; }
            public long Progress { get; private set; }
            public event Siemens.Welrator.Hmi.Transfer.TransferProxies.ProcessStateEventHandler ProcessStateChangedEvent;
            public void IncreaseProgressValue(IDownload downloadBL, long value) { Progress += value; }
            public string ActionInfo { get { return Shown.LastOrDefault(); } set { Shown.Add(value); } }
            public Siemens.Automation.Basics.Browsing.ProcessState ActualProcessState { get { return Siemens.Automation.Basics.Browsing.ProcessState.Ok; } }
        }

        /// <summary>The load message tree: category lines holding messages; messages in a red state stop the load.</summary>
        public sealed class Headline
        {
            public readonly List<CategoryLine> Lines = new List<CategoryLine>();
            /// <summary>The user's input at the load dialog to the messages of these ids (a ticked box: "True").</summary>
            public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();
            public Headline() { Proxy = StandInProxy.Create<ILoadMessageHeadline>(this, typeof(ILoadMessage)); }
            public ILoadMessageHeadline Proxy { get; private set; }
            /// <summary>The text of the headline's target (the device loaded).</summary>
            public string TargetText { get; set; }
            public List<string> CategoryNames { get { return Lines.Select(l => l.Name).ToList(); } }
            public IEnumerable<Message> Stopping { get { return Lines.SelectMany(l => l.Messages).Where(m => m.ReadyForLoad == LoadMessageStatus.red_Related || m.ReadyForLoad == LoadMessageStatus.Stopped); } }
            public ILoadMessageCategoryLine LookForCategoryLine(string name) { return Lines.Where(l => l.Name == name).Select(l => l.Proxy).FirstOrDefault(); }
            public ILoadMessageCategoryLine AddCategoryLine(string name, object order, string serviceId, object categoryId) { return LookForCategoryLine(name) ?? Add(name); }
            public ILoadMessageCategoryLine AddCategoryLine(string name, string serviceId, string categoryId) { return LookForCategoryLine(name) ?? Add(name); }
            public void RemoveCategoryLine(object line) { Lines.RemoveAll(l => ReferenceEquals(l.Proxy, line)); }
            public ILoadMessage LookForMessage(object target, string serviceId, string messageId)
            {
                return Lines.SelectMany(l => l.Messages).Where(m => m.MessageId == messageId && Equals(m.Target, target)).Select(m => m.Proxy).FirstOrDefault();
            }
            private ILoadMessageCategoryLine Add(string name)
            {
                var line = new CategoryLine(name) { Answers = Answers };
                Lines.Add(line);
                return line.Proxy;
            }
        }

        public sealed class CategoryLine
        {
            public readonly List<Message> Messages = new List<Message>();
            public CategoryLine(string name) { Name = name; Proxy = StandInProxy.Create<ILoadMessageCategoryLine>(this, typeof(ILoadMessage)); }
            public string Name { get; private set; }
            public ILoadMessageCategoryLine Proxy { get; private set; }
            public IList<ILoadMessage> LoadMessageList { get { return Messages.Select(m => m.Proxy).ToList(); } }
            public ILoadMessage AddMessage(ICoreObject target, string serviceId, string messageId, object parameters) { return Add(target, serviceId, messageId, parameters); }
            internal Dictionary<string, string> Answers = new Dictionary<string, string>();
            /// <summary>
            /// Adds the message; the user's input to it is given at once, and its check told of it. An unanswered message stands as
            /// its check judges it without an input (one that needs the user's action stops the load); a check that judges only
            /// an answer (it finds no usable input) leaves it as added.
            /// </summary>
            public ILoadMessage AddMessage(ICoreObject target, string serviceId, string messageId, string[] parameters, CheckAgain checkAgain)
            {
                ILoadMessage message = Add(target, serviceId, messageId, parameters);
                string answer;
                if (Answers.TryGetValue(messageId, out answer))
                {
                    ((Message)StandInProxy.TargetOf(message)).InputValue = answer;
                }
                try
                {
                    checkAgain?.Invoke(message);
                }
                catch (ArgumentException) when (answer == null)
                {
                }
                return message;
            }
            public void AddMessage(ILoadMessage message) { if (!Messages.Any(m => ReferenceEquals(m.Proxy, message))) Messages.Add((Message)StandInProxy.TargetOf(message)); }
            public ILoadMessage LookForMessage(ICoreObject target, string serviceId, string messageId) { return Messages.Where(m => m.MessageId == messageId && Equals(m.Target, target)).Select(m => m.Proxy).FirstOrDefault(); }
            private ILoadMessage Add(ICoreObject target, string serviceId, string messageId, object parameters)
            {
                var message = new Message { Target = target, ServiceId = serviceId, MessageId = messageId, Parameters = parameters, ReadyForLoad = LoadMessageStatus.green };
                Messages.Add(message);
                return message.Proxy;
            }
        }

        /// <summary>A load message; the user's answer is its input value.</summary>
        public sealed class Message
        {
            public Message() { Proxy = StandInProxy.Create<ILoadMessage>(this); }
            public ILoadMessage Proxy { get; private set; }
            public ICoreObject Target { get; set; }
            /// <summary>The message above it that holds an input: none (its line takes none).</summary>
            public object Parent { get { return null; } }
            public string ServiceId { get; set; }
            public string MessageId { get; set; }
            /// <summary>The texts the message was added with (a text or several).</summary>
            public object Parameters { get; set; }
            public string InputValue { get; set; }
            public LoadMessageInputType InputType { get; set; }
            public LoadMessageStatus ReadyForLoad { get; set; }
            /// <summary>The text of the message: its id and the texts it was added with.</summary>
            public object MessageText { get { var texts = Parameters as string[] ?? new[] { Parameters as string }; return MessageId + ": " + string.Join(" ", texts); } }
            public void SetInputValue(string inputValue, bool notify) { InputValue = inputValue; }
            public override string ToString() { return MessageId + (InputValue != null ? "=" + InputValue : "") + " (" + ReadyForLoad + ")"; }
        }
    }
}
