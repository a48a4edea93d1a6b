using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus;
using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.SPLOMSPlus;
using Siemens.Welrator.Lang.Blocks;
using Siemens.Welrator.Lang.CodeGenClassic.DOLInternal;
using Siemens.Welrator.Lang.ObjectModel;
using Siemens.Welrator.Lang.Online.Adapters.Connectivity;
using Siemens.Welrator.Lang.Online.Adapters.Connectivity.Oms;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.BlockLogic.Regenerate;
using Siemens.Welrator.PlcLanguages.BlockLogic.Utilities;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService;

namespace Start
{
    /// <summary>014 online: what 014 does with a PLC device the host is connected to. The start does the host's side: working
    /// contexts with the DLCs 014 serves registered by their service names, the device's objects, its connection and session.</summary>
    public static class Part014Online
    {
        private const string FeedbackService = "Siemens.Automation.CommonServices.FeedbackService";
        private const string OnlineFeedbackContextService = "Siemens.Welrator.PlcLanguages.BlockLogic.Online.OnlineFeedbackContextService";
        private const string TargetInfoFactory = "Siemens.Welrator.PlcLanguages.BlockLogic.Online.OnlineTargetInfoDataProviderFactory";

        /// <summary>
        /// An online failure reported through 014's feedback context service, which an online working context loads beneath the
        /// project's: the messages the project's feedback service got, in the order logged.
        /// </summary>
        public static List<string> OnlineFeedback(string failure, params string[] codes)
        {
            var project = new WorkingContext(true, WorkingContextEnvironment.Tia, "Project");
            var feedback = new StandInFeedbackService();
            project.RegisterDlc(FeedbackService, feedback.AsDlc, DlcMode.Singleton, typeof(IFeedbackService));
            var online = new WorkingContext(false, WorkingContextEnvironment.Tia, "Online") { ParentWorkingContext = project };
            online.RegisterDlc(OnlineFeedbackContextService, () => new OnlineFeedbackContextService(), DlcMode.Singleton,
                typeof(IOmsFeedbackContext), typeof(IConnectionServiceFeedbackContext));

            var context = online.Get<IConnectionServiceFeedbackContext>();
            switch (failure)
            {
                case "connection":
                    context.LogConnectionFailure(new OnlineException { ErrorServiceID = int.Parse(codes[0]), ErrorCode = int.Parse(codes[1]) });
                    break;
                case "rejected":
                    context.LogConnectionRejected();
                    break;
                case "legitimation":
                    context.LogLegitimationFailure();
                    break;
                case "oms":
                    online.Get<IOmsFeedbackContext>().LogOmsError(StandInPlcSession.Result(codes[0]));
                    break;
                case "cardreader":
                    context.LogCardReaderOpenFailure(new CardReaderSlotOpenException { ErrorCode = int.Parse(codes[0]) });
                    break;
                default:
                    throw new ArgumentException("no such failure: " + failure);
            }
            var lines = feedback.Messages.Select(m => "message " + m.Category + " " + m.MessageId + " " + m.Strategy).ToList();
            ((IWorkingContext)online).DlcManager.Unload((IDlc)context);
            return lines;
        }

