// Stand-in for the engineering host framework (Siemens.Automation.Basics): the working context with its DLC manager and common services.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainObject;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.Basics
{
    /// <summary>Finds a service DLC by the interface it is registered for.</summary>
    public partial interface IDlcResolver
    {
        T Get<T>();
        T Get<T>(string dlcId);
        bool TryGet<T>(out T service);
    }

    public partial interface IDlcManager
    {
        IEnumerable<IDlcMetaInfo> FindDlcMetaInfos(DlcLoadFilter filter);
        bool Unload(IDlc dlc);
    }

    /// <summary>
    /// A working context as the host gives it to its DLCs: DLCs are registered by id with the interfaces they serve,
    /// loaded (attached to this context) on first use, and found by interface; common services are objects handed in.
    /// </summary>
    public partial class WorkingContext : IWorkingContext, IDlcManager, IDlcResolver
    {
        private sealed class Registration : IDlcMetaInfo
        {
            public string ServiceId { get; set; }
            public DlcMode Mode { get; set; }
            public Func<IDlc> Create;
            public string[] InterfaceIds;
            public IDlc Instance;
        }

        private readonly Dictionary<string, Registration> m_Dlcs = new Dictionary<string, Registration>(StringComparer.Ordinal);
        private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();
        private readonly string m_Scope;
        private readonly WorkingContextEnvironment m_Environment;
        private readonly string m_ApplicationId;

        public WorkingContext(bool isRoot, WorkingContextEnvironment environment, string scope)
            : this(isRoot, environment, scope, null)
        {
        }

        public WorkingContext(bool isRoot, WorkingContextEnvironment environment, string scope, string applicationId)
        {
            m_Environment = environment;
            m_Scope = scope;
            m_ApplicationId = applicationId;
        }

        public event EventHandler WorkingContextClosingEvent;

        /// <summary>Registers a DLC under its id, with the full names of the interfaces it serves.</summary>
        public void RegisterDlc(string id, Func<IDlc> create, DlcMode mode, params Type[] interfaces)
        {
            m_Dlcs[id] = new Registration { ServiceId = id, Mode = mode, Create = create, InterfaceIds = interfaces.Select(t => t.FullName).ToArray() };
        }

        /// <summary>Hands in a common service of the host.</summary>
        public void AddCommonService<T>(T service) { m_Services[typeof(T)] = service; }

        /// <summary>Tells the DLCs that the context closes.</summary>
        public void Close()
        {
            WorkingContextClosingEvent?.Invoke(this, EventArgs.Empty);
        }

        public T GetCommonService<T>()
        {
            object service;
            if (m_Services.TryGetValue(typeof(T), out service)) return (T)service;
            T dlc;
            return TryGet(out dlc) ? dlc : default(T);
        }

        public T LoadDlc<T>(string id) { return (T)(object)LoadById(id); }

        private IDlc LoadById(string id)
        {
            Registration registration;
            if (id == null || !m_Dlcs.TryGetValue(id, out registration)) return null;
            if (registration.Instance != null && registration.Mode == DlcMode.Singleton) return registration.Instance;
            IDlc dlc = registration.Create();
            if (!dlc.Attach(this)) throw new InvalidOperationException("DLC " + id + " could not be attached");
            dlc.PostAttach();
            if (registration.Mode == DlcMode.Singleton) registration.Instance = dlc;
            return dlc;
        }

        public IEnumerable<IDlcMetaInfo> FindDlcMetaInfos(DlcLoadFilter filter)
        {
            IList<string> wanted = filter != null ? filter.InterfaceIds : null;
            return m_Dlcs.Values.Where(r => wanted == null || wanted.Count == 0 || r.InterfaceIds.Any(wanted.Contains)).Cast<IDlcMetaInfo>().ToList();
        }

        public bool Unload(IDlc dlc)
        {
            Registration registration = m_Dlcs.Values.FirstOrDefault(r => ReferenceEquals(r.Instance, dlc));
            dlc.PreDetach();
            dlc.Detach();
            if (registration != null) registration.Instance = null;
            return true;
        }

        public T Get<T>()
        {
            T service;
            if (!TryGet(out service)) throw new InvalidOperationException("No DLC serves " + typeof(T).FullName);
            return service;
        }

        public T Get<T>(string dlcId) { return (T)(object)LoadById(dlcId); }

        public bool TryGet<T>(out T service)
        {
            object common;
            if (m_Services.TryGetValue(typeof(T), out common)) { service = (T)common; return true; }
            Registration registration = m_Dlcs.Values.FirstOrDefault(r => r.InterfaceIds.Contains(typeof(T).FullName));
            service = registration != null ? (T)(object)LoadById(registration.ServiceId) : default(T);
            return registration != null;
        }

        IDlcManager IWorkingContext.DlcManager { get { return this; } }
        IDlcResolver IWorkingContext.DlcResolver { get { return this; } }
        string IWorkingContext.Scope { get { return m_Scope; } }
        string IWorkingContext.ApplicationId { get { return m_ApplicationId; } }
        WorkingContextEnvironment IWorkingContext.WorkingContextEnvironment { get { return m_Environment; } }
        ICorePersistence IWorkingContext.GetCorePersistence() { return GetCommonService<ICorePersistence>(); }
        /// <summary>Loads (attaches on first use) the DLC registered under the id.</summary>
        public IDlc Load(string id) { return LoadById(id); }

        public object Load(string id, bool attach) { return LoadById(id); }
    }
}
