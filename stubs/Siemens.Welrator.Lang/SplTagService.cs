// Stand-in (part 014 sync): the PLC tag service of the language packages: the tag tables of a PLC by name, and its default tag
// table (the one that cannot be deleted).
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Welrator.PlcLanguages.SplTagService
{
    public partial interface ISplTagService
    {
        ICoreObject GetDefaultTagTable(ICoreObject target);
        bool IsDefaultTagTable(ICoreObject tagTable);
        void SetDefaultTagTable(ICoreObject tagTable);
        ICoreObject FindTagTable(string name, ICoreObject target);
    }

    public sealed partial class StandInSplTagService : AbstractDlc, ISplTagService
    {
        public ICoreObject GetDefaultTagTable(ICoreObject target) { return TagTables(target).FirstOrDefault(IsDefaultTagTable); }

        public bool IsDefaultTagTable(ICoreObject tagTable) { return tagTable.GetCoreAttributes().IsUndeletable; }

        /// <summary>The tag table becomes the default of its PLC (the former default can be deleted again).</summary>
        public void SetDefaultTagTable(ICoreObject tagTable)
        {
            ICoreObject former = GetDefaultTagTable(tagTable.GetTarget());
            if (former != null)
                former.GetCoreAttributes().IsUndeletable = false;
            tagTable.GetCoreAttributes().IsUndeletable = true;
        }

        public ICoreObject FindTagTable(string name, ICoreObject target)
        {
            return TagTables(target).FirstOrDefault(table => string.Equals(table.GetName(), name, StringComparison.OrdinalIgnoreCase));
        }

        public dynamic GetTagTables(params object[] args) { return TagTables((ICoreObject)args[0]).ToList(); }

        public dynamic GetAllTagTables(params object[] args) { return TagTables((ICoreObject)args[0]).ToList(); }

        private static IEnumerable<ICoreObject> TagTables(ICoreObject container)
        {
            foreach (ICoreObject child in (IEnumerable<ICoreObject>)container.GetChildren())
            {
                if (child.IsTypeOf(typeof(EAMTZTagTableData)))
                    yield return child;
                foreach (ICoreObject table in TagTables(child))
                    yield return table;
            }
        }
    }
}
