#if PART011
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Welrator.Hmi.Transfer;
using Siemens.Welrator.Hmi.Transfer.Browsing;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Host;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Start
{
    /// <summary>011: the HMI transfer plug-in. The start does the host's part: it loads the plug-in's DLCs by class name,
    /// hands in the boards, process states and files a host would, and prints what the plug-in answers.</summary>
    public static class Part011
    {
        internal const string Assembly011 = "Siemens.Welrator.Hmi.Transfer";

        /// <summary>Creates a DLC of the plug-in by its class name and attaches it, as the host's DLC manager does.</summary>
        public static T LoadDlc<T>(string className) where T : class
        {
            Type type = Type.GetType(className + ", " + Assembly011, true);
            IDlc dlc = (IDlc)Activator.CreateInstance(type, true);
            dlc.Attach(new WorkingContext(true, default(WorkingContextEnvironment), "p011"));
            return dlc as T;
        }

        /// <summary>A local board of the online access, as the host lists them.</summary>
        public sealed class Board : IOamLocalBoard
        {
            public string Name { get; set; }
            public int Number { get; set; }
            public string BoardType { get; set; }
            public List<IOamConfiguration> Configurations { get; } = new List<IOamConfiguration>();
        }

        /// <summary>The process state a download shows its progress in.</summary>
        public sealed class ProcessStateView : IDomainServiceProcessState
        {
            public readonly List<string> Shown = new List<string>();
            public event Siemens.Welrator.Hmi.Transfer.TransferProxies.ProcessStateEventHandler ProcessStateChangedEvent;
            public void IncreaseProgressValue(IDownload downloadBL, long value) { }
            public string ActionInfo { get { return Shown.LastOrDefault(); } set { Shown.Add(value); } }
            public ProcessState ActualProcessState { get { return ProcessState.Ok; } }
        }

        /// <summary>Sends the Enter key to a control as the message loop does before dispatching it.</summary>
        public static bool PressEnter(System.Windows.Forms.Control control)
        {
            var message = System.Windows.Forms.Message.Create(control.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)(int)System.Windows.Forms.Keys.Return, IntPtr.Zero);
            return control.PreProcessMessage(ref message);
        }

        /// <summary>
        /// Adds a comfort panel to the project as the host's hardware catalogue describes it: the Transfer_* table of its device type,
        /// its type attributes (device mapping file and transfer version of the installation) and its address.
        /// </summary>
        public static HmiDeviceStandIn ComfortPanel(HmiProjectStandIn project, string name, TransferModeEnum mode)
        {
            HmiDeviceStandIn device = project.AddDevice(name);
            device["RuntimeCompilerFamily"] = "CeRT";
            device["DeviceApplicationType"] = "HmiComfortPanel";
            device["Transfer_TransferProtocol"] = "ComfortCE";
            device["Transfer_ESInterfaces"] = new[] { "Ethernet", "MpiDp", "Usb" };
            device["Transfer_OsUpdateWaitTime"] = 120000;
            device["Transfer_SupportsPackNGo"] = true;
            device["Transfer_ProSaveCaps"] = "Backup;Restore;License;Options;OSUpdate;BootLoaderUpdate";
            device["Transfer_RuntimeStartAllowed"] = false;
            device["DeltaTransfer"] = DeltaTransferModeEnum.Active;
            device.TransferMode = mode;
            device.ComputerNameOrIP = "192.168.0.2";
            device.MPIAddress = "1";
            device.TypeAttributes["DeviceMapping"] = "DeviceMapping_TP700Comfort.xml";
            device.TypeAttributes["TransferVersion"] = "V17";
            device.TypeAttributes["FwVersion"] = "17.0.0.1";
            device.TypeAttributes["OfficalDeviceName"] = "TP700 Comfort";
            device.TypeAttributes["InternalName"] = "TP700Comfort";
            device.TypeAttributes["InternalVersionString"] = "17.0.0.0";
            device.TypeAttributes["Categories"] = "HMI";
            device["Transfer_ESBaudRates"] = "9600;19200;38400;115200";
            return device;
        }

        /// <summary>A panel of the family the command line names: "basic" (a basic panel of the basic panels' runtime), "unified" (a panel of the newer runtime), else a comfort panel.</summary>
        public static HmiDeviceStandIn Panel(HmiProjectStandIn project, string name, string family, TransferModeEnum mode)
        {
            if (family == "unified")
                return UnifiedPanel(project, name);
            HmiDeviceStandIn device = ComfortPanel(project, name, mode);
            if (family != "basic")
                return device;
            device["RuntimeCompilerFamily"] = "SmartV3";
            device["DeviceApplicationType"] = "HmiBasicPanel";
            device["Transfer_TransferProtocol"] = "SmaRT";
            device["Transfer_ESInterfaces"] = new[] { "Ethernet", "MpiDp" };
            device["Transfer_RuntimeStartAllowed"] = true;
            device.TypeAttributes["DeviceMapping"] = "DeviceMapping_KTP700Basic.xml";
            device.TypeAttributes["OfficalDeviceName"] = "KTP700 Basic";
            device.TypeAttributes["InternalName"] = "KTP700Basic";
            return device;
        }

        /// <summary>
        /// The user at the transfer archive's dialog: picks a transfer mode by its id, the split size and the target file (folder and
        /// name), then presses Create; without a target file, Cancel. What the dialog showed is kept.
        /// </summary>
        public sealed class PackNGoUser
        {
            public string Mode, TargetFileName;
            public SplitSize SplitSize;
            public string Shown, Modes, Chosen;
            /// <summary>Whether the dialog kept Create disabled for the user's input.</summary>
            public bool Refused;

            /// <summary>Answers the dialog as soon as it shows.</summary>
            public void Answer()
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    PackNGoDialog dialog = System.Windows.Forms.Application.OpenForms.OfType<PackNGoDialog>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    Shown = dialog.DeviceDisplayName + " " + dialog.DeviceDisplayType + " " + dialog.DeviceDisplayVersion;
                    var modes = Controls(dialog).OfType<TransferParameterControl>().SelectMany(c => Controls(c)).OfType<System.Windows.Forms.ComboBox>().First();
                    Modes = string.Join(",", modes.Items.Cast<ITransferMode>().Select(m => m.ModeId));
                    if (Mode != null)
                        modes.SelectedItem = modes.Items.Cast<ITransferMode>().FirstOrDefault(m => m.ModeId == Mode) ?? modes.SelectedItem;
                    Chosen = dialog.SelectedTransferMode != null ? dialog.SelectedTransferMode.ModeId : null;
                    var target = Controls(dialog).OfType<TargetFileControl>().Single();
                    if (TargetFileName != null)
                    {
                        var boxes = Controls(target).ToList();
                        boxes.OfType<System.Windows.Forms.ComboBox>().First(c => c.AccessibleName != "FileSplittingComboBox").Text = Path.GetDirectoryName(Path.GetFullPath(TargetFileName));
                        boxes.OfType<System.Windows.Forms.TextBox>().First().Text = Path.GetFileNameWithoutExtension(TargetFileName);
                        boxes.OfType<System.Windows.Forms.ComboBox>().First(c => c.AccessibleName == "FileSplittingComboBox").SelectedIndex = (int)SplitSize;
                    }
                    var create = Controls(dialog).OfType<System.Windows.Forms.Button>().First(b => b.AccessibleName == "CreateButton");
                    Refused = TargetFileName != null && !create.Enabled;
                    (TargetFileName != null && create.Enabled ? create : Controls(dialog).OfType<System.Windows.Forms.Button>().First(b => b.AccessibleName == "CancelButton")).PerformClick();
                };
                timer.Start();
            }
        }

        /// <summary>"Hmi.PackNGo" on a device's application data through the command processor, as the host's menu runs it; the user answers the dialog.</summary>
        public static Dictionary<string, CommandUi> PackNGo(HmiProjectStandIn project, HmiDeviceStandIn device, PackNGoUser user)
        {
            user.Answer();
            return RunCommand(project, "Siemens.Welrator.Hmi.Transfer.ExternalTransferService", device, "Hmi.PackNGo");
        }

        private static int PackNGoCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = ComfortPanel(project, a[2], TransferModeEnum.Transfer_ETH);
            var user = new PackNGoUser { TargetFileName = a[3], SplitSize = a.Length > 4 ? (SplitSize)Enum.Parse(typeof(SplitSize), a[4]) : SplitSize.none, Mode = a.Length > 5 ? a[5] : null };
            Console.WriteLine("menu: " + MenuLine(PackNGo(project, device, user)));
            Console.WriteLine("dialog: " + user.Shown + ", modes " + user.Modes + ", chosen " + user.Chosen + (user.Refused ? ", Create stays disabled for the target file: cancelled" : ""));
            foreach (string compiled in project.Compiler.Compiled)
                Console.WriteLine("compiled: " + compiled);
            foreach (var message in project.Feedback.Messages)
                Console.WriteLine("message: " + message);
            string folder = Path.GetDirectoryName(Path.GetFullPath(a[3]));
            foreach (string file in Directory.GetFiles(folder, Path.GetFileNameWithoutExtension(a[3]) + ".*").OrderBy(f => f))
                Console.WriteLine("volume: " + Path.GetFileName(file) + " " + new FileInfo(file).Length + " bytes");
            if (File.Exists(a[3]))
                using (var zip = System.IO.Compression.ZipFile.OpenRead(a[3]))
                    foreach (var entry in zip.Entries)
                        Console.WriteLine("entry: " + entry.FullName.Replace('\\', '/'));
            return project.Feedback.Messages.Any(m => m.MessageId == "PACKNGO_FINISHED") ? 0 : 1;
        }

        /// <summary>The connection the online dialog makes to a panel at an Ethernet address, through the custom service's configuration.</summary>
        public static Siemens.Automation.OnlineAccess.OnlineInterface.IConnection EthernetConnection(HmiDeviceStandIn device, string address)
        {
            IOamConfiguration configuration = LoadServiceStandIn.Configuration("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration", new Board { Name = "Ethernet", Number = 1, BoardType = "OAM_Ethernet" });
            var data = new Siemens.Welrator.Hmi.Transfer.OamCustom.HmiEthernetAddressData { ComputerNameOrIpAddress = address };
            return LoadServiceStandIn.Connection(Siemens.Welrator.Hmi.Transfer.OamCustom.HmiEthernetAddress.CreateFromCustomData(device.HmiDevice, configuration, data), configuration);
        }

        /// <summary>
        /// The connection the online dialog makes to the device's configured Ethernet connection point (the device's address set
        /// to the address): the point as the plug-in's address info extension describes it, its address tagged with the device's
        /// data, on a node of the configuration; null when the extension offers none.
        /// </summary>
        public static IConnection ConfiguredConnection(HmiProjectStandIn project, HmiDeviceStandIn device, string connectionType, string address)
        {
            device.ComputerNameOrIP = address;
            var extension = ProjectDlc<Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IAddressInfoExtension>(project, "Siemens.Welrator.Hmi.Transfer.OamCustom.HmiAddressInfoExtension");
            IOamConfiguration configuration = LoadServiceStandIn.Configuration("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration", new Board { Name = "Ethernet", Number = 1, BoardType = "OAM_Ethernet" });
            IConnectionPoint point = extension.GetConnectionPoints((Siemens.Automation.ObjectFrame.ICoreObject)device["ApplicationData"], connectionType, configuration)?.FirstOrDefault();
            return point == null ? null : LoadServiceStandIn.Connection(point.Address, configuration, OamSourceType.Offline);
        }

        /// <summary>Downloads a device through the plug-in's DLC of that class name, as the host's load service does.</summary>
        public static bool Download(HmiProjectStandIn project, LoadServiceStandIn load, string dlcClass, HmiDeviceStandIn device, Siemens.Automation.OnlineAccess.OnlineInterface.IConnection connection, string loadType, string mode)
        {
            var dlc = project.Load<IDlc>(dlcClass + ", " + Assembly011);
            var arguments = new NameObjectCollection();
            arguments.Add("AdditionalLoadInfo", mode);
            return load.Download(dlc, device.CoreObject, "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic", connection, loadType, arguments);
        }

        private static int DownloadCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = Panel(project, a[2], a.Length > 5 ? a[5] : "comfort", TransferModeEnum.USB);
            var load = new LoadServiceStandIn(project);
            bool done = Download(project, load, "Siemens.Welrator.Hmi.Transfer.DownloadService", device, EthernetConnection(device, a[3]), "HmiOnline", a.Length > 4 ? a[4] : "COMPLETE");
            Console.WriteLine("device: transfer mode " + device.TransferMode + ", address " + device.ComputerNameOrIP + ", last download " + (device["LastDownload"] != null ? "set" : "none"));
            foreach (string compiled in project.Compiler.Compiled)
                Console.WriteLine("compiled: " + compiled);
            foreach (string step in load.Steps)
                Console.WriteLine("step: " + step);
            foreach (var line in load.Messages.Lines)
                foreach (var message in line.Messages)
                    Console.WriteLine("load message: " + line.Name + " " + message);
            foreach (string shown in load.ProcessState.Shown)
                Console.WriteLine("progress: " + shown);
            Console.WriteLine("transferred " + load.ProcessState.Progress + " of " + load.ProcessState.Total + " bytes");
            Console.WriteLine(done ? "download done" : "download failed");
            return done ? 0 : 1;
        }

        /// <summary>
        /// PC stations (of the SCADA runtime) downloaded in one load, each to the host its target OS path names (a UNC path names
        /// a host, any other path this machine), each station over a connection to the address.
        /// </summary>
        public static LoadServiceStandIn DownloadStations(HmiProjectStandIn project, string address, params KeyValuePair<string, string>[] stationsAndPaths)
        {
            var targets = new List<KeyValuePair<Siemens.Automation.ObjectFrame.ICoreObject, IConnection>>();
            foreach (KeyValuePair<string, string> station in stationsAndPaths)
            {
                HmiDeviceStandIn device = ComfortPanel(project, station.Key, TransferModeEnum.ETHERNET);
                device["RuntimeCompilerFamily"] = "PcRT";
                device.PathToTargetOS = station.Value;
                targets.Add(new KeyValuePair<Siemens.Automation.ObjectFrame.ICoreObject, IConnection>(device.CoreObject, EthernetConnection(device, address)));
            }
            var load = new LoadServiceStandIn(project);
            var arguments = new NameObjectCollection();
            arguments.Add("AdditionalLoadInfo", "COMPLETE");
            load.Download(project.Load<IDlc>("Siemens.Welrator.Hmi.Transfer.DownloadService, " + Assembly011), targets, "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic", "HmiOnline", arguments);
            return load;
        }

        private static int StationsCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            LoadServiceStandIn load = DownloadStations(project, a[2], a.Skip(3).Select(s => new KeyValuePair<string, string>(s.Substring(0, s.IndexOf('=')), s.Substring(s.IndexOf('=') + 1))).ToArray());
            foreach (string step in load.Steps)
                Console.WriteLine("step: " + step);
            foreach (var line in load.Messages.Lines)
                foreach (var message in line.Messages)
                    Console.WriteLine("load message: " + line.Name + " " + message.Target.GetName() + ": " + message + (message.Parameters is string ? ", stations:" + ((string)message.Parameters).Replace("\n", " ") : ""));
            Console.WriteLine(load.LastResult ? "download done" : "download failed");
            return load.LastResult ? 0 : 1;
        }

        /// <summary>
        /// The user at the host's online dialog: enters the input into the control the plug-in put in place of the life list
        /// (Ethernet: another IP address or "name:" a device name, then Try connect; a target folder, then Enter; a baud rate),
        /// then closes the dialog once the connection is made (at the latest after two seconds).
        /// </summary>
        public sealed class OnlineDialogUser
        {
            public string Input;
            public OnlineDialogStandIn Dialog;
            /// <summary>The controls the dialog showed (their accessible names).</summary>
            public List<string> Shown = new List<string>();

            public void Answer()
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                int ticks = 0;
                timer.Tick += (sender, e) =>
                {
                    System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().FirstOrDefault(f => f.Name == "OnlineDialog");
                    if (form == null) return;
                    if (ticks++ == 0)
                    {
                        List<System.Windows.Forms.Control> all = Controls(form).ToList();
                        Shown = all.Where(c => !string.IsNullOrEmpty(c.AccessibleName)).Select(c => c.AccessibleName).ToList();
                        Enter(name => all.FirstOrDefault(c => c.AccessibleName == name));
                    }
                    else if (Dialog.Connection != null || ticks > 20)
                    {
                        timer.Stop();
                        form.Close();
                    }
                };
                timer.Start();
            }

            private void Enter(Func<string, System.Windows.Forms.Control> named)
            {
                if (named("Button_TryConnect") != null)
                {
                    bool deviceName = Input.StartsWith("name:", StringComparison.Ordinal);
                    ((System.Windows.Forms.RadioButton)named(deviceName ? "RadioButton_DeviceName" : "RadioButton_OtherIP")).Checked = true;
                    named(deviceName ? "TextBox_DeviceName" : "IPAddress_OtherIP").Text = deviceName ? Input.Substring(5) : Input;
                    ((System.Windows.Forms.Button)named("Button_TryConnect")).PerformClick();
                }
                else if (named("ComboBox_TargetFolder") != null)
                {
                    named("ComboBox_TargetFolder").Text = Input;
                    PressEnter(named("ComboBox_TargetFolder"));
                }
                else if (named("ComboBox_BaudRate") != null)
                {
                    var rates = (System.Windows.Forms.ComboBox)named("ComboBox_BaudRate");
                    rates.SelectedItem = rates.Items.Cast<object>().FirstOrDefault(r => r.ToString() == Input) ?? rates.SelectedItem;
                }
            }
        }

        /// <summary>
        /// The host's online dialog for a device on a board configuration of the plug-in's custom service (Ethernet, File, Com,
        /// Usb, ...): the plug-in's dialog extension puts its control in place of the life list, the user enters the input.
        /// </summary>
        public static OnlineDialogUser OnlineDialog(HmiProjectStandIn project, HmiDeviceStandIn device, string board, string input)
        {
            string configurationType = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.Hmi" + board + "Configuration";
            var extension = ProjectDlc<IOnlineDialogExtension>(project, "Siemens.Welrator.Hmi.Transfer.OamCustom.HmiDialogExtension");
            var addressInfo = ProjectDlc<Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IAddressInfoExtension>(project, "Siemens.Welrator.Hmi.Transfer.OamCustom.HmiAddressInfoExtension");
            var customService = ProjectDlc<IServiceProvider>(project, "Siemens.Welrator.Hmi.Transfer.HmiCustomService");
            IOamConfiguration configuration = LoadServiceStandIn.Configuration(configurationType, new Board { Name = board, Number = 1, BoardType = "OAM_" + board });
            string connectionType = device.RuntimeCompilerFamily.StartsWith("HmiILRt") ? (string)device["Transfer_GeneralProSaveConnectionID"] : "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic";
            var user = new OnlineDialogUser { Input = input };
            user.Dialog = new OnlineDialogStandIn(extension, addressInfo, customService, (Siemens.Automation.ObjectFrame.ICoreObject)device["ApplicationData"], configuration, connectionType);
            user.Answer();
            if (!user.Dialog.Show()) user.Shown = null;
            return user;
        }

        private static int OnlineCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = Panel(project, a[2], a.Length > 5 ? a[5] : "comfort", TransferModeEnum.ETHERNET);
            device.FileTargetDir = a[3] == "File" ? Path.GetFullPath(a[4]) : null;
            OnlineDialogUser user = OnlineDialog(project, device, a[3], a.Length > 4 ? a[4] : "");
            if (user.Shown == null)
            {
                Console.WriteLine("the dialog extension offers no control for " + a[3]);
                return 1;
            }
            Console.WriteLine("control: " + string.Join(", ", user.Shown));
            Console.WriteLine("nodes: " + string.Join(", ", user.Dialog.Nodes));
            Console.WriteLine((user.Dialog.Connection != null ? "connected" : "not connected") + ", extension changed " + user.Dialog.Changes + " time(s)");
            return user.Dialog.Connection != null ? 0 : 1;
        }

        /// <summary>The user at the folder dialog: picks the folder and presses OK as soon as the dialog shows.</summary>
        public static void AnswerFolderDialog(string folder)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    var dialog = form.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form) as System.Windows.Forms.FolderBrowserDialog;
                    var ok = Controls(form).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.DialogResult == System.Windows.Forms.DialogResult.OK || b.Text == "OK");
                    if (dialog == null || ok == null) continue;
                    timer.Stop();
                    dialog.SelectedPath = folder;
                    ok.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        private static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>"Hmi.OfflineTransfer" of a device through the command processor, the folder chosen by the user; the load service runs "HmiOffline" loads through the offline download service.</summary>
        public static LoadServiceStandIn OfflineTransfer(HmiProjectStandIn project, HmiDeviceStandIn device, string folder)
        {
            var load = new LoadServiceStandIn(project);
            load.LoadTypes["HmiOffline"] = project.Load<IDlc>("Siemens.Welrator.Hmi.Transfer.OfflineDownloadService, " + Assembly011);
            AnswerFolderDialog(folder);
            RunCommand(project, "Siemens.Welrator.Hmi.Transfer.ScadaOfflineTransferService", device, "Hmi.OfflineTransfer");
            return load;
        }

        private static int OfflineCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = ComfortPanel(project, a[2], TransferModeEnum.ETHERNET);
            if (!a.Skip(4).Contains("comfort"))
                device["RuntimeCompilerFamily"] = "PcRT";
            Console.WriteLine("menu: " + MenuLine(Menu(project, "Siemens.Welrator.Hmi.Transfer.ScadaOfflineTransferService", device)));
            LoadServiceStandIn load = OfflineTransfer(project, device, Path.GetFullPath(a[3]));
            foreach (string compiled in project.Compiler.Compiled)
                Console.WriteLine("compiled: " + compiled);
            foreach (string step in load.Steps)
                Console.WriteLine("step: " + step);
            foreach (var line in load.Messages.Lines)
                foreach (var message in line.Messages)
                    Console.WriteLine("load message: " + line.Name + " " + message);
            string target = Path.Combine(Path.GetFullPath(a[3]), a[2]);
            if (Directory.Exists(target))
                foreach (string file in Directory.GetFiles(target))
                    Console.WriteLine("written: " + Path.Combine(a[2], Path.GetFileName(file)) + " " + new FileInfo(file).Length + " bytes");
            Console.WriteLine(load.LastResult ? "offline transfer done" : "offline transfer failed");
            return load.LastResult ? 0 : 1;
        }

        /// <summary>A plug-in's DLC of the project, loaded (and registered as command target) on first use.</summary>
        public static T ProjectDlc<T>(HmiProjectStandIn project, string className) where T : class
        {
            return (project.WorkingContext.Load(className) ?? project.Load<IDlc>(className + ", " + Assembly011)) as T;
        }

        /// <summary>The entries of the device's menu that each command target of the plug-in serves.</summary>
        public static readonly Dictionary<string, string[]> Menus = new Dictionary<string, string[]>
        {
            { "Siemens.Welrator.Hmi.Transfer.ExternalTransferService", new[] { "Hmi.PackNGo" } },
            { "Siemens.Welrator.Hmi.Transfer.ScadaOfflineTransferService", new[] { "Hmi.OfflineTransfer" } },
            { "Siemens.Welrator.Hmi.Transfer.MaintenanceService", new[] { "Hmi.Simulate", "Hmi.StartRuntime", "Hmi.StopRuntime", "Hmi.Backup", "Hmi.Restore", "Hmi.Licence", "Hmi.Options", "Hmi.OSUpdate", "Hmi.BootLoaderUpdate", "Hmi.BackTransfer" } },
        };

        /// <summary>A command of a plug-in's command target on a device's application data (arguments as name=value).</summary>
        private static ICommand DeviceCommand(HmiProjectStandIn project, HmiDeviceStandIn device, string commandId, string[] arguments)
        {
            var collection = new NameObjectCollection();
            foreach (string argument in arguments)
                collection.Add(argument.Substring(0, argument.IndexOf('=')), argument.Substring(argument.IndexOf('=') + 1));
            if (commandId == "Hmi.StopRuntime")
                collection.Add("Device", device["ApplicationData"]);
            return project.CommandProcessor.CreateCommand(commandId, new System.Collections.ArrayList { device["ApplicationData"] }, collection);
        }

        /// <summary>The state of each entry of a command target's menu of the device, as the host asks them when it shows the menu.</summary>
        public static Dictionary<string, CommandUi> Menu(HmiProjectStandIn project, string target, HmiDeviceStandIn device, params string[] arguments)
        {
            var plugin = ProjectDlc<ICommandTarget>(project, target);
            var menu = new Dictionary<string, CommandUi>();
            foreach (string commandId in Menus[target])
            {
                menu[commandId] = new CommandUi { Visible = true };
                plugin.UpdateCommandUI(DeviceCommand(project, device, commandId, arguments), Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ICommandUIUpdate>(menu[commandId]));
            }
            return menu;
        }

        /// <summary>
        /// Runs a command of a plug-in's command target on a device's application data as the host's menu does: the menu's states
        /// are asked first, the command runs when its entry is enabled; the menu is returned.
        /// </summary>
        public static Dictionary<string, CommandUi> RunCommand(HmiProjectStandIn project, string target, HmiDeviceStandIn device, string commandId, params string[] arguments)
        {
            Dictionary<string, CommandUi> menu = Menu(project, target, device, arguments);
            if (menu[commandId].Enabled)
                project.CommandProcessor.Execute(DeviceCommand(project, device, commandId, arguments));
            return menu;
        }

        /// <summary>A command of the maintenance service (simulation, runtime, maintenance) as the host's menu runs it; its entry is returned.</summary>
        public static CommandUi MaintenanceCommand(HmiProjectStandIn project, HmiDeviceStandIn device, string commandId, params string[] arguments)
        {
            return RunCommand(project, "Siemens.Welrator.Hmi.Transfer.MaintenanceService", device, commandId, arguments)[commandId];
        }

        /// <summary>The states of a menu's entries as one line.</summary>
        public static string MenuLine(Dictionary<string, CommandUi> menu)
        {
            return string.Join(", ", menu.Select(e => e.Key + (e.Value.Visible ? e.Value.Enabled ? " enabled" : " disabled" : " hidden")));
        }

        /// <summary>The processes of the installed runtimes and simulators running now.</summary>
        private static string RunningRuntimes()
        {
            string[] names = new[] { "HmiRtm", "HmiRTmSim", "HmiSRT", "HmiIlRt" }.Where(n => System.Diagnostics.Process.GetProcessesByName(n).Length > 0).ToArray();
            return names.Length == 0 ? "none" : string.Join(", ", names);
        }

        /// <summary>Starts the simulation (Hmi.Simulate) or runtime (Hmi.StartRuntime) of a panel, then stops it (Hmi.StopRuntime), each as the host's menu runs it.</summary>
        private static int StartAndStop(string[] a, string commandId, params string[] arguments)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = Panel(project, a[2], a.Contains("basic") ? "basic" : "comfort", TransferModeEnum.ETHERNET);
            const string service = "Siemens.Welrator.Hmi.Transfer.MaintenanceService";
            Dictionary<string, CommandUi> menu = RunCommand(project, service, device, commandId, arguments);
            Console.WriteLine("menu: " + MenuLine(menu));
            foreach (string compiled in project.Compiler.Compiled)
                Console.WriteLine("compiled: " + compiled);
            foreach (var message in project.Feedback.Messages)
                Console.WriteLine("message: " + message);
            System.Threading.Thread.Sleep(300);
            Console.WriteLine("running: " + RunningRuntimes() + (device["Simulation"] != null ? ", simulation " + device["Simulation"] : ""));
            Dictionary<string, CommandUi> stop = RunCommand(project, service, device, "Hmi.StopRuntime");
            Console.WriteLine("menu: " + MenuLine(stop));
            for (int wait = 0; wait < 20 && RunningRuntimes() != "none"; wait++)
                System.Threading.Thread.Sleep(100);
            Console.WriteLine("after stop running: " + RunningRuntimes());
            return menu[commandId].Enabled ? 0 : 1;
        }

        private static int SimulateCommand(string[] a)
        {
            return StartAndStop(a, "Hmi.Simulate", a.Skip(3).Where(s => s != "basic" && s != "comfort").Select(s => "Simulation=" + s).ToArray());
        }

        /// <summary>A menu entry's state as the host's command UI keeps it.</summary>
        public sealed class CommandUi
        {
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public bool Checked { get; set; }
        }

        /// <summary>
        /// The user at the host's dialog that selects an OS image for a card: picks the image and the options; the dialog's OK is
        /// enabled as the plug-in's command UI says, then the image is transferred to the card ("Hmi.TransferImageToExternalMemory").
        /// </summary>
        public sealed class OsImageUser
        {
            private readonly HmiProjectStandIn m_Project;
            private readonly ICommandTarget m_Plugin;
            public string ImagePath;
            public bool KeepLicenses, KeepSettings, LockSettings;
            public object Refused;

            public OsImageUser(HmiProjectStandIn project, ICommandTarget plugin) { m_Project = project; m_Plugin = plugin; }

            public bool IsResponsible(ICommand command) { return command.CommandID == "Hwcn.SelectOsImage.ShowDialog"; }

            public CommandResult Execute(ICommand command)
            {
                var arguments = new NameObjectCollection();
                arguments.Add("ImagePath", ImagePath);
                arguments.Add("KeepLicenses", KeepLicenses);
                arguments.Add("KeepSettings", KeepSettings);
                arguments.Add("LockSettings", LockSettings);
                ICommand transfer = m_Project.CommandProcessor.CreateCommand("Hmi.TransferImageToExternalMemory", null, arguments);
                var ok = new CommandUi();
                m_Plugin.UpdateCommandUI(transfer, Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ICommandUIUpdate>(ok));
                if (!ok.Enabled)
                {
                    Refused = transfer.Arguments["ErrorText"] is MultiLanguageString ? ((MultiLanguageString)transfer.Arguments["ErrorText"]).ResourceId : "not enabled";
                    return command.CommandResult;
                }
                return m_Project.CommandProcessor.Execute(transfer).CommandResult;
            }
        }

        /// <summary>"Hmi.CreateOSImageOnCard" on the slot of a card reader holding the card (a folder): enabled as the plug-in's command UI says.</summary>
        public static bool OsImageToCard(HmiProjectStandIn project, string cardFolder, Func<ICommandTarget, OsImageUser> user)
        {
            Siemens.Automation.ObjectFrame.ICoreObject slot = project.AddCardReaderSlot(cardFolder);
            var plugin = project.Load<ICommandTarget>("Siemens.Welrator.Hmi.Transfer.Browsing.CreateOSImageOnCardCommandHandling, " + Assembly011);
            project.CommandProcessor.AddTarget(Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ICommandTarget>(user(plugin)));
            ICommand create = project.CommandProcessor.CreateCommand("Hmi.CreateOSImageOnCard", new System.Collections.ArrayList { slot });
            var entry = new CommandUi();
            plugin.UpdateCommandUI(create, Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ICommandUIUpdate>(entry));
            if (entry.Enabled)
                project.CommandProcessor.Execute(create);
            return entry.Enabled;
        }

        private static int OsImageCommand(string[] a)
        {
            var project = new HmiProjectStandIn(".", ".");
            OsImageUser user = null;
            bool enabled = OsImageToCard(project, Path.GetFullPath(a[1]), plugin => user = new OsImageUser(project, plugin)
            {
                ImagePath = Path.GetFullPath(a[0]), KeepLicenses = a.Contains("keepLicenses"), KeepSettings = a.Contains("keepSettings"), LockSettings = a.Contains("lockSettings")
            });
            Console.WriteLine("menu entry " + (enabled ? "enabled" : "disabled (no card in the slot)"));
            if (user.Refused != null)
                Console.WriteLine("image refused: " + user.Refused);
            foreach (var message in project.Feedback.Messages)
                Console.WriteLine("message: " + message);
            if (Directory.Exists(a[1]))
                foreach (string file in Directory.GetFiles(a[1], "*", SearchOption.AllDirectories).OrderBy(f => f))
                    Console.WriteLine("on card: " + file.Substring(a[1].TrimEnd('/').Length + 1) + (file.EndsWith(".config") ? " " + File.ReadAllText(file) : ""));
            return enabled && user.Refused == null ? 0 : 1;
        }

        /// <summary>
        /// The user at the host's connect-targets dialog: connects each target to the panel at the address, through the online
        /// access with the connection type the command asks for (a target that doesn't connect is left out); when none connects,
        /// the dialog is cancelled, as the host's dialog ends without a connection.
        /// </summary>
        public sealed class ConnectTargetsUser
        {
            private readonly HmiDeviceStandIn m_Device;
            private readonly string m_Address;
            private readonly IServiceProvider m_CustomService;
            private readonly HmiProjectStandIn m_Project;
            public NameObjectCollection Asked;
            /// <summary>Whether the panel answered at the connection the dialog made.</summary>
            public bool Connected;

            public ConnectTargetsUser(HmiProjectStandIn project, HmiDeviceStandIn device, string address)
            {
                m_Project = project;
                m_Device = device;
                m_Address = address;
                m_CustomService = ProjectDlc<IServiceProvider>(project, "Siemens.Welrator.Hmi.Transfer.HmiCustomService");
            }

            public bool Closed;

            public bool IsResponsible(ICommand command) { return command.CommandID == "Application.ConnectTargetsDialog" && !Closed; }

            public CommandResult Execute(ICommand command)
            {
                Asked = command.Arguments;
                var connections = new Dictionary<Siemens.Automation.ObjectFrame.ICoreObject, Siemens.Automation.OnlineAccess.OnlineInterface.IConnection>();
                var types = (Dictionary<Siemens.Automation.ObjectFrame.ICoreObject, string>)command.Arguments["TargetConnectionTypes"];
                foreach (Siemens.Automation.ObjectFrame.ICoreObject target in (System.Collections.IEnumerable)command.CommandObjects)
                {
                    IConnection point = ConfiguredConnection(m_Project, m_Device, types[target], m_Address);
                    IConnection connection = point != null ? LoadServiceStandIn.Connect(m_CustomService, types[target], point.Node) : null;
                    if (connection != null)
                        connections[target] = connection;
                    Connected = connection != null;
                }
                return connections.Count > 0 ? new CommandResult(CommandReturnCodes.OK) { ReturnValue = connections } : new CommandResult(CommandReturnCodes.Aborted);
            }
        }

        /// <summary>
        /// The user at a dialog that the host's view manager shows for the plug-in (a maintenance view): reads what it shows,
        /// then presses OK when it is enabled, else Cancel.
        /// </summary>
        public sealed class ViewUser
        {
            private System.Windows.Forms.Timer m_Timer;
            public readonly Dictionary<string, string> Shown = new Dictionary<string, string>();
            public string ViewId;
            public bool OkEnabled;

            public void Answer()
            {
                m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
                m_Timer.Tick += (sender, e) =>
                {
                    System.Windows.Forms.Form view = System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().FirstOrDefault(f => f.Name.StartsWith("Siemens.Welrator.Hmi.Transfer.UI.", StringComparison.Ordinal));
                    if (view == null) return;
                    m_Timer.Stop();
                    ViewId = view.Name;
                    foreach (System.Windows.Forms.Control control in Controls(view).Where(c => c is System.Windows.Forms.TextBox || c is System.Windows.Forms.CheckBox))
                        Shown[control.Name] = control is System.Windows.Forms.CheckBox ? ((System.Windows.Forms.CheckBox)control).Checked.ToString() : control.Text;
                    var ok = Controls(view).OfType<System.Windows.Forms.Button>().First(b => b.Name == "OK");
                    OkEnabled = ok.Enabled;
                    (ok.Enabled ? ok : Controls(view).OfType<System.Windows.Forms.Button>().First(b => b.Name == "Cancel")).PerformClick();
                };
                m_Timer.Start();
            }

            public void Stop() { m_Timer?.Stop(); }
        }

        /// <summary>A maintenance command (Hmi.Backup, ...) with its MAINTENANCE argument, the connect dialog answered with the address (and the maintenance dialog by the view's user).</summary>
        public static ConnectTargetsUser Maintain(HmiProjectStandIn project, HmiDeviceStandIn device, string commandId, string maintenance, string address, ViewUser view = null)
        {
            var user = new ConnectTargetsUser(project, device, address);
            project.CommandProcessor.AddTarget(Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ICommandTarget>(user));
            view?.Answer();
            MaintenanceCommand(project, device, commandId, "MAINTENANCE=" + maintenance);
            view?.Stop();
            user.Closed = true;
            return user;
        }

        private static int MaintenanceCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = Panel(project, a[2], a.Length > 5 ? a[5] : "comfort", TransferModeEnum.ETHERNET);
            string maintenance = a[3].ToUpperInvariant();
            string commandId = maintenance == "BACKUP" ? "Hmi.Backup" : maintenance == "RESTORE" ? "Hmi.Restore" : maintenance == "LICENCE" ? "Hmi.Licence"
                             : maintenance == "OPTIONS" ? "Hmi.Options" : maintenance == "OSUPDATE" ? "Hmi.OSUpdate" : "Hmi.BootLoaderUpdate";
            int journal = ProSaveAutomationExClass.Journal.Count;
            Console.WriteLine("menu: " + MenuLine(Menu(project, "Siemens.Welrator.Hmi.Transfer.MaintenanceService", device)));
            // The maintenance of a newer panel shows its dialog (under a display).
            ViewUser view = device.RuntimeCompilerFamily.StartsWith("HmiILRt") ? new ViewUser() : null;
            ConnectTargetsUser user = Maintain(project, device, commandId, maintenance, a[4], view);
            if (user.Asked != null)
                Console.WriteLine("connect dialog: " + user.Asked["DialogTitle"] + ", connection type " + string.Join(",", ((Dictionary<Siemens.Automation.ObjectFrame.ICoreObject, string>)user.Asked["TargetConnectionTypes"]).Values) + (user.Connected ? ", connected" : ", no panel answers at " + a[4]));
            if (view != null && view.ViewId != null)
                Console.WriteLine("dialog " + view.ViewId + ": " + string.Join(", ", view.Shown.Where(e => e.Value != "").Select(e => e.Key + "=" + e.Value.Replace(Environment.NewLine, " "))) + (view.OkEnabled ? ", OK pressed" : ", OK disabled: cancelled"));
            foreach (var message in project.Feedback.Messages)
                Console.WriteLine("message: " + message);
            foreach (string command in ProSaveAutomationExClass.Journal.Skip(journal))
                Console.WriteLine("tool: " + command);
            return ProSaveAutomationExClass.Journal.Count > journal ? 0 : 1;
        }

        /// <summary>Adds a panel of the newer runtime (session transfer, SCS protocol) as the hardware catalogue describes it.</summary>
        public static HmiDeviceStandIn UnifiedPanel(HmiProjectStandIn project, string name)
        {
            HmiDeviceStandIn device = ComfortPanel(project, name, TransferModeEnum.ETHERNET);
            device["RuntimeCompilerFamily"] = "HmiILRt";
            device["Runtime"] = Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.HmiApplicationRtId.Unified;
            device["Transfer_TransferProtocol"] = "SCS";
            device["Transfer_GeneralProSaveConnectionID"] = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionUnifiedComfort";
            device.TypeAttributes["DeviceMapping"] = "DeviceMapping_MTP700Unified.xml";
            device.TypeAttributes["TransferName"] = "MTP700 Unified";
            device.TypeAttributes["PRCV"] = "1.2.0.0";
            device.TypeAttributes["ConfigObjectType"] = "MTP700Unified";
            device.TypeAttributes["OfficalDeviceName"] = "MTP700 Unified";
            return device;
        }

        private static int CompileInfoCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = a.Length > 3 && a[3] == "comfort" ? ComfortPanel(project, a[2], TransferModeEnum.ETHERNET) : UnifiedPanel(project, a[2]);
            var collector = project.Load<Siemens.Automation.Archiving.ICompileDataProvider>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.CompileInformationCollector, " + Assembly011);
            NameObjectCollection data = collector.GetCompileData(device.CoreObject);
            foreach (var entry in data)
                Console.WriteLine(entry.Key + " = " + (entry.Value is System.Collections.Generic.IEnumerable<byte> ? string.Join(".", (System.Collections.Generic.IEnumerable<byte>)entry.Value) : entry.Value ?? "(none)"));
            Console.WriteLine(data.Count + " compile data");
            return 0;
        }

        /// <summary>
        /// A download to a newer panel through the session, as the host's load service runs it: the plug-in's session download
        /// business logic over the panel's connection, through the custom service's connection extension; the user's load
        /// choices are the mode (COMPLETE or delta) and the runtime start.
        /// </summary>
        public static bool ScsDownload(HmiProjectStandIn project, LoadServiceStandIn load, HmiDeviceStandIn device, string address, string mode, bool startRuntime, string[] addonsToInstall = null, string[] addonsToRemove = null)
        {
            load.CustomService = project.Load<IServiceProvider>("Siemens.Welrator.Hmi.Transfer.HmiCustomService, " + Assembly011);
            project.Load<IDlc>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessagePersistency, " + Assembly011);
            project.Load<IDlc>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory, " + Assembly011);
            var dlc = project.Load<IDlc>("Siemens.Welrator.Hmi.Transfer.HmiDownloadService.ScsDownloadBusinessLogic, " + Assembly011);
            var arguments = new NameObjectCollection();
            arguments.Add("AdditionalLoadInfo", mode);
            var choices = new Dictionary<string, string[]> { { "StartRuntimeAfterDownload", new[] { startRuntime.ToString() } }, { "AddonsToInstall", addonsToInstall }, { "AddonsToUnInstall", addonsToRemove } };
            return load.Download(dlc, device.CoreObject, (string)device["Transfer_GeneralProSaveConnectionID"], EthernetConnection(device, address), "HmiOnline", arguments, choices);
        }

        /// <summary>A comfort panel that loads through the session (SCS protocol, the session's plain connection).</summary>
        public static HmiDeviceStandIn SessionComfortPanel(HmiProjectStandIn project, string name)
        {
            HmiDeviceStandIn device = ComfortPanel(project, name, TransferModeEnum.ETHERNET);
            device["Transfer_TransferProtocol"] = "SCS";
            device["Transfer_GeneralProSaveConnectionID"] = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension";
            device.TypeAttributes["PRCV"] = "17.0.0.0";
            return device;
        }

        private static int ScsDownloadCommand(string[] a)
        {
            var project = new HmiProjectStandIn(a[0], a[1]);
            HmiDeviceStandIn device = a.Contains("comfort") ? SessionComfortPanel(project, a[2]) : UnifiedPanel(project, a[2]);
            var load = new LoadServiceStandIn(project) { UiLess = a.Contains("uiless") };
            Func<string, string[]> addons = prefix => a.Where(x => x.StartsWith(prefix)).SelectMany(x => x.Substring(prefix.Length).Split(',')).ToArray();
            foreach (string ticked in addons("yes:"))
                load.Messages.Answers[ticked] = bool.TrueString;
            foreach (string unticked in addons("no:"))
                load.Messages.Answers[unticked] = bool.FalseString;
            bool done = ScsDownload(project, load, device, a[3], a.Length > 4 ? a[4] : "COMPLETE", a.Contains("start"), addons("addons:"), addons("remove:"));
            foreach (string step in load.Steps)
                Console.WriteLine("step: " + step);
            foreach (var line in load.Messages.Lines)
                foreach (var message in line.Messages)
                    Console.WriteLine("load message: " + line.Name + " " + message);
            foreach (var message in project.Feedback.Messages)
                Console.WriteLine("logged: " + message);
            string folder = ScsDeviceStandIn.FolderOf(a[3]);
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f))
                    Console.WriteLine("on device: " + file.Substring(folder.Length + 1) + " " + new FileInfo(file).Length + " bytes");
            Console.WriteLine("runtime: " + (ScsDeviceStandIn.RunningProject == null ? "not started" : "started " + ScsDeviceStandIn.RunningProject) + ", last download " + (device["LastDownload"] != null ? "recorded" : "none"));
            Console.WriteLine(done ? "download done" : "download failed");
            return done ? 0 : 1;
        }

        /// <summary>
        /// The host's browser on the system folders (Backup, Image) of the card in a card reader slot: the plug-in's browsing
        /// extension adds the backup and image files below each folder's node; the files stay observed.
        /// </summary>
        public sealed class CardBrowser
        {
            private readonly HmiProjectStandIn m_Project;
            public readonly Dictionary<string, IBrowsableCollection> Folders = new Dictionary<string, IBrowsableCollection>();

            public CardBrowser(HmiProjectStandIn project, string card)
            {
                m_Project = project;
                Siemens.Automation.ObjectFrame.ICoreObject slot = project.AddCardReaderSlot(Path.GetFullPath(card));
                project.Load<IDlc>("Siemens.Welrator.Hmi.Transfer.Browsing.FileSystemObserver, " + Assembly011);
                project.Load<IDlc>("Siemens.Welrator.Hmi.Transfer.Browsing.BrowsingCommandHandling, " + Assembly011);
                var extension = project.Load<IGenericBrowserBrowsingExtension>("Siemens.Welrator.Hmi.Transfer.Browsing.HmiPDSBrowsingExtension, " + Assembly011);
                foreach (string folder in new[] { "Backup", "Image" })
                    Folders[folder] = extension.GetAdditionalChildren(CardReaderStandIn.BrowserNode(CardReaderStandIn.AddSystemFolder(slot, folder, folder + "FolderBelowSystemFolder")), new[] { "Children" }, null, null, null);
            }

            internal List<Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces.IPdsFile> Files(string folder)
            {
                return ((IEnumerable<IBrowsable>)Folders[folder]).OfType<Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces.IPdsFile>().ToList();
            }

            /// <summary>Waits (at most ten seconds) until a folder shows the file, or no longer shows it.</summary>
            public bool Shows(string folder, string file, bool shown)
            {
                for (int wait = 0; wait < 100 && Files(folder).Any(f => f.CurrentFile == file) != shown; wait++)
                    System.Threading.Thread.Sleep(100);
                return Files(folder).Any(f => f.CurrentFile == file);
            }

            /// <summary>"Common.Delete" of a file shown, as the host's menu runs it (its state asked first); whether it was enabled.</summary>
            public bool Delete(IBrowsable file)
            {
                var plugin = (ICommandTarget)m_Project.WorkingContext.Load("Siemens.Welrator.Hmi.Transfer.Browsing.BrowsingCommandHandling");
                ICommand delete = m_Project.CommandProcessor.CreateCommand("Common.Delete", new System.Collections.ArrayList { file });
                var entry = new CommandUi();
                plugin.UpdateCommandUI(delete, Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ICommandUIUpdate>(entry));
                if (entry.Enabled)
                    m_Project.CommandProcessor.Execute(delete);
                return entry.Enabled;
            }
        }

        private static int BrowseCommand(string[] a)
        {
            var browser = new CardBrowser(new HmiProjectStandIn(a[0], a[1]), a[1]);
            Action show = () =>
            {
                foreach (var folder in browser.Folders.Keys)
                    foreach (var file in browser.Files(folder))
                        Console.WriteLine(folder + ": " + file.CurrentFile + ", version " + file.Version + ", devices " + (file.SupportedDevices ?? "").Replace("\r\n", ";") + (file.IsReadOnly ? ", read-only" : ""));
            };
            show();
            foreach (string step in a.Skip(2))
            {
                string name = Path.GetFileName(step.Substring(step.IndexOf(':') + 1));
                string folder = new[] { ".brf", ".psb" }.Contains(Path.GetExtension(name).ToLowerInvariant()) ? "Backup" : "Image";
                if (step.StartsWith("add:"))
                {
                    Directory.CreateDirectory(Path.Combine(a[1], folder));
                    // copied under a name the plug-in ignores and renamed when whole (Mono, unlike Windows, lets the plug-in read a file still being written)
                    File.Copy(step.Substring(4), Path.Combine(a[1], folder, name + ".part"), true);
                    File.Delete(Path.Combine(a[1], folder, name));
                    File.Move(Path.Combine(a[1], folder, name + ".part"), Path.Combine(a[1], folder, name));
                    Console.WriteLine("added " + name + " to the card: " + (browser.Shows(folder, name, true) ? "shown in " + folder : "not shown"));
                }
                else if (step.StartsWith("delete:"))
                {
                    var file = browser.Files(folder).FirstOrDefault(f => f.CurrentFile == name);
                    bool enabled = file != null && browser.Delete(file);
                    Console.WriteLine("delete " + name + ": " + (file == null ? "not shown" : !enabled ? "menu disabled" : browser.Shows(folder, name, false) ? "still shown" : "deleted, " + (File.Exists(Path.Combine(a[1], folder, name)) ? "still on the card" : "gone from the card")));
                }
            }
            show();
            return 0;
        }

        static void Register()
        {
            Program.Add("p011-stations", "<install> <project> <address> <station>=<target OS path>...", "011: downloads several compiled PC stations in one load through the download service, each to the host of its target OS path (a UNC path's host, else this machine); stations sharing a host are reported", StationsCommand);
            Program.Add("p011-online", "<install> <project> <device> <Ethernet|File> <input> [comfort|basic|unified]", "011: the host's online dialog on a board configuration: the plug-in's dialog extension shows its control in place of the life list, the user enters the input (Ethernet: an IP address or name:<device name>; File: a folder) and the dialog connects to the node the control asks for (under a display: xvfb-run)", OnlineCommand);
            Program.Add("p011-browse", "<install> <card folder> [add:<file>|delete:<name>]...", "011: browses the Backup and Image folders of a memory card in a card reader slot (the card is a folder) through the plug-in's browsing extension, adds files to the card while it is observed and deletes shown files (Common.Delete)", BrowseCommand);
            Program.Add("p011-validate", "<file>...", "011: which backup/image validators accept each file (name and content)", a =>
            {
                IFileValidator[] validators = { new ComfortBackupFileValidator(), new ComfortImageFileValidator(), new SmaRTBackupFileValidator(), new SmaRTImageFileValidator() };
                foreach (string file in a)
                {
                    byte[] data = File.ReadAllBytes(file);
                    string[] accepted = validators.Where(v => v.HasValidName(Path.GetFileName(file)) && v.HasValidContent(data)).Select(v => v.GetType().Name).ToArray();
                    Console.WriteLine(Path.GetFileName(file) + ": " + (accepted.Length == 0 ? "no validator" : string.Join(", ", accepted)));
                }
                return 0;
            });
            Program.Add("p011-oam", "<extensionId> <boardType> [boardName]", "011: the custom online-access extensions the transfer's service hands the host for a board", a =>
            {
                IServiceProvider service = LoadDlc<IServiceProvider>("Siemens.Welrator.Hmi.Transfer.HmiCustomService");
                var configurations = (IOamConfigurationExtensionProvider)service.GetService(typeof(IOamConfigurationExtensionProvider));
                var board = new Board { Name = a.Length > 2 ? a[2] : a[1], Number = 1, BoardType = a[1] };
                foreach (IOamConfigurationExtension extension in configurations.ScanConfigurationExtensions(a[0], board))
                    Console.WriteLine("configuration " + extension.GetType().Name + " type " + extension.ConfigurationType + " protocol " + extension.ProtocolTypeName);
                var boards = (IOamBoardExtensionProvider)service.GetService(typeof(IOamBoardExtensionProvider));
                foreach (IOamBoardExtension extension in boards.ScanBoardExtensions(a[0]))
                    Console.WriteLine("board " + extension.Name + " (" + extension.BoardType + ") #" + extension.Number + " virtual " + extension.GetAttributeValue("IsVirtual"));
                return 0;
            });
            Program.Add("p011-progress", "<serverMessageCode>...", "011: the progress message handler of the factory shows each session message in the process state", a =>
            {
                var factory = LoadDlc<IMessageHandlerFactory>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory");
                var state = new ProcessStateView();
                IMessageHandler handler = factory.CreateProgressMessageHandler(state, action => action(), null, null, null, null);
                foreach (string code in a)
                    handler.Handle((ScsServerTransferMessageCode)Enum.Parse(typeof(ScsServerTransferMessageCode), code), new string[0]);
                foreach (string shown in state.Shown)
                    Console.WriteLine("progress: " + shown);
                return 0;
            });
            Program.Add("p011-zip", "<folder> <zip>", "011: zips a transfer folder as the transfer archive does", a =>
            {
                ZipErrorCode result = DownloadUtils.ZipFolder(a[0], a[1]);
                Console.WriteLine("zip " + result + (File.Exists(a[1]) ? " " + new FileInfo(a[1]).Length + " bytes" : ""));
                return result == ZipErrorCode.OK ? 0 : 1;
            });
            Program.Add("p011-osupdate", "<deviceMapping.xml> <deviceIp> [image]", "011: OS update of a panel through the maintenance tool, then waits for the panel to answer", a =>
            {
                var mapping = new DeviceMapping(Path.GetFullPath(a[0]));
                IESFirmwareInstaller installer = new ESFirmwareInstallerPS(mapping, "LOG", "ETHERNET", a[1]);
                if (a.Length > 2)
                    installer.ImageFilePath = a[2];
                var factory = LoadDlc<IMessageHandlerFactory>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory");
                var state = new ProcessStateView();
                bool done = installer.Install(factory.CreateProgressMessageHandler(state, action => action(), null, null, null, null));
                foreach (string shown in state.Shown)
                    Console.WriteLine("message: " + shown);
                foreach (string command in ProSaveAutomationExClass.Journal)
                    Console.WriteLine("tool: " + command);
                Console.WriteLine(done ? "OS update done" : "OS update failed");
                return done ? 0 : 1;
            });
            Program.Add("p011-controls", "", "011: shows the online dialog's input controls once and presses Enter in each", a =>
            {
                var controls = new System.Windows.Forms.Control[]
                {
                    new Siemens.Welrator.Hmi.Transfer.OamCustom.HmiIpAddressInputControl(),
                    new Siemens.Welrator.Hmi.Transfer.OamCustom.HmiMacAddressInputControl(),
                    new Siemens.Welrator.Hmi.Transfer.OamCustom.HmiTextBoxControl(),
                };
                using (var form = new System.Windows.Forms.Form { Text = "p011" })
                {
                    var panel = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill };
                    panel.Controls.AddRange(controls);
                    form.Controls.Add(panel);
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    foreach (System.Windows.Forms.Control control in controls)
                    {
                        bool pressed = false;
                        control.GetType().GetEvent("EnterPressed").AddEventHandler(control, new EventHandler((s, e) => pressed = true));
                        Console.WriteLine(control.GetType().Name + " enter " + (PressEnter(control) && pressed ? "handled" : "not handled"));
                    }
                    form.Close();
                }
                return 0;
            });
            Program.Add("p011-packngo", "<install> <project> <device> <target.zip> [none|disk|smallMail|bigMail|usbStick] [transferModeId]", "011: transfer archive of a compiled comfort panel (compile, file list, config, zip, volumes)", PackNGoCommand);
            Program.Add("p011-download", "<install> <project> <device> <address> [COMPLETE|DELTA] [comfort|basic]", "011: download of a compiled comfort or basic panel to the panel at an Ethernet address (P011_DEVICE_ROOT/<address>) through the download service", DownloadCommand);
            Program.Add("p011-scs-download", "<install> <project> <device> <address> [COMPLETE|DELTA] [start] [addons:<id>,...] [remove:<id>,...] [uiless] [comfort] [yes:<message id>,...] [no:<message id>,...]", "011: download of a compiled panel of the newer runtime (comfort: a comfort panel over the session) through the session of its connection (check, download, post-download; the panel is P011_DEVICE_ROOT/<address>), the runtime started after it when asked; the add-ons chosen (files named <id>.* in the runtime folder of the installation) are installed on the panel first, those to remove removed; uiless: the load runs without the user interface (its messages also logged); yes/no: the user ticks or unticks these load messages (a runtime change the check asks for is made before the download when ticked)", ScsDownloadCommand);
            Program.Add("p011-offline", "<install> <project> <device> <folder> [comfort]", "011: offline transfer of a compiled PC station (comfort: a comfort panel, which has none) to a folder (Hmi.OfflineTransfer, the folder dialog answered) through the offline download service", OfflineCommand);
            Program.Add("p011-simulate", "<install> <project> <device> [TAG|SCRIPT] [comfort|basic]", "011: starts the simulation of a comfort or basic panel (Hmi.Simulate: compile, then the family's simulator) and stops it (Hmi.StopRuntime)", SimulateCommand);
            Program.Add("p011-osimage", "<image.fwf> <card folder> [keepLicenses] [keepSettings] [lockSettings]", "011: writes a panel OS image to the memory card in a card reader slot (Hmi.CreateOSImageOnCard, the image dialog answered)", OsImageCommand);
            Program.Add("p011-runtime", "<install> <project> <device> [comfort|basic]", "011: starts the runtime of a panel on this machine (Hmi.StartRuntime: compile, then the installed runtime) and stops it", a => StartAndStop(a, "Hmi.StartRuntime"));
            Program.Add("p011-install-runtime", "<folder> [version]", "011: installs the stand-ins of the panels' runtimes and simulators in the folder (registered in the machine's registry, MONO_REGISTRY_PATH under Mono; version: of the basic panels' runtime, default 17.0)", a =>
            {
                RuntimeInstallation.Install(a[0], a.Length > 1 ? a[1] : "17.0");
                Console.WriteLine("runtimes installed in " + Path.GetFullPath(a[0]));
                return 0;
            });
            Program.Add("p011-install-tool", "<folder>", "011: installs the maintenance tool stand-in in the folder (registered in the machine's registry, MONO_REGISTRY_PATH under Mono)", a =>
            {
                ProSaveInstallation.Install(Path.GetFullPath(a[0]));
                Console.WriteLine("maintenance tool installed in " + Path.GetFullPath(a[0]));
                return 0;
            });
            Program.Add("p011-maintenance", "<install> <project> <device> <BACKUP|RESTORE|LICENCE|OPTIONS|OSUPDATE|BOOTLOADERUPDATE> <address> [comfort|basic|unified]", "011: device maintenance of a comfort, basic or newer panel through the maintenance service and the maintenance tool (needs the tool installed; a newer panel's maintenance dialog shows under a display: xvfb-run)", MaintenanceCommand);
            Program.Add("p011-compileinfo", "<install> <project> <device> [comfort]", "011: compile information of a panel of the newer runtime (versions, transfer name, folders) as the compile data provider collects it", CompileInfoCommand);
            Program.Add("p011-family", "<runtimeCompilerFamily>", "011: the device family data the factory picks (process, SCADA, runtime type)", a =>
            {
                IRuntimeCompilerFamilyData data = RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(a[0]);
                Console.WriteLine(data.GetType().Name + " process " + data.Processname + " scada " + data.IsScada + " runtime " + data.GetRuntimeType(null));
                return 0;
            });
        }
    }
}
#endif
