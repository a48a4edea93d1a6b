/*
 * Runs the graph-block consistency check as a report-only pass at compile time. CanDo accepts
 * online objects that IsGraphBlock recognises, and Do calls CheckBlock with both trailing flags
 * false, so nothing is repaired.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Graph
{
    /// <summary>
    /// DLC of GRAPH consistency check on compile.
    /// </summary>
    internal class GraphCheckOnCompile : GraphConsistencyBase, ICheckOnCompile
    {
        /// <summary>
        /// A null object or null core object gives false. Otherwise the result is true, and
        /// CheckBlock's outcome reaches the caller only through service.Logger.
        /// </summary>
        public bool Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject == null || splObject.CoreObj == null)
            {
                return false;
            }

            GetGraphSplConsistencyAdapter()
                .CheckBlock(splObject.CoreObj, service.Logger, false, false);

            return true;
        }

        public bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }

        /// <summary>
        /// Offline objects are refused before the more costly block inspection in IsGraphBlock
        /// runs.
        /// </summary>
        public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject.TypeCategory == Category.Offline)
            {
                return false;
            }
            return IsGraphBlock(splObject.CoreObj);
        }

        /// <summary>
        /// Uses the same attach-or-throw cloning as the other consistency DLCs.
        /// </summary>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException(nameof(workingContext));
            }

            GraphCheckOnCompile result = new GraphCheckOnCompile();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("GraphCheckOnCompile.Attach method failed.");
            }
            return result;
        }
    }
}
