// Stand-in (part 014, online): the online tree's filter of the controller targets whose program the continuous function chart
// engineering manages: the PLC languages show no software summary state for them.
using System.Collections.Generic;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.Online.RequiredServices
{
    public sealed class StandInCfcPlusFilter : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs.AbstractDlc, ICfcPlusFilterExtended
    {
        private readonly HashSet<ICoreObject> m_Managed = new HashSet<ICoreObject>();

        /// <summary>The chart engineering takes over the target's program.</summary>
        public void Manage(ICoreObject controllerTarget) { m_Managed.Add(controllerTarget); }

        public dynamic IsTargetDisabled(params object[] args) { return m_Managed.Contains((ICoreObject)args[0]); }
    }
}
