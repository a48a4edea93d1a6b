// Stand-in (part 014): the online side of the PLC languages: the blocks a PLC device holds that the project does not (the
// online block service), and the registry of listeners to online content changes of a PLC device.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Online;

namespace Siemens.Welrator.Lang.ProgUnit.DOLInternal
{
    /// <summary>The blocks of a PLC device without a counterpart in the project, as the online service pairs them.</summary>
    public sealed class StandInOnlineBlockService : IOnlineBlockService, IDlc
    {
        public dynamic GetOnlineOnlys(params object[] args)
        {
            var onlineTarget = (ICoreObject)args[0];
            var filter = args.Length > 1 ? args[1] as IBrowsingFilter : null;
            ISplOnlineService onlineService = onlineTarget.GetCommonService<ISplOnlineService>();
            IEnumerable children = onlineTarget.GetChildren();
            return children.Cast<ICoreObject>()
                .Where(block => (object)onlineService.FindOfflineObject(block) == null && (filter == null || filter.MatchesFilter(block)))
                .ToList();
        }

        public IWorkingContext WorkingContext { get; private set; }
        public bool Attach(IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { }
        public IDlc Clone(IWorkingContext workingContext) { return this; }
        public PreDetachResults CanUnload { get { return PreDetachResults.Ok; } }
        public string ClassName { get { return GetType().FullName; } }
    }
}

namespace Siemens.Welrator.Lang.Online.Notifications
{
    /// <summary>Who listens to the online notifications of which PLC device.</summary>
    public sealed class StandInOnlineNotificationRegistry : Siemens.Automation.DomainServices.OnlineTreeService.IOnlineNotificationRegistryService, IDlc
    {
        private readonly List<KeyValuePair<object, object>> m_Subscriptions = new List<KeyValuePair<object, object>>();

        public int Count { get { return m_Subscriptions.Count; } }

        public T Subscribe<T>(params object[] args) { m_Subscriptions.Add(new KeyValuePair<object, object>(args[0], args[1])); return default(T); }

        public T Unsubscribe<T>(params object[] args) { m_Subscriptions.Remove(new KeyValuePair<object, object>(args[0], args[1])); return default(T); }

        public IWorkingContext WorkingContext { get; private set; }
        public bool Attach(IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { }
        public IDlc Clone(IWorkingContext workingContext) { return this; }
        public PreDetachResults CanUnload { get { return PreDetachResults.Ok; } }
        public string ClassName { get { return GetType().FullName; } }
    }
}
