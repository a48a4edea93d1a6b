#if PART011
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Welrator.Hmi.Transfer;
using Siemens.Welrator.Hmi.Transfer.Browsing;
using Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Host;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Xunit;

namespace Tests.Part011
{
    /// <summary>The host stand-in of 011 sets the process's installation and device folders: its tests run alone.</summary>
    [CollectionDefinition("Part011 host", DisableParallelization = true)]
    public class HostCollection
    {
    }

    /// <summary>011 is the HMI transfer plug-in; the host loads its DLCs by class name and hands in boards, states and files.</summary>
    [Collection("Part011 host")]
    public class TransferTests : IDisposable
    {
        private readonly string[] m_Settings = { "P011_INSTALL_DIR", "P011_DEVICE_ROOT" };
        private readonly string[] m_Before;

        public TransferTests() { m_Before = m_Settings.Select(Environment.GetEnvironmentVariable).ToArray(); }

        public void Dispose()
        {
            for (int i = 0; i < m_Settings.Length; i++)
                Environment.SetEnvironmentVariable(m_Settings[i], m_Before[i]);
        }

        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p011-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The example installation of the HMI product (device mapping, image, runtime and file list of a comfort panel).</summary>
        private static string Install([System.Runtime.CompilerServices.CallerFilePath] string here = null)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "011_SiemensWelratorHmiTransfer", "example", "install"));
        }

        /// <summary>A project folder with the compiled output of a panel, and the host with that project open.</summary>
        private static HmiProjectStandIn Project(string dir, int compiledBytes, out HmiDeviceStandIn panel)
        {
            string generates = Path.Combine(dir, "Panel_1", "Generates");
            Directory.CreateDirectory(generates);
            var data = new byte[compiledBytes];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(Path.Combine(generates, "pdata.fwc"), data);
            File.WriteAllText(Path.Combine(generates, "Recipe1.csv"), "Name;Value");
            var project = new HmiProjectStandIn(Install(), dir);
            panel = global::Start.Part011.ComfortPanel(project, "Panel_1", TransferModeEnum.Transfer_ETH);
            return project;
        }

        [Fact]
        public void TransferArchiveHoldsTheListedFilesAndConfigAndIsSplitIntoVolumes()
        {
            string dir = NewFolder();
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = Project(dir, 100, out panel);
            global::Start.Part011.PackNGo(project, panel, new global::Start.Part011.PackNGoUser { TargetFileName = Path.Combine(dir, "small"), Mode = "MpiDp" });
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(dir, "small.zip")))
            {
                string[] names = zip.Entries.Select(e => e.FullName.Replace('\\', '/')).ToArray();
                Assert.Contains("PackNGo/lib/ce.ini", names);
                Assert.Contains("PackNGo/lib/TP700/runtime.ini", names);
                Assert.Contains("PackNGo/data/TP700Comfort.fwf", names);
                Assert.DoesNotContain("PackNGo/data/Recipe1.csv", names);
                using (Stream config = zip.Entries.Single(e => e.Name == "transfer.config").Open())
                {
                    var address = System.Xml.Linq.XDocument.Load(config).Descendants().Single(e => e.Name.LocalName == "StationAddress");
                    Assert.Equal("MpiDp", address.Parent.Name.LocalName);
                    Assert.Equal("1", address.Value);
                }
            }

            project = Project(NewFolder(), 3000000, out panel);
            string target = Path.Combine(project.ProjectFolder, "big.zip");
            global::Start.Part011.PackNGo(project, panel, new global::Start.Part011.PackNGoUser { TargetFileName = target, SplitSize = SplitSize.disk });
            Assert.Equal(new[] { "big.z01", "big.z02", "big.zip" }, Directory.GetFiles(project.ProjectFolder, "big.*").Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(1440000, new FileInfo(Path.Combine(project.ProjectFolder, "big.z01")).Length);
            Assert.Contains(project.Feedback.Messages, m => m.MessageId == "PACKNGO_FINISHED");

            var refused = new global::Start.Part011.PackNGoUser { TargetFileName = Path.Combine(project.ProjectFolder, "bad|name.zip") };
            Assert.True(global::Start.Part011.PackNGo(project, panel, refused)["Hmi.PackNGo"].Enabled);
            Assert.True(refused.Refused);
            Assert.Equal("PACKNGO_CANCELED", project.Feedback.Messages.Last().MessageId);

            File.Delete(Path.Combine(project.ProjectFolder, "Panel_1", "Generates", "pdata.fwc"));
            File.Delete(Path.Combine(project.ProjectFolder, "Panel_1", "Generates", "Recipe1.csv"));
            global::Start.Part011.PackNGo(project, panel, new global::Start.Part011.PackNGoUser { TargetFileName = Path.Combine(project.ProjectFolder, "none.zip") });
            Assert.Equal("PACKNGO_COMPILEERROR", project.Feedback.Messages.Last().MessageId);
            Assert.False(File.Exists(Path.Combine(project.ProjectFolder, "none.zip")));
        }

        [Fact]
        public void DownloadSavesTheConnectionAddressInTheDeviceAndTransfersThroughTheFamilysLoader()
        {
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = Project(NewFolder(), 100, out panel);
            panel.TransferMode = TransferModeEnum.USB;
            string root = NewFolder();
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
            Directory.CreateDirectory(Path.Combine(root, "10.0.0.5"));
            var load = new LoadServiceStandIn(project);
            Assert.True(global::Start.Part011.Download(project, load, "Siemens.Welrator.Hmi.Transfer.DownloadService", panel, global::Start.Part011.EthernetConnection(panel, "10.0.0.5"), "HmiOnline", "COMPLETE"));
            Assert.Equal(TransferModeEnum.ETHERNET, panel.TransferMode);
            Assert.Equal("10.0.0.5", panel.ComputerNameOrIP);
            Assert.Equal(File.ReadAllBytes(Path.Combine(project.ProjectFolder, "Panel_1", "Generates", "pdata.fwc")), File.ReadAllBytes(Path.Combine(root, "10.0.0.5", "project", "pdata.fwc")));
            Assert.Equal(load.ProcessState.Total, load.ProcessState.Progress);
            Assert.NotNull(panel["LastDownload"]);

            var unanswered = new LoadServiceStandIn(project);
            Assert.False(global::Start.Part011.Download(project, unanswered, "Siemens.Welrator.Hmi.Transfer.DownloadService", panel, global::Start.Part011.EthernetConnection(panel, "10.0.0.6"), "HmiOnline", "COMPLETE"));
            Assert.Equal("TRANSFER_CONNECTION_FAILURE", unanswered.Messages.Stopping.Single().MessageId);
            Assert.DoesNotContain("download", unanswered.Steps);
        }

        /// <summary>A project with the compiled output of a basic panel (the compiler's transfer file list and its files).</summary>
        private static HmiProjectStandIn BasicProject(out HmiDeviceStandIn panel)
        {
            var project = new HmiProjectStandIn(Install(), NewFolder());
            string generates = Path.Combine(project.ProjectFolder, "Basic_1", "Generates");
            Directory.CreateDirectory(generates);
            File.WriteAllText(Path.Combine(generates, "pdata.srt"), "Screen_1");
            File.WriteAllText(Path.Combine(generates, "pdata.pwl"), "Users");
            File.WriteAllText(Path.Combine(generates, "pdata.files"), "<TransferInfo><Datastore DeviceType=\"panel_ktp700\"><FilesTransfer><File Key=\"pdata.srt\" Destination=\"PROJ\" />"
                + "<File Key=\"pdata.pwl\" Destination=\"PASS\" /></FilesTransfer></Datastore></TransferInfo>");
            panel = global::Start.Part011.Panel(project, "Basic_1", "basic", TransferModeEnum.ETHERNET);
            return project;
        }

        [Fact]
        public void BasicPanelDownloadGoesThroughTheTransferDllToThePanelThatAnswersAtTheAddress()
        {
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = BasicProject(out panel);
            string root = NewFolder();
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
            Directory.CreateDirectory(Path.Combine(root, "10.0.0.8"));
            File.WriteAllText(Path.Combine(root, "10.0.0.8", "panel.ini"), "Type=PANEL_KTP700\nVersion=17.0.0.1");
            var load = new LoadServiceStandIn(project);
            Assert.True(global::Start.Part011.Download(project, load, "Siemens.Welrator.Hmi.Transfer.DownloadService", panel, global::Start.Part011.EthernetConnection(panel, "10.0.0.8"), "HmiOnline", "COMPLETE"));
            Assert.Equal("Screen_1", File.ReadAllText(Path.Combine(root, "10.0.0.8", "project", "pdata.srt")));
            Assert.False(File.Exists(Path.Combine(root, "10.0.0.8", "project", "pdata.pwl")));
            Assert.DoesNotContain(load.Messages.Lines, l => l.Name == "HMI_TRANSFER_WRONG_DEVICE");

            var unanswered = new LoadServiceStandIn(project);
            Assert.False(global::Start.Part011.Download(project, unanswered, "Siemens.Welrator.Hmi.Transfer.DownloadService", panel, global::Start.Part011.EthernetConnection(panel, "10.0.0.9"), "HmiOnline", "COMPLETE"));
            Assert.Contains(unanswered.Messages.Lines, l => l.Name == "TRANSFER_CONNECTION_LOST");
        }

        [Fact]
        public void SessionDownloadToANewerPanelSendsTheTaskFilesSectionsAndStartsItsRuntime()
        {
            string dir = NewFolder();
            var project = new HmiProjectStandIn(Install(), dir);
            HmiDeviceStandIn panel = global::Start.Part011.UnifiedPanel(project, "Unified_1");
            string generates = Path.Combine(dir, "Unified_1", "Generates");
            Directory.CreateDirectory(generates);
            File.WriteAllText(Path.Combine(generates, "Screens.bin"), "Screen_1");
            File.WriteAllText(Path.Combine(generates, "Recipes.bin"), "Recipe_1");
            File.WriteAllText(Path.Combine(generates, "ProjectCharacteristics.rdf"), "ProjectId=P-1");
            File.WriteAllText(Path.Combine(generates, "DownloadTask.xml"), "<DownloadTask ProjectId=\"P-1\"><Section Name=\"PROJECT\"><File Source=\"Generates\\Screens.bin\" Target=\"Project\\Screens.bin\" /><File Source=\"Generates\\ProjectCharacteristics.rdf\" Target=\"Project\\ProjectCharacteristics.rdf\" /></Section>"
                + "<Section Name=\"RECIPE\"><File Source=\"Generates\\Recipes.bin\" Target=\"Project\\Recipes.bin\" /></Section>"
                + "<Section Name=\"ADMINDATA\"><File Source=\"Generates\\Users.bin\" Target=\"Project\\Users.bin\" /></Section></DownloadTask>");
            File.WriteAllText(Path.Combine(generates, "Users.bin"), "Users");
            string root = NewFolder();
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
            ScsDeviceStandIn.RunningProject = null;

            var unanswered = new LoadServiceStandIn(project);
            Assert.False(global::Start.Part011.ScsDownload(project, unanswered, panel, "10.0.0.7", "DELTA", true));
            Assert.StartsWith("refused: ", unanswered.Steps.Last());
            Assert.Null(ScsDeviceStandIn.RunningProject);

            Directory.CreateDirectory(Path.Combine(root, "10.0.0.7"));
            var load = new LoadServiceStandIn(project);
            Siemens.Automation.DomainServices.ILoadMessageCategoryLine values = load.Messages.Proxy.AddCategoryLine("HMI_RUNTIME_VALUES", "HmiScsDownloadFeedback", "HMI_RUNTIME_VALUES");
            foreach (string option in new[] { "HMI_TRANSFER_KEEP_OBJECT_VALUES", "HMI_TRANSFER_KEEP_USERMANAGEMENT_VALUES" })
            {
                var answer = (LoadServiceStandIn.Message)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(values.AddMessage(panel.CoreObject, "HmiScsDownloadFeedback", option, null));
                answer.InputType = Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageInputType.Boolean;
                answer.InputValue = bool.TrueString;
            }
            Assert.True(global::Start.Part011.ScsDownload(project, load, panel, "10.0.0.7", "DELTA", true));
            Assert.False(File.Exists(Path.Combine(root, "10.0.0.7", "Project", "Users.bin")));
            var persistency = (IMessagePersistency)((IServiceProvider)project.WorkingContext.Load("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessagePersistency")).GetService(typeof(IMessagePersistency));
            Assert.Equal(bool.TrueString, persistency.GetMessageData("Project_HMI_TRANSFER_KEEP_USERMANAGEMENT_VALUES").InputValue);
            Assert.Equal("Screen_1", File.ReadAllText(Path.Combine(root, "10.0.0.7", "Project", "Screens.bin")));
            Assert.Equal("Recipe_1", File.ReadAllText(Path.Combine(root, "10.0.0.7", "Project", "Recipes.bin")));
            Assert.Equal("P-1", ScsDeviceStandIn.RunningProject);
            Assert.NotNull(panel["LastDownload"]);

            File.WriteAllText(Path.Combine(generates, "Recipes.bin"), "Recipe_2");
            var keepRecipes = new LoadServiceStandIn(project);
            foreach (string[] option in new[] { new[] { "HMI_TRANSFER_OVERWRITE", "HMI_TRANSFER_OVERWRITE_RECIPES", bool.FalseString }, new[] { "HMI_RUNTIME_VALUES", "HMI_TRANSFER_KEEP_OBJECT_VALUES", bool.TrueString } })
            {
                var answer = (LoadServiceStandIn.Message)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(keepRecipes.Messages.Proxy.AddCategoryLine(option[0], "HmiScsDownloadFeedback", option[0]).AddMessage(panel.CoreObject, "HmiScsDownloadFeedback", option[1], null));
                answer.InputType = Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageInputType.Boolean;
                answer.InputValue = option[2];
            }
            Assert.True(global::Start.Part011.ScsDownload(project, keepRecipes, panel, "10.0.0.7", "DELTA", false));
            Assert.Equal("Recipe_1", File.ReadAllText(Path.Combine(root, "10.0.0.7", "Project", "Recipes.bin")));

            Assert.True(global::Start.Part011.ScsDownload(project, new LoadServiceStandIn(project), panel, "10.0.0.7", "COMPLETE", false, new[] { "WebClient", "SmartServer" }));
            Assert.True(global::Start.Part011.ScsDownload(project, new LoadServiceStandIn(project), panel, "10.0.0.7", "COMPLETE", false, null, new[] { "WebClient" }));
            Assert.Equal(new[] { "SmartServer.addon" }, Directory.GetFiles(Path.Combine(root, "10.0.0.7", "Installed")).Select(Path.GetFileName).ToArray());
        }

        /// <summary>A newer panel whose project's Generates hold the task files (a delta one with the given files), and the panel's folder.</summary>
        private static HmiProjectStandIn SessionProject(string deltaFiles, out HmiDeviceStandIn panel)
        {
            string dir = NewFolder();
            var project = new HmiProjectStandIn(Install(), dir);
            panel = global::Start.Part011.UnifiedPanel(project, "Unified_1");
            string generates = Path.Combine(dir, "Unified_1", "Generates");
            Directory.CreateDirectory(generates);
            File.WriteAllText(Path.Combine(generates, "Screens.bin"), "Screen_1");
            File.WriteAllText(Path.Combine(generates, "DownloadTask.xml"), "<DownloadTask ProjectId=\"P-2\"><Section Name=\"PROJECT\"><File Source=\"Generates\\Screens.bin\" Target=\"Project\\Screens.bin\" /></Section></DownloadTask>");
            File.WriteAllText(Path.Combine(generates, "DownloadTaskDeltaRT.xml"), "<DownloadTask ProjectId=\"P-2\"><Section Name=\"PROJECT\">" + deltaFiles + "</Section></DownloadTask>");
            string root = NewFolder();
            Directory.CreateDirectory(Path.Combine(root, "10.0.0.5"));
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
            return project;
        }

        [Fact]
        public void UiLessSessionDownloadAlsoLogsTheMessagesOfTheDownloadAndThePostDownload()
        {
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = SessionProject("", out panel);
            var load = new LoadServiceStandIn(project) { UiLess = true };
            Assert.False(global::Start.Part011.ScsDownload(project, load, panel, "10.0.0.5", "DELTA", false));
            Assert.Equal("HMI_NO_DELTA_FILES_AVAILABLE", load.Messages.Lines.Single(l => l.Name == "HMI_TRANSFER_ERRORS").Messages.Single().MessageId);
            Assert.Single(project.Feedback.Messages, m => m.MessageId == "TRANSFER_MESSAGE");

            var dialog = new LoadServiceStandIn(project);
            Assert.False(global::Start.Part011.ScsDownload(project, dialog, panel, "10.0.0.5", "DELTA", false));
            Assert.Single(project.Feedback.Messages, m => m.MessageId == "TRANSFER_MESSAGE");
        }

        [Fact]
        public void RuntimeStartAfterADeltaWithoutTheProjectIsRefusedAsAnInvalidConfiguration()
        {
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = SessionProject("<File Source=\"Generates\\Screens.bin\" Target=\"Delta\\7\\Project\\Screens.bin\" />", out panel);
            ScsDeviceStandIn.RunningProject = null;
            var load = new LoadServiceStandIn(project) { UiLess = true };
            Assert.False(global::Start.Part011.ScsDownload(project, load, panel, "10.0.0.5", "DELTA", true));
            Assert.Equal("post download action failed", load.Steps.Last());
            Assert.Contains(load.Messages.Lines.SelectMany(l => l.Messages), m => m.MessageId == "HMI_TRANSFER_INVALID_CONFIG_OF_PROJECT_PERFORM_FULLDN");
            Assert.Single(project.Feedback.Messages, m => m.MessageId == "TRANSFER_MESSAGE");
            Assert.Null(ScsDeviceStandIn.RunningProject);
        }

        [Fact]
        public void RuntimeChangeTheCheckAsksForIsInstalledBeforeTheDownloadOnlyWhenTheUserTicksItAndTheComfortRuntimeStarts()
        {
            string dir = NewFolder(), root = NewFolder();
            var project = new HmiProjectStandIn(Install(), dir);
            HmiDeviceStandIn panel = global::Start.Part011.SessionComfortPanel(project, "Panel_2");
            Directory.CreateDirectory(Path.Combine(dir, "Panel_2", "Generates"));
            File.WriteAllText(Path.Combine(dir, "Panel_2", "Generates", "Screens.bin"), "Screen_1");
            File.WriteAllText(Path.Combine(dir, "Panel_2", "Generates", "DownloadTask.xml"), "<DownloadTask><Section Name=\"PROJECT\"><File Source=\"Screens.bin\" Target=\"Project\\Screens.bin\" /></Section></DownloadTask>");
            string device = Path.Combine(root, "10.0.0.6");
            Directory.CreateDirectory(device);
            File.WriteAllText(Path.Combine(device, "panel.ini"), "RTCV=16.0.0.2");
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);

            var declined = new LoadServiceStandIn(project);
            declined.Messages.Answers["HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED"] = bool.FalseString;
            Assert.False(global::Start.Part011.ScsDownload(project, declined, panel, "10.0.0.6", "COMPLETE", false));
            var unanswered = new LoadServiceStandIn(project);
            Assert.False(global::Start.Part011.ScsDownload(project, unanswered, panel, "10.0.0.6", "COMPLETE", true));
            Assert.Equal("stopped by HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED", unanswered.Steps.Last());
            Assert.False(Directory.Exists(Path.Combine(device, "Installed")));
            Assert.False(Directory.Exists(Path.Combine(device, "Project")));

            var load = new LoadServiceStandIn(project);
            load.Messages.Answers["HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED"] = bool.TrueString;
            ScsDeviceStandIn.RunningProject = null;
            Assert.True(global::Start.Part011.ScsDownload(project, load, panel, "10.0.0.6", "COMPLETE", true));
            Assert.Equal("", ScsDeviceStandIn.RunningProject);
            Assert.Equal("Screen_1", File.ReadAllText(Path.Combine(device, "Project", "Screens.bin")));
            Assert.True(File.Exists(Path.Combine(device, "Installed", "TP700Runtime.ruf")));
            Assert.Equal("17.0.0.1", ScsDeviceStandIn.Settings(Path.Combine(device, "panel.ini"))["RTCV"]);
        }

        [Fact]
        public void OfflineTransferWritesTheCompiledStationIntoTheChosenFolder()
        {
            HmiDeviceStandIn station;
            HmiProjectStandIn project = Project(NewFolder(), 100, out station);
            Assert.False(global::Start.Part011.Menu(project, "Siemens.Welrator.Hmi.Transfer.ScadaOfflineTransferService", station)["Hmi.OfflineTransfer"].Enabled);
            station["RuntimeCompilerFamily"] = "PcRT";
            string folder = NewFolder();
            LoadServiceStandIn load = global::Start.Part011.OfflineTransfer(project, station, folder);
            Assert.True(load.LastResult);
            Assert.Equal(new[] { "Recipe1.csv", "pdata.fwc" }, Directory.GetFiles(Path.Combine(folder, "Panel_1")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
            Assert.Equal("HmiOffline", (string)load.CurrentCommand.Arguments["LoadTypes"]);

            File.Delete(Path.Combine(project.ProjectFolder, "Panel_1", "Generates", "pdata.fwc"));
            File.Delete(Path.Combine(project.ProjectFolder, "Panel_1", "Generates", "Recipe1.csv"));
            load = global::Start.Part011.OfflineTransfer(project, station, NewFolder());
            Assert.False(load.LastResult);
            Assert.Equal("TransferInfoFileNotFound", load.Messages.Stopping.Single().MessageId);
        }

        /// <summary>Waits (at most two seconds) until a process of the name runs, or no longer runs.</summary>
        private static bool Running(string name, bool running)
        {
            for (int wait = 0; wait < 20 && (System.Diagnostics.Process.GetProcessesByName(name).Length > 0) != running; wait++)
                System.Threading.Thread.Sleep(100);
            return System.Diagnostics.Process.GetProcessesByName(name).Length > 0;
        }

        [Fact]
        public void SimulationAndRuntimeStartTheInstalledProgramOfThePanelsFamilyAfterACleanCompileAndStop()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
            // Mono reads the registry's place once a process: no runtime is installed there to begin with.
            foreach (string progId in new[] { "WelratorHMI.CoRtHmiRTm", "WelratorHMI.CoRtHmiRTmSim.Document", "SiemensHMI.TIA.HmiSrtLoader.17.0" })
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = Project(NewFolder(), 100, out panel);
            Assert.False(global::Start.Part011.MaintenanceCommand(project, panel, "Hmi.Simulate").Enabled);
            string runtimes = NewFolder();
            RuntimeInstallation.Install(runtimes, "17.0");
            Assert.True(global::Start.Part011.MaintenanceCommand(project, panel, "Hmi.Simulate", "Simulation=SCRIPT").Enabled);
            Assert.StartsWith(Siemens.Automation.ObjectFrame.SimulationType.SimulationScript + " on ", (string)panel["Simulation"]);
            Assert.True(Running("HmiRtm", true));
            // Closing the project while it runs asks the user first: No keeps it running and the project open.
            project.Feedback.Answers["SIMULATION_RUNS_ACTUALLY_ASK_TO_CLOSE"] = Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.No;
            Assert.Equal(Siemens.Automation.Basics.PreDetachResults.Esrt_Standby, global::Start.Part011.ProjectDlc<Siemens.Automation.Basics.IDlc>(project, "Siemens.Welrator.Hmi.Transfer.MaintenanceService").CanUnload);
            Assert.NotNull(panel["Simulation"]);
            Assert.True(global::Start.Part011.MaintenanceCommand(project, panel, "Hmi.StopRuntime").Enabled);
            Assert.Null(panel["Simulation"]);
            Assert.False(Running("HmiRtm", false));

            File.Delete(Path.Combine(project.ProjectFolder, "Panel_1", "Generates", "pdata.fwc"));
            File.Delete(Path.Combine(project.ProjectFolder, "Panel_1", "Generates", "Recipe1.csv"));
            global::Start.Part011.MaintenanceCommand(project, panel, "Hmi.Simulate");
            Assert.Null(panel["Simulation"]);
            Assert.Equal("Panel_1 (no compiled output)", project.Compiler.Compiled.Last());

            HmiDeviceStandIn basic;
            HmiProjectStandIn basicProject = BasicProject(out basic);
            Assert.True(global::Start.Part011.MaintenanceCommand(basicProject, basic, "Hmi.StartRuntime").Enabled);
            Assert.True(Running("HmiSRT", true));
            Assert.Equal(Siemens.Automation.Basics.PreDetachResults.Ok, global::Start.Part011.ProjectDlc<Siemens.Automation.Basics.IDlc>(basicProject, "Siemens.Welrator.Hmi.Transfer.MaintenanceService").CanUnload);
            Assert.False(Running("HmiSRT", false));
            Assert.Equal("HmiSRT /f " + Path.Combine(basicProject.ProjectFolder, "Basic_1", "Generates", "pdata.srt") + " /Restart /L" + System.Globalization.CultureInfo.CurrentCulture.LCID, RuntimeInstallation.Started(runtimes).Last());
            global::Start.Part011.MaintenanceCommand(basicProject, basic, "Hmi.StopRuntime");
            Assert.False(Running("HmiSRT", false));
        }

        [Fact]
        public void OsImageIsWrittenToTheCardWithItsConfigOnlyWhenCardAndImageAreValid()
        {
            string dir = NewFolder(), card = Path.Combine(dir, "card");
            Directory.CreateDirectory(card);
            string image = Path.Combine(dir, "panel.fwf");
            File.WriteAllBytes(image, new byte[] { 0x03, 0xA1, 0x10, 0x20 });
            var project = new HmiProjectStandIn(Install(), dir);
            Func<Siemens.Automation.Basics.ICommandTarget, global::Start.Part011.OsImageUser> user = plugin => new global::Start.Part011.OsImageUser(project, plugin) { ImagePath = image, KeepSettings = true, LockSettings = true };
            Assert.True(global::Start.Part011.OsImageToCard(project, card, user));
            string written = Path.Combine(card, "WELRATOR.HMI", "Firmware", "panel.fwf");
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(written));
            var options = System.Xml.Linq.XDocument.Load(written + ".config").Descendants().ToDictionary(e => e.Name.LocalName, e => (string)e.Attribute("keep") + (string)e.Attribute("force"));
            Assert.Equal("01", options["licenses"]);
            Assert.Equal("11", options["usersettings"]);
            Assert.True(File.Exists(Path.Combine(card, "Image_DMS.bin")));

            File.WriteAllBytes(image, new byte[] { 0x58, 0x58, 0x10, 0x20 });
            global::Start.Part011.OsImageUser refusing = null;
            Assert.False(global::Start.Part011.OsImageToCard(project, Path.Combine(dir, "card2"), user));
            Directory.CreateDirectory(Path.Combine(dir, "card3"));
            Assert.True(global::Start.Part011.OsImageToCard(new HmiProjectStandIn(Install(), dir), Path.Combine(dir, "card3"), p => refusing = user(p)));
            Assert.Equal("PDS_Image.CreateOsImage.Dialog.InvalidFile", refusing.Refused);
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "card3"), "*.fwf", SearchOption.AllDirectories));
        }

        [Fact]
        public void MaintenanceRunsOnlyWithTheToolInstalledAndSendsTheActionToThePanelAtTheChosenAddress()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = Project(NewFolder(), 100, out panel);
            ProSaveInstallation.Uninstall();
            try
            {
                int before = ProSaveAutomationExClass.Journal.Count;
                global::Start.Part011.ConnectTargetsUser user = global::Start.Part011.Maintain(project, panel, "Hmi.Backup", "BACKUP", "10.0.0.5");
                Assert.Null(user.Asked);
                Assert.Equal("PROSAVE_NOT_INSTALLED", project.Feedback.Messages.Last().MessageId);
                Assert.Equal(before, ProSaveAutomationExClass.Journal.Count);

                ProSaveInstallation.Install(NewFolder());
                string root = NewFolder();
                Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
                Assert.False(global::Start.Part011.Maintain(project, panel, "Hmi.Restore", "RESTORE", "10.0.0.5").Connected);
                Assert.Equal(before, ProSaveAutomationExClass.Journal.Count);
                Directory.CreateDirectory(Path.Combine(root, "10.0.0.5"));
                user = global::Start.Part011.Maintain(project, panel, "Hmi.BootLoaderUpdate", "BOOTLOADERUPDATE", "10.0.0.5");
                Assert.Equal(new[] { "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiBootloaderClassic" }, ((Dictionary<Siemens.Automation.ObjectFrame.ICoreObject, string>)user.Asked["TargetConnectionTypes"]).Values.ToArray());
                Assert.StartsWith("OSUPDATE|PANEL_TP700|ETHERNET|10.0.0.5|/DOWNLOAD_BOOT ", ProSaveAutomationExClass.Journal.Last());

                panel["Transfer_ProSaveCaps"] = "Backup";
                var menu = global::Start.Part011.Menu(project, "Siemens.Welrator.Hmi.Transfer.MaintenanceService", panel);
                Assert.True(menu["Hmi.Backup"].Enabled);
                Assert.False(menu["Hmi.Restore"].Enabled);
                Assert.False(menu["Hmi.StartRuntime"].Enabled);
            }
            finally
            {
                ProSaveInstallation.Uninstall();
            }
        }

        [Fact]
        public void NewerPanelMaintenanceShowsThePanelAndItsRunningProjectAndRefusesAnOsUpdateForAnotherType()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
            ProSaveInstallation.Install(NewFolder());
            try
            {
                string root = NewFolder(), device = Path.Combine(root, "10.0.0.9");
                Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
                Directory.CreateDirectory(Path.Combine(device, "Project"));
                File.WriteAllText(Path.Combine(device, "panel.ini"), "Type=PANEL_MTP700\nArticleNumber=6AV2 128\nVersion=17.0.0.1\nRTCV=17.0.0.1");
                File.WriteAllText(Path.Combine(device, "Project", "ProjectCharacteristics.rdf"), "ProjectId=P-7\nProjectName=Line 2\nDeviceName=Unified_1\nRuntime=Unified");
                File.WriteAllText(Path.Combine(device, "runtime.ini"), "Project=P-7");
                var project = new HmiProjectStandIn(Install(), NewFolder());
                HmiDeviceStandIn panel = global::Start.Part011.UnifiedPanel(project, "Unified_1");
                var view = new global::Start.Part011.ViewUser();
                global::Start.Part011.Maintain(project, panel, "Hmi.Backup", "BACKUP", "10.0.0.9", view);
                Assert.Equal(new[] { "Line 2", "6AV2 128", "17.0.0.1" }, new[] { view.Shown["ProjectName"], view.Shown["ArticleNumber"], view.Shown["ImageVersion"] });
                Assert.Equal("BACKUP|PANEL_MTP700|ETHERNET|10.0.0.9|", ProSaveAutomationExClass.Journal.Last());

                int before = ProSaveAutomationExClass.Journal.Count;
                File.WriteAllText(Path.Combine(device, "panel.ini"), "Type=PANEL_KTP900\nVersion=16.0.0.0");
                view = new global::Start.Part011.ViewUser();
                global::Start.Part011.Maintain(project, panel, "Hmi.OSUpdate", "OSUPDATE", "10.0.0.9", view);
                Assert.Equal("Siemens.Welrator.Hmi.Transfer.UI.MaintenanceDialog.MaintenanceDialogViewOSUpdate", view.ViewId);
                Assert.False(view.OkEnabled);
                Assert.Equal(before, ProSaveAutomationExClass.Journal.Count);
            }
            finally
            {
                ProSaveInstallation.Uninstall();
            }
        }

        [Fact]
        public void NewerPanelMaintenanceWhereNoPanelAnswersEndsWithoutTheTool()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", NewFolder());
            ProSaveInstallation.Install(NewFolder());
            try
            {
                var project = new HmiProjectStandIn(Install(), NewFolder());
                HmiDeviceStandIn panel = global::Start.Part011.UnifiedPanel(project, "Unified_1");
                int before = ProSaveAutomationExClass.Journal.Count;
                Assert.False(global::Start.Part011.Maintain(project, panel, "Hmi.Backup", "BACKUP", "10.0.0.8").Connected);
                Assert.Equal(before, ProSaveAutomationExClass.Journal.Count);
                // A dialog that ends with OK but no connection for the panel ends the maintenance the same way.
                project.CommandProcessor.AddTarget(Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<Siemens.Automation.Basics.ICommandTarget>(new ConnectedToNone()));
                global::Start.Part011.MaintenanceCommand(project, panel, "Hmi.Backup", "MAINTENANCE=BACKUP");
                Assert.Equal(before, ProSaveAutomationExClass.Journal.Count);
            }
            finally
            {
                ProSaveInstallation.Uninstall();
            }
        }

        /// <summary>The connect-targets dialog closed with OK without connecting any target.</summary>
        private sealed class ConnectedToNone
        {
            public bool IsResponsible(Siemens.Automation.Basics.ICommand command) { return command.CommandID == "Application.ConnectTargetsDialog"; }

            public Siemens.Automation.Basics.CommandResult Execute(Siemens.Automation.Basics.ICommand command)
            {
                return new Siemens.Automation.Basics.CommandResult(Siemens.Automation.Basics.CommandReturnCodes.OK) { ReturnValue = new Dictionary<Siemens.Automation.ObjectFrame.ICoreObject, IConnection>() };
            }
        }

        [Fact]
        public void CardBrowsingShowsValidBackupsAndImagesFollowsAddedFilesAndDeletesOnlyWritableOnes()
        {
            string card = NewFolder();
            Func<string, byte[]> file = versions => new byte[] { 0x03, 0xA1 }.Concat(System.Text.Encoding.ASCII.GetBytes("\n" + versions)).ToArray();
            Directory.CreateDirectory(Path.Combine(card, "Backup"));
            Directory.CreateDirectory(Path.Combine(card, "Image"));
            File.WriteAllBytes(Path.Combine(card, "Backup", "line1.brf"), file("ReleaseNumber=17.0.1.0\nVersionNumber=V17.0.1\nCompatibleDevices=TP700 Comfort"));
            File.WriteAllText(Path.Combine(card, "Backup", "broken.brf"), "XX");
            File.WriteAllBytes(Path.Combine(card, "Image", "tp700.fwf"), file("ReleaseNumber=17.0.0.1\nVersionNumber=V17\nCompatibleDevices=TP700 Comfort"));
            Directory.CreateDirectory(Path.Combine(card, "Backup", "Line_2"));
            File.WriteAllText(Path.Combine(card, "Backup", "Line_2", "pdata.fwc"), "compiled project");
            var browser = new global::Start.Part011.CardBrowser(new HmiProjectStandIn(Install(), card), card);
            Func<string, Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces.IPdsFile[]> shown = folder => ((IEnumerable<IBrowsable>)browser.Folders[folder]).OfType<Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces.IPdsFile>().ToArray();
            Assert.Equal(new[] { "line1.brf V17.0.1" }, shown("Backup").Select(f => f.CurrentFile + " " + f.Version));

            // A file is added whole: written beside the card and moved onto it (Mono, unlike Windows, lets the plug-in read a file still being written).
            string staging = NewFolder();
            Action<string, byte[]> add = (path, data) => { File.WriteAllBytes(Path.Combine(staging, "file"), data); File.Move(Path.Combine(staging, "file"), path); };
            add(Path.Combine(card, "Backup", "new.brf"), file("ReleaseNumber=17.0.2.0\nCompatibleDevices=TP700 Comfort"));
            Assert.True(browser.Shows("Backup", "new.brf", true));
            Assert.False(browser.Delete(shown("Image").Single()));
            Assert.True(browser.Delete(shown("Backup").First(f => f.CurrentFile == "line1.brf")));
            Assert.False(browser.Shows("Backup", "line1.brf", false));
            Assert.False(File.Exists(Path.Combine(card, "Backup", "line1.brf")));
            Assert.True(File.Exists(Path.Combine(card, "Image", "tp700.fwf")));

            add(Path.Combine(card, "Image", "plain.fwf"), file("ReleaseNumber=17.0.0.2\nVersionNumber=V17.0.2"));
            Assert.True(browser.Shows("Image", "plain.fwf", true));
        }

        [Fact]
        public void OnlineDialogShowsTheEthernetControlAndConnectsToTheAddressTheUserEnters()
        {
            HmiDeviceStandIn panel;
            HmiProjectStandIn project = Project(NewFolder(), 100, out panel);
            string root = NewFolder();
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
            Directory.CreateDirectory(Path.Combine(root, "10.0.0.4"));
            global::Start.Part011.OnlineDialogUser user = global::Start.Part011.OnlineDialog(project, panel, "Ethernet", "10.0.0.4");
            Assert.Contains("Button_TryConnect", user.Shown);
            Assert.Equal(new[] { "10.0.0.4" }, user.Dialog.Nodes);
            Assert.NotNull(user.Dialog.Connection);
            Assert.Equal(1, user.Dialog.Changes);

            user = global::Start.Part011.OnlineDialog(project, panel, "Ethernet", "10.0.0.44");
            Assert.Null(user.Dialog.Connection);
            Assert.Equal(0, user.Dialog.Changes);
        }

        [Fact]
        public void StationsLoadedTogetherAreReportedWhenTheyShareTheirTargetHost()
        {
            string dir = NewFolder(), root = NewFolder();
            foreach (string station in new[] { "S1", "S2", "S3" })
            {
                Directory.CreateDirectory(Path.Combine(dir, station, "Generates"));
                File.WriteAllText(Path.Combine(dir, station, "Generates", "pdata.fwc"), station);
            }
            Environment.SetEnvironmentVariable("P011_DEVICE_ROOT", root);
            Directory.CreateDirectory(Path.Combine(root, "10.0.0.3"));
            LoadServiceStandIn load = global::Start.Part011.DownloadStations(new HmiProjectStandIn(Install(), dir), "10.0.0.3",
                new KeyValuePair<string, string>("S1", @"\\127.0.0.1\rt"), new KeyValuePair<string, string>("S2", @"\\localhost\rt"), new KeyValuePair<string, string>("S3", @"\\127.0.0.2\rt"));
            Assert.Equal(new[] { "S1 \nS2", "S2 \nS1" }, load.Messages.Lines.Single(l => l.Name == "TRANSFER_TargetHostMultipleTimesUsed").Messages.Select(m => m.Target.GetName() + " " + m.Parameters));
        }

        [Fact]
        public void CompileInformationOfANewerPanelComesFromItsTypeAndDeviceMappingAndOthersGetNone()
        {
            var project = new HmiProjectStandIn(Install(), NewFolder());
            var collector = project.Load<Siemens.Automation.Archiving.ICompileDataProvider>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.CompileInformationCollector, Siemens.Welrator.Hmi.Transfer");
            var data = collector.GetCompileData(global::Start.Part011.UnifiedPanel(project, "Unified_1").CoreObject);
            Assert.Equal(new byte[] { 1, 2, 0, 0 }, (IEnumerable<byte>)data["PRCV"]);
            Assert.Equal(new byte[] { 17, 0, 0, 1 }, (IEnumerable<byte>)data["RTCV"]);
            Assert.Equal(new byte[] { 17, 0, 0, 0 }, (IEnumerable<byte>)data["ImgReleaseNo"]);
            Assert.Equal("MTP700 Unified", data["TransferName"]);
            Assert.Equal("MTP700", data["RuntimeAddonFolderName"]);
            Assert.False(data.ContainsKey("RLDFilePath"));
            Assert.Empty(collector.GetCompileData(global::Start.Part011.ComfortPanel(project, "Comfort_1", TransferModeEnum.ETHERNET).CoreObject));

            string install = NewFolder(), transfer = Path.Combine(install, "data", "hmi", "transfer", "V17");
            Directory.CreateDirectory(Path.Combine(install, "data", "Hmi", "Transfer"));
            File.WriteAllText(Path.Combine(install, "data", "Hmi", "Transfer", "HMIDeviceModel.opb"), "");
            Directory.CreateDirectory(Path.Combine(transfer, "images", "MTP700"));
            Directory.CreateDirectory(Path.Combine(transfer, "MTP700"));
            File.Copy(Path.Combine(Install(), "data", "hmi", "transfer", "V17", "DeviceMapping_MTP700Unified.xml"), Path.Combine(transfer, "DeviceMapping_MTP700Unified.xml"));
            File.WriteAllText(Path.Combine(transfer, "images", "MTP700", "MTP700Unified.fwf"), "ReleaseNumber=17.0.2.0");
            File.WriteAllText(Path.Combine(transfer, "images", "MTP700", "Older.fwf"), "ReleaseNumber=17.0.1.5");
            File.WriteAllText(Path.Combine(transfer, "MTP700", "rt.ruf"), "PRCV=1.2.0.0\nRTCV=17.0.3.0\nReleaseNumber=17.0.3.1");
            File.WriteAllText(Path.Combine(transfer, "MTP700", "other.ruf"), "PRCV=1.1.0.0\nRTCV=16.0.0.0\nReleaseNumber=16.0.0.9");
            project = new HmiProjectStandIn(install, NewFolder());
            data = project.Load<Siemens.Automation.Archiving.ICompileDataProvider>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.CompileInformationCollector, Siemens.Welrator.Hmi.Transfer").GetCompileData(global::Start.Part011.UnifiedPanel(project, "Unified_1").CoreObject);
            Assert.Equal(new byte[] { 17, 0, 2, 0 }, (IEnumerable<byte>)data["ImgReleaseNo"]);
            Assert.Equal(new byte[] { 17, 0, 3, 0 }, (IEnumerable<byte>)data["RTCV"]);
            Assert.Equal(new byte[] { 17, 0, 3, 1 }, (IEnumerable<byte>)data["RtReleaseNo"]);
        }

        [Fact]
        public void BackupAndImageFilesAreRecognisedByNameAndSignature()
        {
            var comfortBackup = new ComfortBackupFileValidator();
            Assert.True(comfortBackup.HasValidName("panel.brf"));
            Assert.True(comfortBackup.HasValidContent(new byte[] { 0x03, 0xA1, 0x00 }));
            Assert.False(comfortBackup.HasValidContent(new byte[] { 0x58, 0x58, 0x00 }));
            Assert.False(comfortBackup.HasValidName("panel.psb"));
        }

        [Fact]
        public void CustomServiceHandsOutTheConfigurationAndBoardExtensionsOfAnId()
        {
            var service = global::Start.Part011.LoadDlc<IServiceProvider>("Siemens.Welrator.Hmi.Transfer.HmiCustomService");
            var configurations = (IOamConfigurationExtensionProvider)service.GetService(typeof(IOamConfigurationExtensionProvider));
            var ethernet = configurations.ScanConfigurationExtensions("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration",
                new global::Start.Part011.Board { Name = "Ethernet", Number = 1, BoardType = "OAM_Ethernet" }).ToList();
            Assert.Single(ethernet);
            Assert.IsType<Siemens.Welrator.Hmi.Transfer.OamCustom.EthernetConfigurationExtension>(ethernet[0]);
            Assert.Empty(configurations.ScanConfigurationExtensions("unknown", new global::Start.Part011.Board { BoardType = "OAM_Ethernet" }));
            Assert.Throws<ArgumentNullException>(() => configurations.ScanConfigurationExtensions("x", null).ToList());

            var boards = (IOamBoardExtensionProvider)service.GetService(typeof(IOamBoardExtensionProvider));
            IOamBoardExtension file = boards.ScanBoardExtensions("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileBoard").Single();
            Assert.True(file.GetAttributeValue("IsVirtual"));
            Assert.Empty(boards.ScanBoardExtensions("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiOtherBoard"));
        }

        [Fact]
        public void ProgressHandlerOfTheFactoryShowsEachMessageThroughTheSynchronizedCall()
        {
            var factory = global::Start.Part011.LoadDlc<IMessageHandlerFactory>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory");
            var state = new global::Start.Part011.ProcessStateView();
            int marshalled = 0;
            IMessageHandler handler = factory.CreateProgressMessageHandler(state, action => { marshalled++; action(); }, null, null, null, null);
            handler.Handle(ScsServerTransferMessageCode.ScsServer_Info_GenericMessage, new[] { "copying", "runtime" });
            Assert.Equal(new[] { "ScsServer_Info_GenericMessage: copying runtime" }, state.Shown);
            Assert.Equal(1, marshalled);
        }

        [Fact]
        public void TransferFolderIsZippedAndAnOldArchiveReplaced()
        {
            string dir = NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "pack", "lib"));
            File.WriteAllText(Path.Combine(dir, "pack", "lib", "a.txt"), "a");
            string zip = Path.Combine(dir, "out.zip");
            File.WriteAllText(zip, "old");
            Assert.Equal(ZipErrorCode.OK, DownloadUtils.ZipFolder(Path.Combine(dir, "pack"), zip));
            using (ZipArchive archive = ZipFile.OpenRead(zip))
                Assert.Equal(new[] { "lib/a.txt" }, archive.Entries.Select(e => e.FullName.Replace('\\', '/')).ToArray());
            Assert.NotEqual(ZipErrorCode.OK, DownloadUtils.ZipFolder(Path.Combine(dir, "missing"), Path.Combine(dir, "x.zip")));
        }

        /// <summary>The installer waits for the panel to switch off; the test's panel is at once back.</summary>
        private sealed class PromptInstaller : ESFirmwareInstallerPS
        {
            public PromptInstaller(DeviceMapping mapping, string address) : base(mapping, "LOG", "ETHERNET", address) { }

            protected override int DeviceTurnOffTime() { return 0; }
        }

        private static DeviceMapping Mapping(string dir, string proSaveSection)
        {
            string file = Path.Combine(dir, "DeviceMapping_test.xml");
            File.WriteAllText(file, "<DeviceMapping><Device TransferDll=\"transfer.dll\" />" + (proSaveSection == null ? "" : "<ProsSave><device Section=\"" + proSaveSection + "\" /></ProsSave>")
                + "<GenerateImage><Datastore ImageName=\"panel.fwf\" ImageFolderName=\"IMG\" /></GenerateImage></DeviceMapping>");
            return new DeviceMapping(file);
        }

        [Fact]
        public void OsUpdateRunsTheToolForThePanelAndReportsAToolRefusal()
        {
            string dir = NewFolder();
            string image = Path.Combine(dir, "panel.fwf");
            File.WriteAllText(image, "image");
            var factory = global::Start.Part011.LoadDlc<IMessageHandlerFactory>("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory");

            var state = new global::Start.Part011.ProcessStateView();
            IESFirmwareInstaller installer = new PromptInstaller(Mapping(dir, "PANEL_TP700"), "127.0.0.1") { ImageFilePath = image };
            Assert.True(installer.Install(factory.CreateProgressMessageHandler(state, a => a(), null, null, null, null)));
            Assert.Contains(ProSaveAutomationExClass.Journal, c => c.StartsWith("OSUPDATE|PANEL_TP700|ETHERNET|127.0.0.1|") && c.Contains("panel.fwf"));

            var refused = new global::Start.Part011.ProcessStateView();
            IESFirmwareInstaller noTool = new PromptInstaller(Mapping(dir, null), "127.0.0.1") { ImageFilePath = image };
            Assert.False(noTool.Install(factory.CreateProgressMessageHandler(refused, a => a(), null, null, null, null)));
            Assert.Equal("ScsClient_Warning_OSUpdateSkippedSincePCSImageMissing", refused.Shown.Last());

            IESFirmwareInstaller noImage = new PromptInstaller(Mapping(dir, "PANEL_TP700"), "127.0.0.1") { ImageFilePath = Path.Combine(dir, "missing.fwf") };
            Assert.False(noImage.Install(factory.CreateProgressMessageHandler(refused, a => a(), null, null, null, null)));
            Assert.Equal("ScsClient_Failed_PreparePCSImage", refused.Shown.Last());
        }

        [Fact]
        public void InputControlsTakeEnterOnlyWhenSomeoneListens()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var input = new Siemens.Welrator.Hmi.Transfer.OamCustom.HmiIpAddressInputControl();
                form.Controls.Add(input);
                form.Show();
                Assert.False(global::Start.Part011.PressEnter(input));
                int pressed = 0;
                input.EnterPressed += (s, e) => pressed++;
                Assert.True(global::Start.Part011.PressEnter(input));
                Assert.Equal(1, pressed);
                form.Close();
            }
        }

        [Fact]
        public void FamilyFactoryPicksTheFamilyByPrefixAndRejectsOthers()
        {
            Assert.IsType<SmartRuntimeCompilerFamilyData>(RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData("SmartV2"));
            Assert.True(RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData("pcrt").IsScada);
            Assert.Equal("RuntimeType::CeComfort", RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData("cert").GetRuntimeType(null));
            Assert.Throws<ArgumentException>(() => RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData("classic"));
            Assert.Throws<ArgumentNullException>(() => RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(null));
        }
    }
}
#endif
