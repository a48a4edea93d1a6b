// The check and repair of a block's STL cross-reference details: the cross-reference locations its idents keep must lie in one of its networks.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.Consistency.STL.Check;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;

namespace Siemens.Welrator.Lang.Consistency.STL.Dlc
{
    public partial class STLCheckAndRepairXRefs
    {
        private readonly IEnumerable m_CompileUnits;
        private readonly global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager m_IdentManager;
        private readonly bool m_Repair;
        private readonly global::Siemens.Welrator.Lang.Consistency.STL.Logger.IBLCheckAndRepairLogger m_Logger;
        private readonly bool m_NeedsToBeCompiled;

        public STLCheckAndRepairXRefs(object compileUnits, global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, bool repair, global::Siemens.Welrator.Lang.Consistency.STL.Logger.IBLCheckAndRepairLogger logger, bool needsToBeCompiled, global::Siemens.Welrator.Lang.Common.Apis.Interface.IBlockLogicExtractionInterface arg5)
        {
            m_CompileUnits = (IEnumerable)compileUnits;
            m_IdentManager = identManager;
            m_Repair = repair;
            m_Logger = logger;
            m_NeedsToBeCompiled = needsToBeCompiled;
        }

        /// <summary>Each cross-reference location of the block's idents must name one of the block's networks; the repair drops
        /// the locations in networks the block no longer has. A block that still needs compiling has no current cross-references.</summary>
        public bool Check()
        {
            if (m_NeedsToBeCompiled)
            {
                return true;
            }
            var networks = new HashSet<int>(m_CompileUnits.OfType<ICompileUnitInternal>().Select(unit => unit.RefID));
            bool success = true;
            foreach (IIdentXRefInfo info in m_IdentManager.GetIdentsByType(typeof(IIdentXRefInfo), true, IdentSearchMode.All))
            {
                List<IIdentXRefLocation> stale = info.Locations.Where(location => !networks.Contains(location.NetID)).ToList();
                foreach (IIdentXRefLocation location in stale)
                {
                    string message = "Cross-reference location " + location.UID + " lies in network " + location.NetID + ", which the block does not have";
                    if (m_Repair)
                    {
                        m_Logger.LogRepairSTLXRef(null, location.UID, message);
                    }
                    else
                    {
                        m_Logger.LogCheckSTLXRefError(null, location.UID, message);
                        success = false;
                    }
                }
                if (m_Repair && stale.Count > 0)
                {
                    info.Locations = info.Locations.Except(stale).ToList();
                }
            }
            return success;
        }
    }
}
