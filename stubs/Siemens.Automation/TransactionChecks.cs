// Stand-in for the host's transaction consistency service (Siemens.Automation.ObjectFrame.ConsistencyService): at a transaction's end
// it runs the checks the check registrations offer on the objects the transaction changed and keeps their findings in a result.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces
{
    public partial interface ICheck
    {
        string DynamicCheckId { get; }
        IEnumerable<TypeId> ConsideredObjectTypes { get; }
    }

    public partial interface ICoreObjectCheckDynamic
    {
        void Check(ICoreObject coreObject, Siemens.Automation.ObjectFrame.ConsistencyService.IResult result);
    }

    public partial interface IMultiObjectCheckDynamic
    {
        void Check(IEnumerable<ICoreObject> coreObjects, Siemens.Automation.ObjectFrame.ConsistencyService.IResult result);
    }
}

namespace Siemens.Automation.ObjectFrame.ConsistencyService
{
    /// <summary>The findings of the checks run at a transaction's end, each with the check that made it.</summary>
    public sealed class StandInResult : IResult
    {
        private readonly List<IResultEntry> m_Entries = new List<IResultEntry>();

        /// <summary>The check that is running; its findings carry its id.</summary>
        public string CurrentCheckId { get; set; }

        public IEnumerable<IResultEntry> Entries { get { return m_Entries; } }

        public bool HasSevereError(ICoreObject coreObject)
        {
            return m_Entries.Any(e => e.EntryType == ResultEntryType.Error && Equals(e.CoreObject, coreObject));
        }

        public void AddError(ICoreObject coreObject, string messageId, string message, params object[] messageParameter) { Add(ResultEntryType.Error, coreObject, messageId, message); }
        public void AddCriticalWarning(ICoreObject coreObject, string messageId, string message, params object[] messageParameter) { Add(ResultEntryType.CriticalWarning, coreObject, messageId, message); }
        public void AddWarning(ICoreObject coreObject, string messageId, string message, params object[] messageParameter) { Add(ResultEntryType.Warning, coreObject, messageId, message); }

        /// <summary>Records that the running check found errors.</summary>
        public void AddCheckFinishedWithError() { Add(ResultEntryType.CheckFinishedWithError, null, null, CurrentCheckId); }

        private void Add(ResultEntryType type, ICoreObject coreObject, string messageId, string message)
        {
            m_Entries.Add(new Entry { CheckId = CurrentCheckId, EntryType = type, CoreObject = coreObject, MessageId = messageId, Message = message });
        }

        private sealed class Entry : IResultEntry
        {
            public string CheckId { get; set; }
            public string Message { get; set; }
            public string MessageId { get; set; }
            public ResultEntryType EntryType { get; set; }
            public ICoreObject CoreObject { get; set; }
        }
    }

    /// <summary>Runs the transaction checks when a transaction ends.</summary>
    public static class StandInTransactionConsistencyService
    {
        /// <summary>
        /// Runs each check in the order offered: a single-object check on each changed object of a type it considers, a
        /// multi-object check once on all changed objects; a check that adds errors finishes with an error.
        /// </summary>
        public static StandInResult EndTransaction(IEnumerable<ICheck> checks, IList<ICoreObject> changed)
        {
            var result = new StandInResult();
            foreach (ICheck check in checks)
            {
                result.CurrentCheckId = check.DynamicCheckId;
                int errors = result.Entries.Count(e => e.EntryType == ResultEntryType.Error);
                var considered = changed.Where(o => check.ConsideredObjectTypes.Any(t => t.Value == ((Private.StandInCoreObject)Private.StandInProxy.TargetOf(o)).GetTypeId().Value)).ToList();
                if (check is ICoreObjectCheckDynamic)
                {
                    foreach (ICoreObject coreObject in considered) ((ICoreObjectCheckDynamic)check).Check(coreObject, result);
                }
                else if (check is IMultiObjectCheckDynamic && considered.Count > 0)
                {
                    ((IMultiObjectCheckDynamic)check).Check(considered, result);
                }
                if (result.Entries.Count(e => e.EntryType == ResultEntryType.Error) > errors) result.AddCheckFinishedWithError();
            }
            return result;
        }
    }
}
