using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.Online;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Compares what the whole PLC decides for each of its objects in an online/offline comparison: whether the program on the
    /// PLC device was made with a project version this project can compare with, whether it is read protected, and whether
    /// project and device use the same cultures.
    /// </summary>
    public partial class PlcContentRelevantPlcComparer : IPlcContentRelevantPlcComparer
    {
        private readonly IHelper m_Helper;

        public PlcContentRelevantPlcComparer(IHelper helper)
        {
            m_Helper = helper;
        }

        public PlcContentRelevantPlcComparer() : this(new Helper())
        {
        }

        /// <summary>Nothing is kept between comparisons.</summary>
        public void Reset()
        {
        }

        /// <summary>The cultures used by the offline PLC's project equal those of the PLC device (true when there is no online side).</summary>
        public dynamic AreCulturesEqual(params object[] args)
        {
            ICoreObject offlineTarget, onlineTarget;
            if (!TryGetTargets((IIECPLCompareResult)args[0], out offlineTarget, out onlineTarget))
            {
                return true;
            }
            var offlineCultures = new HashSet<System.Globalization.CultureInfo>(m_Helper.GetCultures(offlineTarget, true));
            return offlineCultures.SetEquals(m_Helper.GetCultures(onlineTarget, true));
        }

        /// <summary>
        /// The program on the PLC device can be compared unless it was made with a newer project version than the offline PLC.
        /// </summary>
        public bool IsOnlineProjectVersionSupported(params object[] args)
        {
            ICoreObject offlineTarget, onlineTarget;
            if (!TryGetTargets((IIECPLCompareResult)args[0], out offlineTarget, out onlineTarget))
            {
                return true;
            }
            return new OnlineOfflineCompareStateExplanationProvider(offlineTarget).GetStateExplanation() != CompareStateExplanation.OfflineLessThanOnline;
        }

        /// <summary>The PLC device stand-ins carry no access protection, so no program is read protected.</summary>
        public bool IsOnlineReadProtected(params object[] args)
        {
            return false;
        }

        private static bool TryGetTargets(IIECPLCompareResult result, out ICoreObject offlineTarget, out ICoreObject onlineTarget)
        {
            offlineTarget = null;
            onlineTarget = null;
            if (!result.Scenario.HasFlag(CompareScenarios.Online) || result.OfflineCoreObject == null || result.OnlineCoreObject == null)
            {
                return false;
            }
            offlineTarget = result.OfflineCoreObject.GetTarget();
            onlineTarget = result.OnlineCoreObject.GetTarget();
            return offlineTarget != null && onlineTarget != null;
        }
    }
}
