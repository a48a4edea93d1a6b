// Stand-in for the host's working context: the services a view asks it for, and a DLC manager that hands out registered components by name.
using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.Basics
{
    public sealed partial class StandInWorkingContext
    {
        private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();

        public static IWorkingContext Create()
        {
            var wc = new StandInWorkingContext();
            return wc.Proxy = StandInProxy.Create<IWorkingContext>(wc, typeof(IServiceProvider));
        }

        public IWorkingContext Proxy { get; private set; }
        public StandInDlcManager DlcManager { get; } = new StandInDlcManager();
        public void AddService(Type type, object service) { m_Services[type] = service; }
        public object GetService(Type serviceType) { object s; return m_Services.TryGetValue(serviceType, out s) ? s : null; }
    }

    /// <summary>Loads components by name from what the start registered.</summary>
    public sealed partial class StandInDlcManager
    {
        private readonly Dictionary<string, object> m_Dlcs = new Dictionary<string, object>();
        public void Register(string name, object dlc) { m_Dlcs[name] = dlc; }
        public object Load(string name) { object d; return m_Dlcs.TryGetValue(name, out d) ? d : null; }
    }
}
