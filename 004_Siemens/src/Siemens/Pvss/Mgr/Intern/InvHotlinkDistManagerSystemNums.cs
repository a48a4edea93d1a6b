/*
 * Carries the numbers of online and offline systems, plus two flags, as an invocation with a fixed
 * name. The constructor sets only the number arrays and the flags. The identifier fields must be
 * assigned before executeBusinessLogic runs, because it passes them to the facade.
 */
using System.Runtime.InteropServices;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	internal class InvHotlinkDistManagerSystemNums : InvBase
	{
		public uint[] m_SystemsOnline;

		public uint[] m_SystemsOffline;

		public bool m_CacheRequired;

		public bool m_IsRefresh;

		public DpIdentifier m_OwnSystem;

		public DpIdentifier[] m_AllSystems;

		public DpIdentifier[] m_AllSystemsOnline;

		public DpIdentifier[] m_AllSystemsOffline;

		public InvHotlinkDistManagerSystemNums(uint[] systemsOnline, uint[] systemsOffline, [MarshalAs(UnmanagedType.U1)] bool cacheRequired, [MarshalAs(UnmanagedType.U1)] bool isRefresh)
			: base("#FacadeAfterEngReady#", (object)null)
		{
			m_SystemsOnline = systemsOnline;
			m_SystemsOffline = systemsOffline;
			m_CacheRequired = cacheRequired;
			m_IsRefresh = isRefresh;
		}

		public override void executeBusinessLogic()
		{
			// Hands over the offline numbers and the identifier sets. The two flags are not
			// passed.
			Facade.Singleton.onDistManagerSystemNums(m_OwnSystem, m_AllSystems, m_AllSystemsOnline, m_AllSystemsOffline, m_SystemsOffline);
		}
	}
}