        /// <summary>
        /// The target info 014 reads from a PLC device: the provider its factory makes for the device (online in a project, or
        /// among the accessible devices, or a PLC's memory card in a card reader slot: by its session), over a connection of the device online interface whose session holds the device's
        /// engineering version (null: a connection of another kind), and the project versions and the hardware (from the
        /// hardware configuration) the provider gives.
        /// </summary>
        public static List<string> TargetInfo(string kind, string deviceVersion)
        {
            string scope = kind == "lifelist" ? IecplUtilitiesFacade.LifeListScope : kind == "online" || kind == "cardreader" ? "Project"
                : throw new ArgumentException("no such target kind: " + kind);
            var workingContext = new WorkingContext(true, WorkingContextEnvironment.Tia, scope);
            IDlc coreContext = StandInCoreContext.CreateDlc();
            coreContext.Attach(workingContext);
            workingContext.RegisterDlc(TargetInfoFactory, () => new OnlineTargetInfoDataProviderFactory(), DlcMode.Singleton, typeof(IOnlineTargetInfoDataProviderFactory));
            // the PLC device, or the memory card of a PLC in a card reader slot
            ICoreObject device = kind == "cardreader"
                ? ((StandInCoreContext)StandInProxy.TargetOf(coreContext)).CreateObjectOfType(typeof(CardReaderSlotData).FullName, null)
                : GeneratedCodeHelper.CreateInstance((ICoreContext)coreContext, S7ControllerOnlineTargetData.TypeId);
            StandInCoreObject.ControllerTargetTypeIds.Add(((StandInCoreObject)StandInProxy.TargetOf(device)).GetTypeId().Value);

            IConnection connection = StandInConnection.Other("PLC_1");
            var session = new StandInPlcSession();
            if (deviceVersion != null)
            {
                var version = Version.Parse(deviceVersion);
                // the engineering version of the program unit (object 1): major, minor, build, revision
                session.SetAttribute(1, 2459, (byte)version.Major, (byte)version.Minor, (byte)Math.Max(version.Build, 0), (byte)Math.Max(version.Revision, 0));
                connection = StandInConnection.Oms("PLC_1", session);
            }
            // the hardware configuration knows the configuration type the device reports
            var hardware = new StandInHardwareConfiguration();
            var type = new StandInConfigObjectTypeInfo { Name = "CPU-A", Version = new Version(2, 9) };
            type.Properties["OrderNumber"] = "ORD-0001";
            type.Properties["FwVersion"] = "V2.9.1";
            hardware.SetConfigObjectType(device, type);
            workingContext.AddCommonService<Siemens.Welrator.HwConfiguration.Basics.Basics.IHwcnBasicsFacade>(hardware);
            workingContext.RegisterDlc("Siemens.Welrator.HwConfiguration.Basics.Meta.TypePropertyService", () => StandInProxy.Create<IDlc>(hardware, typeof(ITypePropertyService)),
                DlcMode.Singleton, typeof(ITypePropertyService));
            StandInCoreObject.DlcLocaterOf = o => new Siemens.Welrator.Lang.Toolbox.DlcLocater(o.GetWorkingContext());

            if (kind == "cardreader" && deviceVersion == null)
                throw new ArgumentException("a memory card holds the engineering version of its program: give it");
            var factory = ((IWorkingContext)workingContext).DlcResolver.Get<IOnlineTargetInfoDataProviderFactory>();
            ITargetInfoDataProvider provider = kind == "cardreader" ? factory.CreateTargetInfoDataProvider(device, session) : factory.CreateTargetInfoDataProvider(device, connection);
            var lines = new List<string> { "provider " + provider.GetType().Name };
            lines.Add("compatibility version " + Text(provider.GetCompatibilityVersion()));
            lines.Add("minimal supported version " + Text(provider.GetMinimalSupportedVersion()));
            if (kind == "lifelist")
                lines.Add("maximal supported version " + Text(provider.GetMaximalSupportedVersion()));
            PlcHwcnInfo hwcn;
            lines.Add(provider.TryGetPlcHwcnInfo(out hwcn) ? "hardware " + hwcn.TypeName + " " + hwcn.TypeVersion + ", order number " + hwcn.OrderNumber
                + ", firmware " + hwcn.FirmwareVersion : "hardware unknown");
            return lines;
        }

