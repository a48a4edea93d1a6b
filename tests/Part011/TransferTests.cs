#if P011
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
using Xunit;

namespace Tests.Part011
{
    /// <summary>011 is the HMI transfer plug-in; the host loads its DLCs by class name and hands in boards, states and files.</summary>
    public class TransferTests
    {
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p011-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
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
