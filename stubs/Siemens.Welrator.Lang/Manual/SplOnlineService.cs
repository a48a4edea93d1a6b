// Stand-in (part 014): the PLC-language online service: which online object (PLC device) stands for which offline object of the project.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.PlcLanguages.Online
{
    /// <summary>Holds the offline/online pairs the host made when it went online (targets and their objects).</summary>
    public sealed class StandInSplOnlineService : ISplOnlineService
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
        public dynamic FindOnlineObject(params object[] args) { return Find(m_OnlineOf, args); }
        public dynamic FindOfflineTarget(params object[] args) { return Find(m_OfflineOf, args); }
        public dynamic FindOnlineTarget(params object[] args) { return Find(m_OnlineOf, args); }
        public dynamic FindOfflineController(params object[] args) { return Find(m_OfflineOf, args); }
        public dynamic GetOnlineState(params object[] args) { return m_OnlineOf.Count > 0; }
        public dynamic RegisterForOnline(params object[] args) { return null; }
        public dynamic UnregisterForOnline(params object[] args) { return null; }
    }
}