        /// <summary>
        /// A classic block uploaded from the PLC device, regenerated from its binary (bytes as hex text; the loadable binary's
        /// header is its first bytes): whether body and interface need regenerating before and after, the interface data the
        /// block interface was handed, and for a code block (its networks as uploaded) each network's STL code and the operands
        /// it references, by the code generator (the start's working context loads it as the host does).
        /// </summary>
        public static List<string> Regenerate(string binaryHex, int headerLength, string blockClass = "DB", int networks = 0, bool interfaceOnly = false)
        {
            byte[] binary = binaryHex.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray();
            var modified = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc);
            var timeStamps = new StandInLockableTimeStamps { CodeModified = modified, InterfaceModified = modified, StructureModified = modified };
            var blockInterface = new StandInBlockInterface();
            var identManager = new StandInBlockIdentManager();
            // The block class of the language type system (the start also sees 013's copy of it).
            object blockType = Enum.Parse(typeof(IRegenerateClassicBlock).Assembly.GetType("Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass"), blockClass);
            var block = new StandInCodeBlock { Blocktype = blockType, Number = 1, Online = true, TimeStamps = timeStamps,
                IdentManager = identManager, BlockInterface = blockInterface, LoadableBinary = new StandInLoadableBinary(binary, headerLength) };
            block.Name = blockClass + " 1";
            var compileUnits = new StandInCompileUnitCollection();
            if (blockClass != "DB")
            {
                var workingContext = new WorkingContext(false, WorkingContextEnvironment.Tia, "Online");
                workingContext.RegisterDlc("Siemens.Welrator.Lang.CodeGenClassic.DOL.AwlRegenerator", () => new StandInAwlRegenerator(), DlcMode.SingletonNever);
                block.WorkingContext = workingContext;
                block.Language = Siemens.Welrator.Lang.BlockHandling.DOLExternal.ProgrammingLanguage.STL;
                for (int network = 1; network <= networks; network++)
                    compileUnits.Add(new StandInCompileUnit { Parent = block, RefID = network });
                block.CompileUnits = compileUnits;
            }
            IRegenerateClassicBlock regenerate = new RegenerateClassicBlock(block);
            Func<string> interfaceData = () => "interface data: " + (blockInterface.Dissected == null ? "none"
                : BitConverter.ToString(blockInterface.Dissected.Data).Replace("-", " ") + " at " + new DateTime((long)blockInterface.Dissected.TimeStamp, DateTimeKind.Utc).ToString("u"));
            if (interfaceOnly)
                return new List<string> { "interface needs regeneration: " + regenerate.InterfaceNeedsRegeneration(), "interface regenerated: " + regenerate.RegenerateInterface(),
                    interfaceData(), "interface needs regeneration: " + regenerate.InterfaceNeedsRegeneration(), "body needs regeneration: " + regenerate.BodyNeedsRegeneration() };
            var lines = new List<string> { "body needs regeneration: " + regenerate.BodyNeedsRegeneration() };
            lines.Add("body regenerated: " + regenerate.RegenerateBody(null));
            lines.Add(interfaceData());
            foreach (StandInCompileUnit network in compileUnits)
                lines.Add("network " + network.RefID + ": " + string.Join("; ", network.Lines) + " (references " + string.Join(", ", network.XRefs) + ")");
            lines.Add("ident manager registered for " + string.Join(", ", identManager.Registrations) + "; time stamps locked now: " + timeStamps.Lockouts);
            lines.Add("body needs regeneration: " + regenerate.BodyNeedsRegeneration());
            lines.Add("interface needs regeneration: " + regenerate.InterfaceNeedsRegeneration());
            lines.Add("interface regenerated: " + regenerate.RegenerateInterface());
            lines.Add("interface needs regeneration: " + regenerate.InterfaceNeedsRegeneration());
            return lines;
        }

