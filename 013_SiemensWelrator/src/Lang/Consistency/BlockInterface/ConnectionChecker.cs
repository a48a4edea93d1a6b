/*
 * Decides whether a block declaration's linked child objects pass every registered core-object
 * check. CheckConnection skips unsupported block types and then fetches the linked objects through
 * a class-id-filtered link lookup. It loads a check registration service and runs each
 * ICoreObjectCheck against each child, collecting all findings in one private CheckResult. Only
 * error entries affect the outcome: they are joined into the out message, and the method returns
 * false. CheckResult is a lightweight IResult that sorts entries by severity into lists it creates
 * only when needed.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices.StructureProviderSupport;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame.ConsistencyService;
using Siemens.Welrator.Lang.BlockInterface;
using System.Text;
using Siemens.Welrator.Lang.Portal.BusinessLogic;

namespace Siemens.Welrator.Lang.Consistency.BlockInterface
{
    /// <summary>
    /// Holds no state of its own; each CheckConnection call builds a fresh CheckResult, so one
    /// instance can serve repeated calls.
    /// </summary>
    internal class ConnectionChecker
    {
        /// <summary>
        /// Each severity list stays null until the first entry of that kind arrives, so an empty
        /// result allocates nothing and the severity getters below return null rather than an empty
        /// sequence.
        /// </summary>
        private class CheckResult : IResult
        {
            /// <summary>
            /// Backing fields for the lazy properties; writers go through the properties, readers
            /// inspect the fields directly.
            /// </summary>
            private List<IResultEntry> m_ErrorList;
            private List<IResultEntry> m_CriticalWarningList;
            private List<IResultEntry> m_WarningList;
            private List<IResultEntry> m_InfoList;

            /// <summary>
            /// Creates the list on first use; every typed Add method reaches its list through a
            /// property like this, so a list exists exactly when something tried to add to it.
            /// </summary>
            private List<IResultEntry> ErrorList
            {
                get
                {
                    if (m_ErrorList == null)
                    {
                        m_ErrorList = new List<IResultEntry>();
                    }

                    return m_ErrorList;
                }
            }

            private List<IResultEntry> CriticalWarningList
            {
                get
                {
                    if (m_CriticalWarningList == null)
                    {
                        m_CriticalWarningList = new List<IResultEntry>();
                    }

                    return m_CriticalWarningList;
                }
            }

            private List<IResultEntry> WarningList
            {
                get
                {
                    if (m_WarningList == null)
                    {
                        m_WarningList = new List<IResultEntry>();
                    }

                    return m_WarningList;
                }
            }

            private List<IResultEntry> InfoList
            {
                get
                {
                    if (m_InfoList == null)
                    {
                        m_InfoList = new List<IResultEntry>();
                    }

                    return m_InfoList;
                }
            }

            /// <summary>
            /// Reads the field, not the property, so asking never creates an empty list as a side
            /// effect.
            /// </summary>
            public bool ExistErrors
            {
                get { return m_ErrorList != null && m_ErrorList.Count > 0; }
            }

            public bool ExistCriticalWarnings
            {
                get { return m_CriticalWarningList != null && m_CriticalWarningList.Count > 0; }
            }

            public bool ExistWarnings
            {
                get { return m_WarningList != null && m_WarningList.Count > 0; }
            }

            /// <summary>
            /// Builds a new list on each read, in the fixed order errors, critical warnings,
            /// warnings, infos; for example, one error plus two infos yields three entries with the
            /// error first.
            /// </summary>
            public IEnumerable<IResultEntry> Entries
            {
                get
                {
                    List<IResultEntry> list = new List<IResultEntry>();
                    if (m_ErrorList != null)
                    {
                        list.AddRange(m_ErrorList);
                    }
                    if (m_CriticalWarningList != null)
                    {
                        list.AddRange(m_CriticalWarningList);
                    }
                    if (m_WarningList != null)
                    {
                        list.AddRange(m_WarningList);
                    }
                    if (m_InfoList != null)
                    {
                        list.AddRange(m_InfoList);
                    }

                    return list;
                }
            }

            /// <summary>
            /// Returns the raw field, so a caller gets null when no info was ever added.
            /// </summary>
            public IEnumerable<IResultEntry> Infos
            {
                get { return m_InfoList; }
            }

            public IEnumerable<IResultEntry> Errors
            {
                get { return m_ErrorList; }
            }

            public IEnumerable<IResultEntry> CriticalWarnings
            {
                get { return m_CriticalWarningList; }
            }

            public IEnumerable<IResultEntry> Warnings
            {
                get { return m_WarningList; }
            }

            public IEnumerable<string> DisabledCheckIds
            {
                get { return null; }
            }

            /// <summary>
            /// Silently drops a null entry or a null list; the typed Add methods always pass a
            /// lazily created list, so only a null entry is dropped in practice.
            /// </summary>
            public void Add(List<IResultEntry> list, IResultEntry entry)
            {
                if (entry == null)
                {
                    return;
                }
                if (list == null)
                {
                    return;
                }

                list.Add(entry);
            }

            /// <summary>
            /// The core object is ignored and the call forwards to the overload without it; the
            /// same holds for the other object-taking overloads.
            /// </summary>
            public void AddCriticalWarning(ICoreObject coreObject, string messageId, string message,
                params object[] messageParameter)
            {
                AddCriticalWarning(messageId, message, messageParameter);
            }

            public void AddCriticalWarning(string messageId, string message, params object[] messageParameter)
            {
                // The message id becomes the entry's CheckId, which CheckConnection later prints
                // in front of each error.
                Add(CriticalWarningList, new ResultEntry(messageId, FormatMessage(message, messageParameter)));
            }

            public void AddError(ICoreObject coreObject, string messageId, string message,
                params object[] messageParameter)
            {
                AddError(messageId, message, messageParameter);
            }

            public void AddError(string messageId, string message, params object[] messageParameter)
            {
                Add(ErrorList, new ResultEntry(messageId, FormatMessage(message, messageParameter)));
            }

            public void AddInfo(ICoreObject coreObject, string messageId, string message,
                params object[] messageParameter)
            {
                AddInfo(messageId, message, messageParameter);
            }

            public void AddInfo(string messageId, string message, params object[] messageParameter)
            {
                Add(InfoList, new ResultEntry(messageId, FormatMessage(message, messageParameter)));
            }

            public void AddWarning(ICoreObject coreObject, string messageId, string message,
                params object[] messageParameter)
            {
                AddWarning(messageId, message, messageParameter);
            }

            public void AddWarning(string messageId, string message, params object[] messageParameter)
            {
                Add(WarningList, new ResultEntry(messageId, FormatMessage(message, messageParameter)));
            }

            /// <summary>
            /// Reports no severe error for any object, whatever was recorded.
            /// </summary>
            public bool HasSevereError(ICoreObject coreObject)
            {
                return false;
            }

            /// <summary>
            /// With no parameters the text is returned as is, so braces in it are not parsed; with
            /// parameters, string.Format applies and throws FormatException on a malformed
            /// placeholder.
            /// </summary>
            private static string FormatMessage(string formatText, params object[] parameters)
            {
                if (parameters.Length == 0)
                {
                    return formatText;
                }

                return string.Format(formatText, parameters);
            }

            #region class ResultEntry

            /// <summary>
            /// Carries only a check id and a formatted message; its EntryType is fixed to Error, so
            /// routing one through Add(IResultEntry) places it in the error list.
            /// </summary>
            private class ResultEntry : IResultEntry
            {
                public ResultEntry(string checkId, string message)
                {
                    this.CheckId = checkId;
                    this.Message = message;
                }

                #region IResultEntry Members

                public ResultEntryType EntryType
                {
                    get { return ResultEntryType.Error; }
                }

                public ICoreObject CoreObject { get; }

                public string CheckId { get; }

                public string MessageId { get; }

                public string Message { get; }

                #endregion
            }

            #endregion

            // IResult Members
            public void AddError(IResultEntry entry)
            {
                // Appends directly through the lazy property, without the null-entry filter that
                // Add(list, entry) applies.
                this.ErrorList.Add(entry);
                return;
            }

            /// <summary>
            /// Routes by the entry's own type; an unknown type is discarded, and the entry must not
            /// be null because its EntryType is read first.
            /// </summary>
            public void Add(IResultEntry entry)
            {
                switch (entry.EntryType)
                {
                    case ResultEntryType.CriticalWarning:
                        this.CriticalWarningList.Add(entry);
                        break;
                    case ResultEntryType.Error:
                        this.ErrorList.Add(entry);
                        break;
                    case ResultEntryType.Info:
                        this.InfoList.Add(entry);
                        break;
                    case ResultEntryType.Warning:
                        this.WarningList.Add(entry);
                        break;
                    default:
                        break;
                }
            }
        }

        public bool CheckConnection(IDeclaration declaration, out string message)
        {
            // Stays null on every path that returns true.
            message = null;

            // The declaration must be an IDeclarationStorage, otherwise the cast throws
            // InvalidCastException; unsupported block types pass without any check.
            if (!StructureProviderUtilities.IsSupportedBlockType(((IDeclarationStorage) declaration).CoreObject))
            {
                return true;
            }
            
            // The using block disposes the linked-object collection on every exit, including the
            // early return false inside it.
            using( ICoreObjectCollection children = ((IDeclarationStorage) declaration).CoreObject
                     .GetLinkedObjects("Siemens.Automation.ObjectFrame.CoreObject.InverseProvider", 
                                       GetLinkedObjectsFlags.FilterByClassId)) 
            {
                // With no linked children the check service is never loaded and the method returns
                // true.
                if (children.Count > 0)
                {
                    // The registration service is reached through a component loaded by the
                    // declaration's working context manager, so each call with children performs
                    // this load.
                    ICheckRegistration checkRegistration =
                        ServiceProviderHelper.AccessService<ICheckRegistration>
                            (((IDeclarationStorage) declaration).WorkingContext.DlcManager.Load(
                                "Siemens.Automation.DomainServices.StructureProviderSupport.TransactionCheck"));
                    // One result is shared across all checks and all children, so errors from
                    // different children accumulate into a single message.
                    ConnectionChecker.CheckResult checkResult = new ConnectionChecker.CheckResult();
                    foreach (ICheck check in checkRegistration.GetChecks())
                    {
                        foreach (ICoreObject childObject in children)
                        {
                            // Checks that are not ICoreObjectCheck are skipped for every child.
                            ICoreObjectCheck coreObjectCheck = check as ICoreObjectCheck;
                            if (coreObjectCheck != null)
                            {
                                coreObjectCheck.Check(childObject, checkResult);
                            }
                        }
                    }

                    // Only errors decide the outcome; warnings, critical warnings and infos are
                    // collected but have no effect.
                    if (checkResult.ExistErrors)
                    {
                        StringBuilder errorBuilder = new StringBuilder();
                        // Each error becomes "CheckId : Message" followed by a separator; two
                        // errors give two such segments in the order they were added.
                        foreach (IResultEntry resultEntry in checkResult.Errors)
                        {
                            errorBuilder.Append(resultEntry.CheckId);
                            errorBuilder.Append(" : ");
                            errorBuilder.Append(resultEntry.Message);
                            errorBuilder.Append("\\n");
                        }

                        message = errorBuilder.ToString();
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
