// Stand-in for the ES runtime's panel transfer and the panels behind it (part 011; a device: plain): the panel at an address is the folder <device root>/<address> (setting P011_DEVICE_ROOT, else p011-device in the temp folder); a download copies the device's compiled output into its "project" folder; an offline transfer into a folder named after the device in the folder the user chose; a simulation runs the installed simulator program on the compiled output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Diagnostics;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Host
{
    /// <summary>The transfer of one device's compiled output to its panel: checked, sized, copied (all files, or the changed ones in a delta transfer).</summary>
    public sealed partial class PanelTransfer
    {
        private readonly HmiProjectStandIn m_Project;
        private readonly IHmiDevice m_Device;
        private ILoadMessageHeadline m_Headline;
        private IDownload m_DownloadBL;
        private IDomainServiceProcessState m_ProcessState;
        private Es2rtTransferType m_Mode;

        public PanelTransfer(HmiProjectStandIn project, IHmiDevice device)
        {
            m_Project = project;
            m_Device = device;
        }

        public static string DeviceRoot
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("P011_DEVICE_ROOT");
                return string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "p011-device") : root;
            }
        }

        /// <summary>The panel's folder at the device's transfer address (file transfer: the target folder itself).</summary>
        public static string PanelFolder(IHmiDevice device)
        {
            if (device.TransferMode == TransferModeEnum.FILE) return device.FileTargetDir;
            string address = device.TransferMode == TransferModeEnum.ETHERNET ? device.ComputerNameOrIP
                           : device.TransferMode == TransferModeEnum.SERIAL || device.TransferMode == TransferModeEnum.PPISERIAL ? device.SerialPort
                           : device.TransferMode == TransferModeEnum.MPI ? "MPI" + device.MPIAddress : device.TransferMode.ToString();
            return Path.Combine(DeviceRoot, address ?? string.Empty);
        }

        /// <summary>An offline transfer goes to the folder the user chose for it, into a folder named after the device.</summary>
        private string OfflineFolder
        {
            get
            {
                ICommand command = m_Project.LoadService != null ? m_Project.LoadService.CurrentCommand : null;
                return command != null && true.Equals(command.Arguments["OfflineTransfer"]) ? (string)command.Arguments["TargetPath"] : null;
            }
        }

        private string Panel { get { return OfflineFolder ?? PanelFolder(m_Device); } }

        private string ProjectOnPanel { get { return OfflineFolder != null ? Path.Combine(OfflineFolder, m_Device.HmiStationName) : Path.Combine(Panel, "project"); } }

        private string Compiled { get { return Path.Combine(m_Project.DeviceFolder(m_Device.CoreObject), "Generates"); } }

        private string[] CompiledFiles { get { return Directory.Exists(Compiled) ? Directory.GetFiles(Compiled) : new string[0]; } }

        public void InitCheck(IMessagePathFactory msgPathFactory, ILoadMessageHeadline headline, Es2rtTransferType mode) { m_Headline = headline; m_Mode = mode; }

        public void InitDownload(IDownload downloadBL, IMessagePathFactory msgPathFactory, IDomainServiceProcessState processState, ILoadMessageHeadline headline, Es2rtTransferType mode)
        {
            m_DownloadBL = downloadBL;
            m_ProcessState = processState;
            m_Headline = headline;
            m_Mode = mode;
        }

        /// <summary>Stops the load (a red message) when nothing is compiled or no panel answers at the address.</summary>
        public bool CheckAndModifyDownloadRequest(object options)
        {
            string problem = CompiledFiles.Length == 0 ? "TransferInfoFileNotFound" : !Directory.Exists(Panel) ? "TRANSFER_CONNECTION_FAILURE" : null;
            if (problem == null) return true;
            ILoadMessage message = m_Headline.AddCategoryLine("HMI_TRANSFER_ERROR", 1000, "HmiDownloadFeedback", "HMI_TRANSFER_ERROR")
                                             .AddMessage(m_Device.CoreObject, "HmiDownloadFeedback", problem, null);
            message.ReadyForLoad = LoadMessageStatus.red_Related;
            return false;
        }

        public bool CanCalculateTotalDownloadSize() { return true; }

        public long CalculateTotalDownloadSize() { return CompiledFiles.Sum(f => new FileInfo(f).Length); }

        public bool Download(string certificatePrivateKey)
        {
            if (!Directory.Exists(Panel)) return false;
            string project = ProjectOnPanel;
            if (m_Mode != Es2rtTransferType.Incremental && Directory.Exists(project)) Directory.Delete(project, true);
            Directory.CreateDirectory(project);
            foreach (string file in CompiledFiles)
            {
                string target = Path.Combine(project, Path.GetFileName(file));
                long length = new FileInfo(file).Length;
                if (m_Mode == Es2rtTransferType.Incremental && File.Exists(target) && File.ReadAllBytes(target).SequenceEqual(File.ReadAllBytes(file))) continue;
                m_ProcessState.ActionInfo = "Transferring " + Path.GetFileName(file);
                File.Copy(file, target, true);
                m_ProcessState.IncreaseProgressValue(m_DownloadBL, length);
            }
            return true;
        }

        public void CleanUp() { }

        /// <summary>The simulator program of the comfort panels installed on this machine (see RuntimeInstallation).</summary>
        private const string s_Simulator = "WelratorHMI.CoRtHmiRTm";

        /// <summary>
        /// The device's simulation (the ES runtime's simulator, not rebuilt): the installed simulator program runs on the compiled
        /// output; the simulation is noted in the device's table as Simulation.
        /// </summary>
        public bool CanStartSimulation() { return CompiledFiles.Length > 0 && RuntimeInstallation.ProgramOf(s_Simulator) != null; }

        public void Simulate(Siemens.Automation.ObjectFrame.SimulationType type, string targetScreen, string certificatePrivateKey)
        {
            string simulation = type + (string.IsNullOrEmpty(targetScreen) ? "" : " " + targetScreen) + " on " + Compiled;
            ((IPropertyAccess)m_Device)["SimulationProcess"] = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(RuntimeInstallation.ProgramOf(s_Simulator), "/Simulation " + type + " \"" + Compiled + "\"") { UseShellExecute = false });
            ((IPropertyAccess)m_Device)["Simulation"] = simulation;
        }

        public bool IsSimulationRunning() { return ((IPropertyAccess)m_Device)["Simulation"] != null; }

        public void StopSimulationOrRuntime()
        {
            var process = ((IPropertyAccess)m_Device)["SimulationProcess"] as System.Diagnostics.Process;
            if (process != null && !process.HasExited) process.CloseMainWindow();
            ((IPropertyAccess)m_Device)["Simulation"] = null;
        }
    }
}
