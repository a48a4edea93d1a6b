using System;
using System.Collections.Generic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension
{
    /// <summary>
    /// The check before a download to a newer device over the session: the behaviour gets the session, the delta state of
    /// the project is checked (a delta download without its task file becomes a full download).
    /// </summary>
    internal class ScsDownloadChecker : IDownloadChecker
    {
        private readonly IOmsClientSession m_omsClientSession;

        public ScsDownloadChecker(IOmsClientSession omsClientSession)
        {
            m_omsClientSession = omsClientSession;
            DeviceInfoProvider = new HmiDeviceInfoProvider();
        }

        public IHmiDeviceInfoProvider DeviceInfoProvider { get; set; }

        public void CheckBeforeDownload(IMessageHandler messageHandler, IHmiObject device, ITargetSpecificDownloadBehaviour targetBehaviour, INode node)
        {
            if (messageHandler == null)
            {
                throw new ArgumentNullException("messageHandler");
            }
            if (targetBehaviour == null)
            {
                throw new ArgumentNullException("targetBehaviour");
            }
            // The behaviour keeps the first session it is handed for the later steps (pre-download actions, download).
            targetBehaviour.GetHmiScsClientSession(m_omsClientSession, messageHandler);
            targetBehaviour.CheckDeltaDownload();
            CheckRuntime(messageHandler, device as Siemens.Welrator.Hmi.Utah.Device.IHmiDevice, node);
        }

        /// <summary>
        /// The runtime the device has against the one the project is made for (the device mapping's RTCV): another one is
        /// to be upgraded or downgraded, one of another kind (no version) replaced. Nothing is told while either is unknown.
        /// </summary>
        private void CheckRuntime(IMessageHandler messageHandler, Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device, INode node)
        {
            IHmiEthernetAddress address = node == null ? null : node.Address as IHmiEthernetAddress;
            IMaintenanceData deviceData;
            Version required, installed;
            if (device == null || address == null || !Version.TryParse(new DeviceMapping(device).RTCV, out required)
                || !DeviceInfoProvider.GetDeviceInfo(address.AddressData.ComputerNameOrIpAddress, out deviceData) || string.IsNullOrEmpty(deviceData.RuntimeVersion))
            {
                return;
            }
            string[] versions = { deviceData.RuntimeVersion, required.ToString() };
            if (!Version.TryParse(deviceData.RuntimeVersion, out installed))
            {
                messageHandler.Handle(ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_NOT_MATCHED, versions);
            }
            else if (installed != required)
            {
                messageHandler.Handle(installed < required ? ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED : ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED, versions);
            }
        }

        public void CheckAfterPreDownloadAction(IMessageHandler messageHandler, IHmiObject device, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            if (targetBehaviour == null)
            {
                throw new ArgumentNullException("targetBehaviour");
            }
            targetBehaviour.ReloadDownloadTaskFileDetails();
        }
    }

    /// <summary>
    /// The download to a newer device over the session: a full download of the project's files, or the delta list when the
    /// behaviour chose a delta download, inside the behaviour's download transaction.
    /// </summary>
    internal class ScsDownloader : IDownloader
    {
        private readonly IOmsClientSession m_omsClientSession;

        public ScsDownloader(IOmsClientSession omsClientSession)
        {
            m_omsClientSession = omsClientSession;
        }

        public bool Download(IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour, IList<string> ignoredSections)
        {
            if (targetBehaviour == null)
            {
                throw new ArgumentNullException("targetBehaviour");
            }
            IHmiScsClientSession session = targetBehaviour.GetHmiScsClientSession(m_omsClientSession, messageHandler);
            if (session == null || (!session.IsLoggedIn() && !session.Login(messageHandler, null)))
            {
                messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Failed_Login);
                return false;
            }
            targetBehaviour.StartDownloadTransaction();
            bool done;
            try
            {
                done = targetBehaviour.GetDownloadMode() == DownloadModes.DeltaDownload
                    ? session.DeltaDownload(targetBehaviour.GetDeltaDownloadList(), messageHandler)
                    : session.FullDownload(targetBehaviour.GetFullDownloadList(ignoredSections), messageHandler);
            }
            catch
            {
                targetBehaviour.RollbackDownloadTransaction();
                throw;
            }
            if (done)
            {
                targetBehaviour.FinishDownloadTransaction();
            }
            else
            {
                targetBehaviour.RollbackDownloadTransaction();
            }
            return done;
        }
    }

    /// <summary>After a download to a newer device: the runtime is started when the behaviour asks for it.</summary>
    internal class ScsPostDownloader : IPostDownloader
    {
        private readonly IOmsClientSession m_omsClientSession;

        public ScsPostDownloader(IOmsClientSession omsClientSession)
        {
            m_omsClientSession = omsClientSession;
        }

        public bool Check(IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            return m_omsClientSession != null && m_omsClientSession.IsLoggedIn;
        }

        public bool DoPostDownloadAction(IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            if (targetBehaviour == null)
            {
                throw new ArgumentNullException("targetBehaviour");
            }
            if (!targetBehaviour.StartRuntimeAfterDownload)
            {
                return true;
            }
            IHmiScsClientSession session = targetBehaviour.GetHmiScsClientSession(m_omsClientSession, messageHandler);
            return session != null && (session.IsLoggedIn() || session.Login(messageHandler, null))
                   && session.StartRuntime(targetBehaviour.GetProjectId(targetBehaviour.GetProjectType()), messageHandler);
        }
    }
}
