/*
 * Runs device simulation through a download provider, which is loaded lazily from the broker DLC
 * and then cached. Simulate asks the provider whether a start is possible and gets a certificate
 * private key. It passes the selected screen's name to the provider and registers a stop handle in
 * the store. StopSimulationOrRuntime stops through the same provider and removes that store entry.
 * Starting the runtime on its own always throws.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Transfer.Security;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Class for execution of the device simulation and runtime via the graph SoPS
    /// </summary>
    internal class HmiDeviceSimulatorOLB : HmiDeviceSimulatorBase
    {
        /// <summary>
        /// Null until DownloadProvider is first read; afterwards reused for every start and stop of
        /// this instance.
        /// </summary>
        private IEs2rtDownloadProvider m_downloadProvider;

        public HmiDeviceSimulatorOLB(IHmiDevice device, IWorkingContext workingContext) :
            base(device, workingContext)
        {
            // nothing todo
        }

        /// <summary>
        /// Store key is the full type name, so every instance of this class registers and
        /// deregisters under the same entry.
        /// </summary>
        private string IdForSimulationOrRuntimeStore
        {
            get { return this.GetType().FullName; }
        }

        private IEs2rtDownloadProvider DownloadProvider
        {
            get
            {
                if (m_downloadProvider == null)
                {
                    var service = WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", true) as IEs2rtDownloadService;
                    m_downloadProvider = service.CreateDownloadProvider(Device);
                }

                return m_downloadProvider;
            }
        }

        #region IHmiSimulate Members

        public override void StartRuntime(HmiDeviceSimulationAndRuntimeStore store)
        {
            throw new NotSupportedException("Starting the runtime explicitely is not supported");
        }

        public override void StopSimulationOrRuntime(HmiDeviceSimulationAndRuntimeStore store)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }

            DownloadProvider.StopSimulationOrRuntime();
            // Deregisters only after the provider has stopped, under the key that Simulate
            // registered.
            store.Deregister(IdForSimulationOrRuntimeStore);
        }

        protected override void Simulate(SimulationType type, ICoreObject selectedScreen, HmiDeviceSimulationAndRuntimeStore store)
        {
            if (DownloadProvider.CanStartSimulation())
            {
                ICertificatePrivateKeyProvider certificatePrivateKeyProvider = new CertificatePrivateKeyProvider();
                string certificatePrivateKey = certificatePrivateKeyProvider.GetCertificatePrivateKey(Device, DownloadProvider, WorkingContext);
                // A null key means the user cancelled, so neither the provider nor the store is
                // touched.
                if (certificatePrivateKey == null)
                {
                    // Abort simulation if canceled
                    return;
                }

                // Stays empty when no screen is selected or it has no core attributes; the empty
                // name is still passed to the provider.
                string targetScreen = string.Empty;
                if (selectedScreen != null)
                {
                    ICoreAttributes attributes = selectedScreen.GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes;
                    if (attributes != null)
                    {
                        targetScreen = attributes.Name;
                    }
                }

                DownloadProvider.Simulate(type, targetScreen, certificatePrivateKey);
                // The stop handle is built from the device object id and the same key, so a later
                // StopSimulationOrRuntime can find and remove it.
                store.Register(IdForSimulationOrRuntimeStore, new HmiDeviceStopSimulationOrRuntimeOLB(Device.CoreObject.Id, WorkingContext, IdForSimulationOrRuntimeStore));
            }
        }

        #endregion
    }
}
