// Stand-in for the engineering host framework (Siemens.Automation.Basics): the working context members that other parts call.
using System.Linq;

namespace Siemens.Automation.Basics
{
    public partial class WorkingContext
    {
        private bool m_IsDetaching;
        private bool m_IsDetached;
        private IWorkingContext m_ParentWorkingContext;

        public dynamic IsDetaching { get { return m_IsDetaching; } set { m_IsDetaching = value; } }
        public dynamic IsDetached { get { return m_IsDetached; } set { m_IsDetached = value; } }
        public dynamic ParentWorkingContext { get { return m_ParentWorkingContext; } set { m_ParentWorkingContext = value; } }
        /// <summary>The fingerprint container discovery service: the DLC registered for a discovery interface of that name.</summary>
        public dynamic FingerprintContainerDiscoveryService(params object[] args)
        {
            Registration registration = m_Dlcs.Values.FirstOrDefault(r => r.InterfaceIds.Any(i => i.EndsWith(".IFingerprintContainerDiscoveryService", System.StringComparison.Ordinal)));
            return registration == null ? null : LoadById(registration.ServiceId);
        }
        public dynamic IsOpennessModeActive(params object[] args) { return OpennessModeActive; }
    }
}
