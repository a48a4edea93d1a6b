/*
 * Runs the session download of an HMI device through three phase interfaces the host calls in
 * turn: check before download, download and post-download. Each phase's Init gets its service from
 * HmiDownloadServiceFactory on the first call and forwards every later call to it. It adds the
 * target specific download behaviour that the check phase's Init created for that load id. The
 * check and post-download services derive from ScsConnectedPhase, which opens one connection per
 * id and keeps it in a pool. They ask that connection's service provider for the step object that
 * does the work.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.DownloadTracing;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// The download business logic of devices that load over the session (the host's load service drives it): each load
    /// phase goes to the service the factory gives for the command, with the device's target specific download behaviour.
    /// </summary>
    public class ScsDownloadBusinessLogic : DlcBase, ICheckBeforeDownload, IDownload, IPostDownload
    {
        /// <summary>
        /// One factory per instance. It ignores the command and returns a new service on each call,
        /// so the ?? in each Init keeps one service per phase.
        /// </summary>
        private readonly IHmiDownloadServiceFactory m_factory = new HmiDownloadServiceFactory();
        /// <summary>
        /// One behaviour per load id, written only by ICheckBeforeDownload.Init and read by the
        /// check, download and post-download calls for that id. The check Init of an id must
        /// therefore come before those calls, or the lookup throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<int, ITargetSpecificDownloadBehaviour> m_behaviours = new Dictionary<int, ITargetSpecificDownloadBehaviour>();
        /// <summary>
        /// The three phase services are created at the first Init of their phase and shared by
        /// every id until that phase's Dispose sets them back to null.
        /// </summary>
        private IHmiScsCheckBeforeDownload m_check;
        private IHmiScsDownload m_download;
        private IHmiScsPostDownload m_postDownload;

        void ICheckBeforeDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, ILoadData loadData, ILoadCommonData loadCommonData)
        {
            // The behaviour is chosen from the device of the offline target and this object's
            // WorkingContext, and a new one is made on every Init.
            ITargetSpecificDownloadBehaviour behaviour = new TargetSpecificDownloadBehaviourFactory().CreateClientSpecificDownloadBehaviour(DownloadUtils.GetCurrentDevice(loadConnection.OfflineTarget), WorkingContext);
            // Indexer assignment, so an Init repeated for the same id replaces the earlier
            // behaviour instead of throwing.
            m_behaviours[id] = behaviour;
            m_check = m_check ?? m_factory.GetCheckBeforeDownloadService(command);
            // The same behaviour object goes to the service, which sets its connection address and
            // initialises it, so the later phases receive it already set up.
            m_check.Init(id, command, messagePathFactory, loadMessageHeadline, loadConnection, loadData, loadCommonData, behaviour);
        }

        /// <summary>
        /// CheckForNeedCompile and ExpandDownload don't use the behaviour: the service marks the
        /// target for compiling and adds no objects.
        /// </summary>
        bool ICheckBeforeDownload.CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList) { return m_check.CheckForNeedCompile(id, objectsToCompileList); }

        void ICheckBeforeDownload.CheckBeforeDownload(int id) { m_check.CheckBeforeDownload(id, m_behaviours[id]); }

        bool ICheckBeforeDownload.ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList) { return m_check.ExpandDownload(id, additionalObjectsToDownloadList); }

        void ICheckBeforeDownload.Dispose()
        {
            m_check?.Dispose();
            m_check = null;
            // Only the check phase's Dispose clears the behaviours.
            m_behaviours.Clear();
        }

        void IDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData)
        {
            m_download = m_download ?? m_factory.GetDownloadService(command);
            // The business logic itself is handed to the download service as the last argument.
            m_download.Init(id, command, messagePathFactory, loadMessageHeadline, loadConnection, domainServiceProcessState, loadData, loadCommonData, this);
        }

        bool IDownload.CanCalculateTotalDownloadSize(int id) { return m_download.CanCalculateTotalDownloadSize(id); }

        long IDownload.CalculateTotalDownloadSize(int id) { return m_download.CalculateTotalDownloadSize(id); }

        bool IDownload.PreDeviceDownload(int id) { return m_download.PreDeviceDownload(id, m_behaviours[id]); }

        /// <summary>
        /// The target level steps do nothing and report success; only the device level steps and
        /// Download reach the service.
        /// </summary>
        bool IDownload.PreTargetDownload(int id) { return true; }

        bool IDownload.Download(int id) { return m_download.Download(id, m_behaviours[id]); }

        bool IDownload.PostTargetDownload(int id) { return true; }

        bool IDownload.PostDeviceDownload(int id) { return m_download.PostDeviceDownload(id); }

        void IDownload.Dispose()
        {
            m_download?.Dispose();
            m_download = null;
        }

        void IPostDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData)
        {
            m_postDownload = m_postDownload ?? m_factory.GetPostDownloadService(command);
            m_postDownload.Init(id, command, messagePathFactory, loadMessageHeadline, loadConnection, domainServiceProcessState, loadData, loadCommonData, this);
        }

        bool IPostDownload.Check(int id) { return m_postDownload.Check(id, m_behaviours[id]); }

        bool IPostDownload.DoAction(int id) { return m_postDownload.DoAction(id, m_behaviours[id]); }

        void IPostDownload.Dispose()
        {
            m_postDownload?.Dispose();
            m_postDownload = null;
        }
    }

    /// <summary>The services of the session download phases.</summary>
    internal class HmiDownloadServiceFactory : IHmiDownloadServiceFactory
    {
        /// <summary>
        /// The command is not used: each call returns a new service.
        /// </summary>
        public IHmiScsCheckBeforeDownload GetCheckBeforeDownloadService(ICommand command) { return new ScsCheckBeforeDownload(); }

        public IHmiScsDownload GetDownloadService(ICommand command) { return new ScsDownloadService(); }

        public IHmiScsPostDownload GetPostDownloadService(ICommand command) { return new ScsPostDownload(); }
    }

    /// <summary>What the check and post-download phases share: the connection to the device each id is loaded over.</summary>
    internal abstract class ScsConnectedPhase : HmiDownloadServiceBase
    {
        /// <summary>
        /// Per load id: the connection, target and message objects that Connect stored. Step, the
        /// phase methods and Dispose look an id up here, so Connect must have run for that id
        /// first.
        /// </summary>
        protected readonly Dictionary<int, DownloadData> m_dataPool = new Dictionary<int, DownloadData>();

        /// <summary>Connects as the download service does; a connection that is not there means the service can't load the target.</summary>
        protected DownloadData Connect(int id, ILoadConnection loadConnection, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData, IDomainServiceProcessState processState)
        {
            // Always connects with the first of the connection's types, no connection mode and a
            // null third argument.
            IConnection connection = loadConnection.OnlineItemAccess.Connect(loadConnection.ConnectionTypes[0], OnlineConnectionModes.None, null);
            if (connection == null)
            {
                // No connection means no entry is stored for the id.
                throw new ArgumentException("The given loadConnection is not usable by this load service", "loadConnection");
            }
            // The process state is null when the check phase connects and is the one from Init in
            // the post-download phase. A repeated id replaces its entry.
            m_dataPool[id] = new DownloadData(connection, loadConnection.OfflineTarget, messagePathFactory, loadMessageHeadline, loadData, processState, null);
            return m_dataPool[id];
        }

        protected T Step<T>(int id) where T : class
        {
            // The connection must be an IServiceProvider. The service of type T it returns is the
            // object that does the step, and a service of another type becomes null through "as".
            return ((IServiceProvider)m_dataPool[id].Connection).GetService(typeof(T)) as T;
        }

        public void Dispose()
        {
            // Every connection this phase opened is disconnected before the pool is emptied.
            foreach (DownloadData data in m_dataPool.Values)
            {
                data.Connection.Disconnect();
            }
            m_dataPool.Clear();
        }
    }

    /// <summary>The check before a session download: the download behaviour is set up from the command and the connection's address, then the device is checked.</summary>
    internal class ScsCheckBeforeDownload : ScsConnectedPhase, IHmiScsCheckBeforeDownload
    {
        private ThreadSynchronizeHelper m_syncHelper;

        public void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, ILoadData loadData, ILoadCommonData loadCommonData, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            // Without a working context there is no sync helper, and the null is passed on to
            // GetMessageHandler.
            m_syncHelper = command.WorkingContext == null ? null : GetSyncHelper(command.WorkingContext);
            IConnection connection = Connect(id, loadConnection, messagePathFactory, loadMessageHeadline, loadData, null).Connection;
            // Only an HMI Ethernet address gives a computer name or IP; any other address leaves
            // the behaviour's ConnectionAddress null.
            IHmiEthernetAddress address = connection.Node.Address as IHmiEthernetAddress;
            targetBehaviour.ConnectionAddress = address != null ? address.AddressData.ComputerNameOrIpAddress : null;
            // InitializeDownload runs after the address is set, so the behaviour already has it
            // during its initialisation.
            targetBehaviour.InitializeDownload(command);
        }

        public void CheckBeforeDownload(int id, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            ICoreObject target = m_dataPool[id].TargetToLoad;
            // The connection's checker checks the target's HMI device with a message handler built
            // for this id, the behaviour and the connection's node.
            Step<IDownloadChecker>(id).CheckBeforeDownload(GetMessageHandler(id, m_syncHelper, target, m_dataPool), HmiDownloadUtils.GetHmiDevice(target), targetBehaviour, m_dataPool[id].Connection.Node);
        }

        public bool CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList)
        {
            // Every call adds the target under the name HmiDevice and returns true, whatever the
            // target's state.
            objectsToCompileList.Add(new NeedCompile(m_dataPool[id].TargetToLoad, "HmiDevice"));
            return true;
        }

        public bool ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList)
        {
            // Nothing is added to the list.
            return false;
        }
    }

    /// <summary>After a session download: the post-download step of the connection (the runtime start the user chose).</summary>
    internal class ScsPostDownload : ScsConnectedPhase, IHmiScsPostDownload
    {
        private bool m_uiLess;

        public void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData, IPostDownload postDownloadBusinessLogic)
        {
            // No working context means no UI, so MessageHandler later builds the UI-less handler.
            m_uiLess = command.WorkingContext == null;
            Connect(id, loadConnection, messagePathFactory, loadMessageHeadline, loadData, domainServiceProcessState);
        }

        public bool Check(int id, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            // Check and DoAction both fetch the IPostDownloader of the id's connection and pass it
            // a fresh message handler together with the behaviour.
            return Step<IPostDownloader>(id).Check(MessageHandler(id), targetBehaviour);
        }

        public bool DoAction(int id, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            return Step<IPostDownloader>(id).DoPostDownloadAction(MessageHandler(id), targetBehaviour);
        }

        private IMessageHandler MessageHandler(int id)
        {
            DownloadData data = m_dataPool[id];
            // The factory is loaded by name through the DlcManager of the working context reached
            // from the target's context, which must be an IDlc.
            IMessageHandlerFactory factory = ((IDlc)data.TargetToLoad.Context).WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory") as IMessageHandlerFactory;
            // The UI-less handler also gets the message path factory and the target as browsable
            // parent; the other handler gets only the target, headline and load data.
            return m_uiLess
                ? factory.CreateUiLessPostDownloadMessageHandler(data.TargetToLoad, data.LoadMessageHeadline, data.LoadData, data.MessagePathFactory, data.TargetToLoad as Siemens.Automation.Basics.Browsing.IBrowsable)
                : factory.CreatePostDownloadMessageHandler(data.TargetToLoad, data.LoadMessageHeadline, data.LoadData);
        }
    }
}
