// Own logic of the cross-reference consistency check (Siemens.Welrator.PlcLanguages.Consistency.XRef): the cross references
// of a block are the places of its code that its idents keep; each place is kept once per ident.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;

namespace Siemens.Welrator.PlcLanguages.Consistency.XRef
{
    /// <summary>The messages of the cross-reference check: a place kept twice (1) and an object without cross references (2).</summary>
    public partial class XRefCheckAndRepairLogger : ConsistencyLoggerBase
    {
        public XRefCheckAndRepairLogger(IConsistencyMessageProvider messageProvider, ICheckConsistencyLogger logger) : base(messageProvider, logger) { }

        public void LogCheckInfo_ObjectNotSupported() { Log(2, MessageContext.Debug); }
        public void ReportSuccess(object rootInfoObject) { BaseLogger.ReportSuccess(); }
        public void LogRepeatedLocation(IIdentXRefLocation location, IIdent ident, bool repaired)
        {
            Log(1, repaired ? MessageContext.Repaired : MessageContext.NotRepaired, "network " + location.NetID + ", element " + location.UID, ident);
        }
    }

    /// <summary>The cross references of one ident of a block.</summary>
    public sealed class XRefCheckObject
    {
        public XRefCheckObject(IIdent ident) { Ident = ident; }
        public IIdent Ident { get; private set; }
    }

    public static partial class XRefCheckObjectFactory
    {
        /// <summary>One check object per ident of the object's ident manager that keeps cross references; none for an object without ident manager.</summary>
        public static IList<XRefCheckObject> CreateXRefCheckObjects(ICoreObject objectToCheck, IWorkingContext workingContext)
        {
            var identManager = IdentManagerUtilities.CanHostIdentManager(objectToCheck, false) ? IdentManagerUtilities.GetIdentManagerFor(objectToCheck) : null;
            return identManager?.GetIdentsByType(typeof(IIdentXRefInfo), true, IdentSearchMode.All).Cast<IIdent>().Select(ident => new XRefCheckObject(ident)).ToList();
        }
    }

    /// <summary>Checks that an ident keeps each place of its cross references once; the repair drops the repeated ones.</summary>
    public partial class XRefCheckAndRepairLogic
    {
        private readonly XRefCheckAndRepairLogger m_Logger;

        public XRefCheckAndRepairLogic(XRefCheckAndRepairLogger logger, IWorkingContext workingContext) { m_Logger = logger; }

        /// <summary>Checks and repairs (as a migration does).</summary>
        public bool ExecuteCheckAndRepair(XRefCheckObject xRefCheckObject) { return ExecuteCheckAndRepair(xRefCheckObject, true); }

        public bool ExecuteCheckAndRepair(XRefCheckObject xRefCheckObject, bool repair)
        {
            var info = (IIdentXRefInfo)xRefCheckObject.Ident;
            var kept = new List<IIdentXRefLocation>();
            bool consistent = true;
            foreach (IIdentXRefLocation location in info.Locations.ToList())
            {
                if (kept.Any(k => k.NetID == location.NetID && k.UID == location.UID))
                {
                    m_Logger.LogRepeatedLocation(location, xRefCheckObject.Ident, repair);
                    consistent = repair;
                    continue;
                }
                kept.Add(location);
            }
            if (repair) info.Locations = kept;
            return consistent;
        }
    }
}
