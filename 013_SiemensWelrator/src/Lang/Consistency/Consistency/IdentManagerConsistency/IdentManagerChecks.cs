// The ident manager checks of the block's internal references (back references between idents and their source idents) and of the interface accesses in library types.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Common.BlockInterface;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.PlcLanguages.EnvironmentKind;
using Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library;

namespace Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency
{
    /// <summary>A check of the idents an ident manager holds, logging what it finds.</summary>
    internal abstract class IdentManagerCheck
    {
        protected readonly IIdentManager m_IdentManager;
        protected readonly IMCheckAndRepairLogger m_ConsistencyLogger;

        protected IdentManagerCheck(IIdentManager identManager, IMCheckAndRepairLogger consistencyLogger)
        {
            m_IdentManager = identManager;
            m_ConsistencyLogger = consistencyLogger;
        }
    }

    /// <summary>Each ident that refers to a source ident must be among the back references of that source ident; the repair adds
    /// the missing back references.</summary>
    internal partial class CheckRepairMissingBackRefsToSourceIdent : IdentManagerCheck
    {
        public CheckRepairMissingBackRefsToSourceIdent(IIdentManager identManager, IMCheckAndRepairLogger consistencyLogger) : base(identManager, consistencyLogger) { }

        public bool Check() { return Run(false); }

        public bool Repair() { return Run(true); }

        private bool Run(bool repair)
        {
            bool success = true;
            foreach (IIdent ident in m_IdentManager.GetIdentsByType(typeof(IIdent), true, IdentSearchMode.All).Cast<IIdent>())
            {
                if (ident.SourceIdent == null || ident.SourceIdent.BackReferences.Contains(ident))
                {
                    continue;
                }
                if (repair)
                {
                    ident.SourceIdent.BackReferences.Add(ident);
                    m_ConsistencyLogger.LogRepairSuccess_MissingBackReference(ident.RefId, ident.SourceIdent.RefId);
                }
                else
                {
                    m_ConsistencyLogger.LogCheckError_MissingBackReference(ident.RefId, ident.SourceIdent.RefId);
                    success = false;
                }
            }
            return success;
        }
    }

    /// <summary>A back reference is obsolete when the ident it names is no longer held by the ident manager or no longer refers to
    /// the ident that keeps it; the repair removes the obsolete back references.</summary>
    internal partial class CheckRepairObsoleteBackReferences : IdentManagerCheck
    {
        public CheckRepairObsoleteBackReferences(IIdentManager identManager, IMCheckAndRepairLogger consistencyLogger) : base(identManager, consistencyLogger) { }

        public bool Check() { return Run(false); }

        public bool Repair() { return Run(true); }

        private bool Run(bool repair)
        {
            bool success = true;
            var idents = new HashSet<IIdent>(m_IdentManager.GetIdentsByType(typeof(IIdent), true, IdentSearchMode.All).Cast<IIdent>());
            foreach (IIdent source in idents)
            {
                foreach (IIdent obsolete in source.BackReferences.Where(b => !idents.Contains(b) || b.SourceIdent != source).ToList())
                {
                    if (repair)
                    {
                        source.BackReferences.Remove(obsolete);
                        m_ConsistencyLogger.LogRepairSuccess_ObsoleteBackReference(source.RefId, obsolete.RefId);
                    }
                    else
                    {
                        m_ConsistencyLogger.LogCheckError_ObsoleteBackReference(source.RefId, obsolete.RefId);
                        success = false;
                    }
                }
            }
            return success;
        }
    }

    /// <summary>In a library type (a type's version in the project library) each interface access must reach a member of the
    /// block's interface; an access that does not cannot be repaired here, the type has to be edited.</summary>
    internal partial class CheckRepairInterfaceAccessesOfTypeLibrary : IdentManagerCheck
    {
        public CheckRepairInterfaceAccessesOfTypeLibrary(IIdentManager identManager, IMCheckAndRepairLogger consistencyLogger) : base(identManager, consistencyLogger) { }

        public bool Do(bool repair)
        {
            ICoreObject block = m_IdentManager.ExternalContext.ContextObject;
            if (block == null || !SPLCoreObjectEnvironment.GetCoreObjectEnvironmentType(block).HasFlag(SPLCoreObjectEnvironmentType.ProjectLib))
            {
                return true;
            }
            bool success = true;
            foreach (IInterfaceAccess access in m_IdentManager.GetIdentsByType(typeof(IInterfaceAccess), true, IdentSearchMode.All).Cast<IInterfaceAccess>())
            {
                if (access.GetMember() == null)
                {
                    m_ConsistencyLogger.LogCheckError_LibraryTypeInterfaceAccessWithoutMember(access.RefId, access.Display());
                    success = false;
                }
            }
            return success;
        }
    }
}
