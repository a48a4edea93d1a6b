/*
 * Stops or checks a simulation or runtime started through the overloaded layer. On each call it
 * resolves the HMI device from its object id and asks the broker's download service for a download
 * provider for that device. Only the device id, the working context and an identifying string are
 * kept, so the device is looked up again every time.
 */
using System;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Es2rt.Frame.ES2RTInterface;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Utah.Device;


namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// A stop of a simulation or runtime instance that created with overloaded layer. 
    /// </summary>
    internal class HmiDeviceStopSimulationOrRuntimeOLB : IHmiStopSimulationOrRuntime
    {
        private IWorkingContext m_workingContext;
        private String m_id;
        private ObjectId m_hmiDeviceId = ObjectId.Null;
        private IHmiDownloadUtils m_hmiDownloadUtils;

        internal HmiDeviceStopSimulationOrRuntimeOLB(ObjectId hmiDeviceId, IWorkingContext workingContext, String id)
        {
            // A null object id, a null context or an empty id fails construction, so later lookups
            // always get these inputs.
            if (hmiDeviceId == ObjectId.Null)
            {
                throw new ArgumentNullException("hmiDeviceId");
            }
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            if (String.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }
            m_hmiDeviceId = hmiDeviceId;
            m_workingContext = workingContext;
            m_id = id;
        }

        String IHmiStopSimulationOrRuntime.Id
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        private IHmiDownloadUtils HmiDownloadUtils
        {
            get
            {
                if (m_hmiDownloadUtils == null)
                {
                    m_hmiDownloadUtils = new HmiDownloadUtils();
                }
                return m_hmiDownloadUtils;
            }
        }

        /// <summary>
        /// Reports false when the device can no longer be resolved, instead of throwing.
        /// </summary>
        Boolean IHmiStopSimulationOrRuntime.IsRunning()
        {
            Boolean isRunning = false;
            IEs2rtDownloadProvider downloadProvider = this.GetDownloadProvider();
            if (downloadProvider != null)
            {
                isRunning = downloadProvider.IsSimulationRunning();                
            }
            return isRunning;
        }

        /// <summary>
        /// Does nothing if the device cannot be resolved.
        /// </summary>
        void IHmiStopSimulationOrRuntime.Stop()
        {
            IEs2rtDownloadProvider downloadProvider = this.GetDownloadProvider();
            if (downloadProvider != null)
            {
                downloadProvider.StopSimulationOrRuntime();
            }
        }

        private IEs2rtDownloadProvider GetDownloadProvider()
        {
            IHmiDevice hmiDevice = this.HmiDownloadUtils.GetHmiDevice(m_hmiDeviceId, m_workingContext);
            if (hmiDevice == null)
            {
                return null;
            }

            // The broker is loaded with the extra true argument, and its download service is asked
            // for a provider for the device on every call.
            IEs2rtDownloadService downloadService = m_workingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", true) as IEs2rtDownloadService;
            return downloadService.CreateDownloadProvider(hmiDevice);
        }
    }
}
