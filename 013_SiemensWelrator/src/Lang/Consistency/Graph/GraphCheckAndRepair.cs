/*
 * Runs the graph-block consistency check when a user explicitly asks for check and repair. CanDo
 * accepts online objects that IsGraphBlock recognises. Do passes the core object to the adapter
 * from GetGraphSplConsistencyAdapter together with the caller's repair flag. CloneDlc produces
 * attached copies.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Graph
{
    /// <summary>
    /// DLC of GRAPH check and repair requested by explicit UI command.
    /// </summary>
    internal class GraphCheckAndRepair : GraphConsistencyBase, ICheckObject
    {
        public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject.TypeCategory == Category.Offline)
            {
                return false;
            }
            return IsGraphBlock(splObject.CoreObj);
        }

        /// <summary>
        /// Returns false only when there is no core object. Otherwise it returns true whatever
        /// CheckBlock finds, because its result is discarded and findings go to service.Logger.
        /// </summary>
        public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            if (splObject.CoreObj == null)
            {
                return false;
            }

            GetGraphSplConsistencyAdapter()
                .CheckBlock(splObject.CoreObj, service.Logger, repair, false);

            return true;
        }

        /// <summary>
        /// No low-level work is needed, so true lets the caller continue.
        /// </summary>
        public bool DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return true;
        }

        /// <summary>
        /// Each clone is a fresh instance bound to the given context. If Attach fails,
        /// DlcManagerException is thrown instead of returning an unattached instance.
        /// </summary>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException(nameof(workingContext));
            }

            GraphCheckAndRepair result = new GraphCheckAndRepair();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("GraphCheckAndRepair.Attach method failed.");
            }
            return result;
        }
    }
}
