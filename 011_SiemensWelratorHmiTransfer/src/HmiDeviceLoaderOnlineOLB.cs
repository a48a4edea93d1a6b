/*
 * Drives an online HMI download through a download provider. InitCheck and InitDownload read the
 * DELTA or COMPLETE choice from the command's AdditionalLoadInfo argument and pass it to the
 * provider. The size queries and CheckAndModifyDownloadRequest defer to the provider, and Download
 * fetches a certificate private key before it starts the transfer. When DownloadProvider is null,
 * each provider step is skipped and the queries report false or -1. Before several devices are
 * downloaded together, CheckMultiDeviceDownloadRequest compares this loader's target path with
 * those of the other online loaders. It rejects the request when two loaders point at the same
 * host, either a tsclient share or a host whose resolved IP addresses overlap.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Diagnostics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Each instance serves one device. The multi-device check reads TargetPath and Device from the
    /// other instances, which is possible because private members are visible across instances of
    /// the same class.
    /// </summary>
    internal class HmiDeviceLoaderOnlineOLB : HmiDeviceLoaderOLB
    {
        /// <summary>
        /// Set once from the device's PathToTargetOS. A UNC path such as \\host\share names a
        /// remote host; any other path is treated as this machine.
        /// </summary>
        private string TargetPath { get; set; }
        /// <summary>
        /// These three flags start as false, have private setters, and are copied onto the device
        /// at the start of Download.
        /// </summary>
        private bool DataLogFast { get; set; }
        private bool DataLogSlow { get; set; }
        private bool AlarmEvents { get; set; }

        /// <summary>
        /// Creates the loader for the given device.
        /// </summary>
        /// <param name="device">HMI device</param>
        /// <param name="workingContext">((used by base class))</param>
        public HmiDeviceLoaderOnlineOLB(IHmiDevice device, Automation.Basics.IWorkingContext workingContext)
            : base(device, workingContext)
        {
            // Read later by this loader's own multi-device check and by the checks of the other
            // online loaders in the same batch.
            TargetPath = device.PathToTargetOS;
        }

        #region IHmiLoader Members

        /// <summary>
        /// (overrides: IHmiLoader.InitDownload.)
        /// </summary>
        /// <param name="downloadBL">((pass on: overridden))</param>
        /// <param name="msgPathFactory">((pass on: overridden))</param>
        /// <param name="processState">((pass on: overridden))</param>
        /// <param name="downloadMessageHeadline">((pass on: overridden))</param>
        /// <param name="target">((pass on: overridden))</param>
        /// <param name="command">IDownload command</param>
        public override void InitDownload(IDownload downloadBL, IMessagePathFactory msgPathFactory, IDomainServiceProcessState processState, ILoadMessageHeadline downloadMessageHeadline, ICoreObject target, ICommand command)
        {
            // The base initialization runs first, even when command turns out to be null.
            base.InitDownload(downloadBL, msgPathFactory, processState, downloadMessageHeadline, target, command);
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (null != DownloadProvider)
            {
                Es2rtTransferType downloadMode = Es2rtTransferType.Unknown;
                // get the type of download (DELTA or COMPLETE)
                string downloadParamter = command.Arguments["AdditionalLoadInfo"] as string;
                // Matching is exact and case-sensitive. "COMPLETE" gives Complete and "DELTA"
                // gives Incremental. A null, empty or non-string argument, or other text such as
                // "delta", leaves Unknown.
                if (!String.IsNullOrEmpty(downloadParamter))
                {
                    if (downloadParamter == "COMPLETE")
                    {
                        downloadMode = Es2rtTransferType.Complete;
                    }
                    else if (downloadParamter == "DELTA")
                    {
                        downloadMode = Es2rtTransferType.Incremental;
                    }
                }
                // The provider receives the base class's MessageHeadline together with the process
                // state and the chosen mode.
                DownloadProvider.InitDownload(downloadBL, msgPathFactory, processState, MessageHeadline, downloadMode);
            }
        }

        /// <summary>
        /// (overrides: HmiDeviceLoaderOLB.CanCalculateTotalDownloadSize)
        /// </summary>
        public override bool CanCalculateTotalDownloadSize()
        {
            // Without a provider the answer is false; otherwise the provider decides.
            return ((null != DownloadProvider) && (DownloadProvider.CanCalculateTotalDownloadSize()));
        }

        /// <summary>
        /// (overrides: HmiDeviceLoaderOLB.CalculateTotalDownloadSize)
        /// </summary>
        public override long CalculateTotalDownloadSize()
        {
            if (null != DownloadProvider)
            {
                return DownloadProvider.CalculateTotalDownloadSize();
            }
            return -1; // cancel calculation of progress
        }

        /// <summary>
        /// (overrides: HmiDeviceLoaderOLB.Download)
        /// </summary>
        public override bool Download()
        {
            //properties for download parameter of ES
            Device.DataLogFast = DataLogFast;
            Device.DataLogSlow = DataLogSlow;
            Device.AlarmEvents = AlarmEvents;
            // The data-log and alarm flags are written to the device even when there is no
            // provider and the method returns false.
            if (null != DownloadProvider)
            {
                // The key lookup is given the device, the provider and the working context. Its
                // result is passed unchanged to the provider's Download.
                string certificatePrivateKey = CertificatePrivateKeyProvider.GetCertificatePrivateKey(Device, DownloadProvider, WorkingContext);
                if (certificatePrivateKey == null)
                {
                    // Download aborted by user answer
                    return false;
                }
                // Start the runtime transfer
                if (DownloadProvider.Download(certificatePrivateKey))
                {
                    // The last-download time is recorded in UTC, and only after the provider
                    // reports success. A failed transfer leaves the earlier record in place.
                    Es2rtBrokerInfoDlc.UpdateLastDownloadInfo(Device.Target, DateTime.UtcNow);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// (overrides: HmiDeviceLoaderOLB.InitCheck.)
        /// </summary>
        /// <param name="msgPathFactory">((pass on: overridden))</param>
        /// <param name="downloadMessageHeadline">((pass on: overridden))</param>
        /// <param name="downloadConnection">IDownload connection</param>
        /// <param name="command">IDownload command</param>
        public override void InitCheck(IMessagePathFactory msgPathFactory, ILoadMessageHeadline downloadMessageHeadline, ILoadConnection downloadConnection, ICommand command)
        {
            // Follows the same sequence as InitDownload, but the provider receives the
            // downloadMessageHeadline argument and no process state.
            base.InitCheck(msgPathFactory, downloadMessageHeadline, downloadConnection, command);
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (null != DownloadProvider)
            {
                Es2rtTransferType downloadMode = Es2rtTransferType.Unknown;
                // get the type of download (DELTA or COMPLETE)
                string downloadParamter = command.Arguments["AdditionalLoadInfo"] as string;
                if (!String.IsNullOrEmpty(downloadParamter))
                {
                    if (downloadParamter == "COMPLETE")
                    {
                        downloadMode = Es2rtTransferType.Complete;
                    }
                    else if (downloadParamter == "DELTA")
                    {
                        downloadMode = Es2rtTransferType.Incremental;
                    }
                }
                DownloadProvider.InitCheck(msgPathFactory, downloadMessageHeadline, downloadMode);
            }
        }

        /// <summary>
        /// (overrides: HmiDeviceLoaderOLB.CheckForNeedCompile.)
        /// </summary>
        /// <param name="objectsToCompileList">list that receives the objects to compile</param>
        public override bool CheckForNeedCompile(IList<Automation.DomainServices.NeedCompile> objectsToCompileList)
        {
            if (objectsToCompileList == null)
            {
                throw new ArgumentNullException("objectsToCompileList");
            }
            // Always requests a compile of the device's core object under "HmiDevice" and reports
            // true. Entries already in the list are kept.
            NeedCompile nc = new NeedCompile(Device.CoreObject, "HmiDevice");
            objectsToCompileList.Add(nc);
            return true;
        }

        /// <summary>
        /// (overrides: HmiDeviceLoaderOLB.CheckAndModifyDownloadRequest)
        /// </summary>
        public override bool CheckAndModifyDownloadRequest()
        {
            // The base check runs first and short-circuits. A missing provider also rejects the
            // request, and the provider is called with a null argument.
            if (!base.CheckAndModifyDownloadRequest())
            {
                return false;
            }
            if (null == DownloadProvider)
            {
                return false;
            }
            return DownloadProvider.CheckAndModifyDownloadRequest(null);
        }

        /// <summary>
        /// (overrides: HmiDeviceLoaderOLB.CheckMultiDeviceDownloadRequest)
        /// </summary>
        public override bool CheckMultiDeviceDownloadRequest(IEnumerable<IHmiLoader> loaders)
        {
            if (loaders == null)
            {
                throw new ArgumentNullException("loaders");
            }
            // The base check always runs, and its result is combined with the host check only at
            // the end.
            bool baseCheckResult = base.CheckMultiDeviceDownloadRequest(loaders);

            //Check if TargetHost of this Installation is used multiple times
            bool isTargetHostMultipleTimesUsed = false;
            string hmiStationsWithSameTargetHost = string.Empty;
            // A tsclient path is matched only against other tsclient paths, by name. Any other
            // path is matched by resolved IP addresses against loaders whose paths are not
            // tsclient paths.
            if (IsPathToTSClientHost(TargetPath))
            {
                isTargetHostMultipleTimesUsed = IsTSClientMultipleTimesUsed(loaders, ref hmiStationsWithSameTargetHost);
            }
            else
            {
                isTargetHostMultipleTimesUsed = IsSameTargetHostMultipleTimesUsed(loaders, ref hmiStationsWithSameTargetHost);
            }
            if (isTargetHostMultipleTimesUsed)
            {
                // One message lists every conflicting station name, each on its own line, and is
                // attached to this device.
                ShowTargetHostMultipleTimesUsedMessage(hmiStationsWithSameTargetHost);
            }

            // Example: a base result of true with a host conflict gives false, so the whole
            // multi-device request is refused.
            return baseCheckResult && !isTargetHostMultipleTimesUsed;
        }
        #endregion

        #region tsclient helper
        /// <summary>
        /// The category line uses TRANSFER_TargetHostMultipleTimesUsed as both its id and its text
        /// key. If AddCategoryLine returns null, no message is added.
        /// </summary>
        private void ShowTargetHostMultipleTimesUsedMessage(string devicesWithSameTargetHost)
        {
            ILoadMessageCategoryLine messageCategoryLine = MessageHeadline.AddCategoryLine("TRANSFER_TargetHostMultipleTimesUsed", 1000, "HmiDownloadFeedback", "TRANSFER_TargetHostMultipleTimesUsed");
            if (messageCategoryLine != null)
            {
                messageCategoryLine.AddMessage(Device.CoreObject, "HmiDownloadFeedback", "Transfer_TargetHostMultipleTimesUsed", devicesWithSameTargetHost);
            }
        }

        /// <summary>
        /// Returns false without checking any loader when this loader's own host cannot be
        /// resolved. Only other HmiDeviceLoaderOnlineOLB instances are inspected. Each match
        /// appends "\n" plus that station's name to the ref string.
        /// </summary>
        private bool IsSameTargetHostMultipleTimesUsed(IEnumerable<IHmiLoader> loaders, ref string hmiStationsWithSameTargetHost)
        {
            bool isTargetHostMultipleTimesUsed = false;
            IPAddress[] thisTargetHostIpAdresses;
            if (TryGetIPAdressesByTargtPath(TargetPath, out thisTargetHostIpAdresses))
            {
                foreach (IHmiLoader hmiLoader in loaders)
                {
                    HmiDeviceLoaderOnlineOLB loader = hmiLoader as HmiDeviceLoaderOnlineOLB;
                    if (loader != null && loader != this)
                    {
                        IPAddress[] currentLoaderTargetHostIpAdresses;
                        string currentLoaderTargetPath = loader.TargetPath;

                        // The tsclient test runs first, so such paths never reach DNS. A loader
                        // whose host cannot be resolved is simply skipped.
                        if (!IsPathToTSClientHost(currentLoaderTargetPath)
                            && TryGetIPAdressesByTargtPath(currentLoaderTargetPath, out currentLoaderTargetHostIpAdresses)
                            && IsSameTargetHost(thisTargetHostIpAdresses, currentLoaderTargetHostIpAdresses))
                        {
                            hmiStationsWithSameTargetHost += "\n" + loader.Device.HmiStationName;
                            isTargetHostMultipleTimesUsed = true;
                        }
                    }
                }
            }
            return isTargetHostMultipleTimesUsed;
        }

        private static bool IsSameTargetHost(IPAddress[] ipAdresses1, IPAddress[] ipAdresses2)
        {
            bool isSame = false;
            foreach (IPAddress ipAdress1 in ipAdresses1)
            {
                foreach (IPAddress ipAdress2 in ipAdresses2)
                {
                    if (ipAdress1.Equals(ipAdress2))
                    {
                        isSame = true;
                        break;
                    }
                }
            }
            return isSame;
        }

        /// <summary>
        /// Every other online loader whose path is also a tsclient path counts as a conflict,
        /// whatever share follows. For example, \\tsclient\C\a and \\tsclient\D\b clash.
        /// </summary>
        private bool IsTSClientMultipleTimesUsed(IEnumerable<IHmiLoader> hmiLoader, ref string hmiStationsWithSameTargetHost)
        {
            bool isTSClientMultipleTimesUsed = false;
            foreach (IHmiLoader hmiLoader1 in hmiLoader)
            {
                HmiDeviceLoaderOnlineOLB loader = hmiLoader1 as HmiDeviceLoaderOnlineOLB;
                if (loader != null && loader != this && IsPathToTSClientHost(loader.TargetPath))
                {
                    hmiStationsWithSameTargetHost += "\n" + loader.Device.HmiStationName;
                    isTSClientMultipleTimesUsed = true;
                }
            }
            return isTSClientMultipleTimesUsed;
        }

        /// <summary>
        /// Example: \\tsclient\C\Runtime splits on backslashes, with empty pieces dropped, into
        /// tsclient, C and Runtime, so the first piece matches. The comparison is case-sensitive,
        /// so \\TSCLIENT\C does not match. Paths that do not start with two backslashes never
        /// match.
        /// </summary>
        private bool IsPathToTSClientHost(string path)
        {
            if (path.StartsWith("\\\\"))
            {
                string[] pathParts = path.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                if (pathParts.Length > 0 && pathParts[0] == "tsclient")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false both on a SocketException from DNS and on a null or empty address list.
        /// After an exception ipAdresses is null, but in the empty-list case it holds the empty
        /// array. Other exceptions propagate.
        /// </summary>
        private bool TryGetIPAdressesByTargtPath(string path, out IPAddress[] ipAdresses)
        {
            try
            {
                ipAdresses = GetIPAdressesByTargtPath(path);
            }
            catch (SocketException)//Exception is thrown if targetHost could not be resolved
            {
                ipAdresses = null;
                return false;
            }
            if (ipAdresses == null || ipAdresses.Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For a UNC path the first segment is resolved, for example host from \\host\share\dir.
        /// Any other path counts as local, and this machine's own host name is resolved. A UNC path
        /// with no segments returns null.
        /// </summary>
        private IPAddress[] GetIPAdressesByTargtPath(string path)
        {
            IPAddress[] ipAdresses = null;
            if (path.StartsWith("\\\\"))
            {
                string[] pathParts = path.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                if (pathParts.Length > 0)
                {
                    ipAdresses = Dns.GetHostAddresses(pathParts[0]);
                }
            }
            else
            {
                ipAdresses = Dns.GetHostAddresses(Dns.GetHostName());
            }
            return ipAdresses;
        }
        #endregion tsclient helper
    }
}
