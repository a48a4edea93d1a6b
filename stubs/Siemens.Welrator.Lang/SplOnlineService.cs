// Stand-in (part 014): the PLC-language online service (and the DLC offering it, also as the host's offline/online link service): which online object (PLC device) stands for which offline object of the project.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.PlcLanguages.Online
{
    /// <summary>Holds the offline/online pairs the host made when it went online (targets and their objects).</summary>
    public sealed class StandInSplOnlineService : ISplOnlineService, Siemens.Automation.ObjectFrame.ISplOnlineStateChangedProvider, Siemens.Automation.Basics.IDlc, System.IServiceProvider,
        Siemens.Automation.DomainServices.IOfflineOnlineLinkService
    {
        private readonly Dictionary<object, ICoreObject> m_OnlineOf = new Dictionary<object, ICoreObject>();
        private readonly Dictionary<object, ICoreObject> m_OfflineOf = new Dictionary<object, ICoreObject>();

        /// <summary>Links an offline object with its online counterpart.</summary>
        public void Pair(ICoreObject offline, ICoreObject online)
        {
            m_OnlineOf[StandInProxy.TargetOf(offline)] = online;
            m_OfflineOf[StandInProxy.TargetOf(online)] = offline;
        }

        private static ICoreObject Find(Dictionary<object, ICoreObject> map, object[] args)
        {
            ICoreObject found;
            return args.Length > 0 && args[0] != null && map.TryGetValue(StandInProxy.TargetOf(args[0]), out found) ? found : null;
        }

        public bool IsOnlineObject(params object[] args) { return args.Length > 0 && args[0] != null && m_OfflineOf.ContainsKey(StandInProxy.TargetOf(args[0])); }
        public dynamic FindOfflineObject(params object[] args) { return Find(m_OfflineOf, args); }
        public ICoreObject FindOnlineObject(params object[] args) { return Find(m_OnlineOf, args); }
        public dynamic GetOnlineObject(params object[] args) { return Find(m_OnlineOf, args); }
        public dynamic FindOfflineTarget(params object[] args) { return Find(m_OfflineOf, args); }
        public dynamic FindOnlineTarget(params object[] args) { return Find(m_OnlineOf, args); }
        public dynamic FindOfflineController(params object[] args) { return Find(m_OfflineOf, args); }
        /// <summary>A target is online while it is paired with its counterpart.</summary>
        public dynamic GetOnlineState(params object[] args)
        {
            object target = args.Length > 0 && args[0] != null ? StandInProxy.TargetOf(args[0]) : null;
            return target != null && (m_OnlineOf.ContainsKey(target) || m_OfflineOf.ContainsKey(target))
                ? Siemens.Automation.DomainServices.TargetOnlineState.Online : Siemens.Automation.DomainServices.TargetOnlineState.Offline;
        }
        public dynamic RegisterForOnline(params object[] args) { return null; }
        public dynamic UnregisterForOnline(params object[] args) { return null; }

        private readonly List<object> m_StateObservers = new List<object>();

        /// <summary>A paired target is online and ready.</summary>
        public dynamic GetTargetDetailedOnlineState(params object[] args)
        {
            return (Siemens.Automation.DomainServices.TargetOnlineState)GetOnlineState(args) == Siemens.Automation.DomainServices.TargetOnlineState.Online
                ? Siemens.Automation.DomainServices.OnlineTreeService.TargetDetailedOnlineState.Ok
                : Siemens.Automation.DomainServices.OnlineTreeService.TargetDetailedOnlineState.None;
        }

        public dynamic RegisterForOnlineStateChanged(params object[] args) { m_StateObservers.Add(args[0]); return null; }
        public dynamic UnRegisterForOnlineStateChanged(params object[] args) { m_StateObservers.Remove(args[0]); return null; }

        /// <summary>As the DLC that offers the online service and the online state changes.</summary>
        public object GetService(System.Type serviceType)
        {
            return serviceType == typeof(ISplOnlineService) || serviceType == typeof(Siemens.Automation.ObjectFrame.ISplOnlineStateChangedProvider) ? this : null;
        }

        public Siemens.Automation.Basics.IWorkingContext WorkingContext { get; private set; }
        public bool Attach(Siemens.Automation.Basics.IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { }
        public Siemens.Automation.Basics.IDlc Clone(Siemens.Automation.Basics.IWorkingContext workingContext) { return this; }
        public Siemens.Automation.Basics.PreDetachResults CanUnload { get { return Siemens.Automation.Basics.PreDetachResults.Ok; } }
        public string ClassName { get { return GetType().FullName; } }
    }
}