        /// <summary>
        /// A project online with a PLC device (its target info read) whose online blocks made from the texts (files as for
        /// p014-codediff) live in the project's working context with the PLC languages' compiler description service.
        /// </summary>
        private static List<StandInCodeBlock> DeviceBlocks(out ICoreObject device, params string[] blockTexts)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            workingContext.AddCommonService<ICompilerDescriptionService>(new StandInCompilerDescriptionService());
            device = Part014.NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            var blocks = new List<StandInCodeBlock>();
            foreach (string text in blockTexts)
            {
                var block = StandInCodeBlock.FromText(text, device, OnlineCodeBlockData.TypeId);
                block.Online = true;
                block.WorkingContext = workingContext;
                ((ICoreObject)block.CoreObject).GetCoreAttributes().Subtype = block.Blocktype.ToString();
                blocks.Add(block);
            }
            return blocks;
        }

        /// <summary>The runtime id 014's runtime id service (picked for the PLC device) gives each block, or the error it reports.</summary>
        public static List<string> BlockRids(params string[] blockTexts)
        {
            ICoreObject device;
            List<StandInCodeBlock> blocks = DeviceBlocks(out device, blockTexts);
            IRidService service = new RidServiceFactory().GetRidService(device);
            var lines = new List<string> { "service " + service.GetType().Name };
            foreach (StandInCodeBlock block in blocks)
            {
                try
                {
                    lines.Add(block.Name + ": rid 0x" + ((uint)service.GetBlockRid(block.CoreObject)).ToString("X8"));
                }
                catch (NotSupportedException e)
                {
                    lines.Add(block.Name + ": " + e.Message);
                }
            }
            return lines;
        }

        /// <summary>
        /// The ident ES of a data block on the PLC device, as 014's block utilities read it: the block's object is found by the
        /// block's runtime id among the objects of the device's program container, the ident ES it holds (the device keeps the XML
        /// text under the attribute given; the ident ES is read from its ident ES attribute) is sent as a value and parsed: the
        /// object type info, the browsable type and the initial values by the block data they belong to.
        /// </summary>
        public static List<string> IdentES(uint attributeId, string identES)
        {
            ICoreObject device;
            StandInCodeBlock block = DeviceBlocks(out device, "DB 1 SCL 2026-12-01T08:00:00").Single();
            var rid = new Siemens.Automation.OMSPlus.Managed.Rid((uint)new RidServiceFactory().GetRidService(device).GetBlockRid(block.CoreObject));
            var container = new StandInOmsObject { Name = "Program" };
            foreach (uint number in new uint[] { 1, 2 })
            {
                var deviceBlock = new StandInOmsObject { Name = "DB " + number, RID = new Siemens.Automation.OMSPlus.Managed.Rid((uint)rid.RID & 0xFFFF0000 | number) };
                deviceBlock.SetAttribute(attributeId, System.Text.Encoding.UTF8.GetBytes(identES));
                container.Children.Add(deviceBlock);
            }
            block.DeviceObject = OmsPlusBlockUtilities.FindOMSObjectInContainer(new GuardedObject { ObjectGuarded = container }, rid);
            object held = OmsPlusBlockUtilities.GetAttributeValue(block.DeviceObject, attributeId);
            byte[] buffer = OmsPlusBlockUtilities.GetIdentES(block, block.CoreObject) ?? new byte[0];
            var initializer = new Siemens.Automation.Basics.Collections.Generic.PEDictionary<Type, Siemens.Automation.Basics.Collections.Generic.PEDictionary<string, object>>();
            OmsPlusBlockUtilities.GetIdentESFromBuffer(buffer, initializer, out string typeInfo, out string browsableType);
            var lines = new List<string>
            {
                "block rid 0x" + ((uint)rid.RID).ToString("X8") + " found among " + OmsPlusBlockUtilities.GetChildObjects(container).Count + " objects: " + block.DeviceObject.Name,
                "attribute " + attributeId + ": " + (held is byte[] bytes ? bytes.Length + " bytes" : "none"),
                "ident ES: " + OmsPlusBlockUtilities.SparseArrayGetSize(new StandInOmsValue(buffer)) + " of " + buffer.Length + " bytes other than zero",
                "object type info: " + (typeInfo ?? "none"), "browsable type: " + browsableType,
            };
            foreach (var data in initializer.OrderBy(d => d.Key.Name))
                lines.Add(data.Key.Name + ": " + string.Join(", ", data.Value.OrderBy(v => v.Key).Select(v => v.Key + "=" + Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture))));
            return lines;
        }

        /// <summary>
        /// The compare commands' menu entries for two code blocks of a project (files as for p014-codediff), as the host updates them
        /// through its command processor before the user picks one: compare to the left selection (none yet), select the left block (then run), compare the right block to
        /// it, and the detailed compare of both that the quick compare hands on.
        /// </summary>
        public static List<string> CompareEnabled(string leftText, string rightText, bool leftInLibrary = false)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = Part014.NewPlc(coreContext, S7ControllerTargetData.TypeId);
            ICoreObject right = Block(rightText, plc), left = leftInLibrary
                ? Siemens.Welrator.Lang.Model.Libraries.StandInLibraryType.Add(Siemens.Welrator.Lang.Model.OOP.StandInLibrary.Create(coreContext, "Project library"), "V1.0.0", parent => Block(leftText, parent))
                : Block(leftText, plc);
            var processor = new CommandProcessor(workingContext);
            CompareCommands(workingContext, processor);

            const string select = "IECPL.BlockLogic.QuickCompare.SelectLeftObject", compareToLeft = "IECPL.BlockLogic.QuickCompare.CompareToLeftSelection";
            var lines = new List<string> { MenuEntry.Of(processor, processor.CreateCommand(compareToLeft, new List<object> { right }), right.GetName()) };
            lines.Add(MenuEntry.Of(processor, processor.CreateCommand(select, new List<object> { left }), left.GetName()));
            lines.Add(select + " " + left.GetName() + " run: " + ((CommandResult)processor.Execute(processor.CreateCommand(select, new List<object> { left })).CommandResult).ReturnCode);
            lines.Add(MenuEntry.Of(processor, processor.CreateCommand(compareToLeft, new List<object> { right }), right.GetName()));
            ICommand detailed = processor.CreateCommand("Compare.StartDetailed");
            detailed.Arguments.Add("left", left);
            detailed.Arguments.Add("right", right);
            detailed.Arguments.Add("rightRoot", plc);
            lines.Add(MenuEntry.Of(processor, detailed, left.GetName() + " | " + right.GetName()));
            return lines;
        }

        /// <summary>
        /// "Compare offline with online" as the host runs it through its command processor, on a project online with a PLC device
        /// (files as for p014-status): the menu entry for the project block with a counterpart on the device and for one without
        /// (its status as the status business logic gives it), then the command on the first and the compare editor it opens.
        /// </summary>
        public static List<string> CompareOnlineCommand(string offlineText, string onlineText, string unpairedText)
        {
            StandInCodeBlock offline, online;
            WorkingContext workingContext = Part014.OnlineProject(offlineText, onlineText, "16.0.0", "16.0.0", out offline, out online);
            ICoreObject block = offline.CoreObject, unpaired = Block(unpairedText, offline.ControllerTarget);
            block.GetCoreAttributes().Subtype = offline.Blocktype.ToString();
            // the host's offline/online link service: the pairs the online service holds
            workingContext.RegisterDlc("Siemens.Automation.DomainServices.OfflineOnlineLinkService", () => (IDlc)workingContext.GetCommonService<ISplOnlineService>(),
                DlcMode.Singleton, typeof(IOfflineOnlineLinkService));
            Part014.AttachStatusAndCompare(workingContext, offline, online);
            var processor = new CommandProcessor(workingContext);
            StandInHostCommands editors = CompareCommands(workingContext, processor);

            const string compareOnline = "IECPL.BlockLogic.QuickCompare.CompareOfflineWithOnline";
            var lines = new List<string> { MenuEntry.Of(processor, processor.CreateCommand(compareOnline, new List<object> { block }), block.GetName()) };
            lines.Add(MenuEntry.Of(processor, processor.CreateCommand(compareOnline, new List<object> { unpaired }), unpaired.GetName()));
            lines.Add(compareOnline + " " + block.GetName() + " run: " + ((CommandResult)processor.Execute(processor.CreateCommand(compareOnline, new List<object> { block })).CommandResult).ReturnCode);
            lines.AddRange(editors.Executed);
            return lines;
        }

        /// <summary>
        /// The host's command processor in the project with the compare commands' targets: the selection command target (with the
        /// quick compare pair manager and entity names it loads) and the detailed compare starter, then the host's compare editor.
        /// </summary>
        private static StandInHostCommands CompareCommands(WorkingContext workingContext, CommandProcessor processor)
        {
            workingContext.AddCommonService<ICommandProcessor>(processor);
            workingContext.RegisterDlc("Siemens.Automation.CommonServices.CommandProcessor", () => processor, DlcMode.Singleton, typeof(ICommandProcessor));
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.CompareObjectPairManagerDlc",
                () => new Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.CompareObjectPairManagerDlc(), DlcMode.Singleton,
                typeof(Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.IQuickComparePairManagerFactory));
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Infrastructure.EntityNames", () => new Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.StandInEntityNames(),
                DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.Legacy.ICoreObjectValidator),
                typeof(Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.IEntityNameProviderFactory));
            foreach (IDlc dlc in new IDlc[] { new Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.SelectionCommandTargetDlc(),
                new Siemens.Welrator.Lang.Compare.UI.DetailedCompare.DetailedCompareStarter() })
            {
                dlc.Attach(workingContext);
                dlc.PostAttach();
                processor.AddTarget((ICommandTarget)dlc);
            }
            var editors = new StandInHostCommands("IECPL.BlockEditorFrame.Compare");
            processor.AddTarget(editors);
            return editors;
        }

        /// <summary>A code block of the PLC read from its text, its subtype the block class (as the host sets it).</summary>
        private static ICoreObject Block(string text, ICoreObject plc)
        {
            var block = StandInCodeBlock.FromText(text, plc);
            ICoreObject coreObject = block.CoreObject;
            coreObject.GetCoreAttributes().Subtype = block.Blocktype.ToString();
            return coreObject;
        }

        /// <summary>A menu entry of the host as the command processor updates it for a command.</summary>
        private sealed class MenuEntry : ICommandUIUpdate
        {
            public MultiLanguageString Text { get; set; }
            public System.Drawing.Icon Icon { get; set; }
            public bool Visible { get; set; } = true;
            public bool Enabled { get; set; }
            public bool Checked { get; set; }
            public bool RadioChecked { get; set; }

            public static string Of(ICommandProcessor processor, ICommand command, string objects)
            {
                var entry = new MenuEntry();
                processor.UpdateUI(entry, command);
                return command.CommandID + " " + objects + ": " + (!entry.Visible ? "hidden" : entry.Enabled ? "enabled" : "disabled");
            }
        }

        /// <summary>A project version: its name where it has one, else its four parts.</summary>
        private static string Text(ProjectVersion version)
        {
            uint v = (uint)version;
            return Enum.IsDefined(typeof(ProjectVersion), version) ? version.ToString() : string.Join(".", v >> 24, (v >> 16) & 0xFF, (v >> 8) & 0xFF, v & 0xFF);
        }

        static void Register()
        {
            Program.Add("p014-online-feedback", "<connection <service id> <error code>|rejected|legitimation|cardreader <error code>|oms <error code>>",
                "014: an online failure logged through the online feedback context service into the project's feedback service", a =>
            {
                foreach (var line in OnlineFeedback(a[0], a.Skip(1).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-compare-enabled", "<left block file> <right block file> [library]",
                "014: the compare commands' menu entries for two blocks of the project (files as for p014-codediff; library: the left is a library type of the project library whose default version shows the left block): hidden, enabled or disabled, before and after the left block is selected", a =>
            {
                foreach (var line in CompareEnabled(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a.Length > 2 && a[2] == "library"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-compare-online", "<offline block file> <online block file> <offline block file without counterpart>",
                "014: compare offline with online through the host's command processor, on a project online with a PLC device (files as for p014-status): menu entries for a block with and one without a counterpart, then the command's result and the compare editor opened", a =>
            {
                foreach (var line in CompareOnlineCommand(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), System.IO.File.ReadAllText(a[2])))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-regenerate", "<binary file (bytes as hex text)> <header length> [<code block class FC|FB|OB> <networks>] [interface]",
                "014: a classic block uploaded from the PLC regenerated from its binary: a data block's interface data handed to the block interface, a code block's STL code by network; interface: only the interface regenerated", a =>
            {
                bool interfaceOnly = a.Last() == "interface";
                foreach (var line in a.Length > 3 && a[2] != "interface" ? Regenerate(System.IO.File.ReadAllText(a[0]), int.Parse(a[1]), a[2], int.Parse(a[3]), interfaceOnly)
                    : Regenerate(System.IO.File.ReadAllText(a[0]), int.Parse(a[1]), interfaceOnly: interfaceOnly))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-blockrid", "<block file>...",
                "014: the runtime id of each block of a PLC device (files as for p014-codediff; an OB needs a subtype known to the runtime ids), by the runtime id service picked for the device", a =>
            {
                foreach (var line in BlockRids(a.Select(System.IO.File.ReadAllText).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-identes", "<attribute id> <ident ES xml file>",
                "014: the ident ES of data block DB 1 on the PLC device, whose object the device holds (with the XML under the attribute given; 7000 is the ident ES attribute), found by the block's runtime id and parsed into the block's initial data", a =>
            {
                foreach (var line in IdentES(uint.Parse(a[0]), System.IO.File.ReadAllText(a[1])))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-targetinfo", "<online|lifelist|cardreader> [<engineering version of the device, e.g. 2.9.1.0>]",
                "014: the target info provider made for a PLC device or memory card (no version: a connection without a device session) with its project versions and hardware", a =>
            {
                foreach (var line in TargetInfo(a[0], a.Length > 1 ? a[1] : null))
                    Console.WriteLine(line);
                return 0;
            });
        }
    }
}
