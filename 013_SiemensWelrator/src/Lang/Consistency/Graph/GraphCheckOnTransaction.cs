/*
 * Registers a graph-block check that runs on transactions. It reports product id 34 and code
 * blocks as its only supported type, filters with IsGraphBlock, and runs CheckBlock without
 * repair. Unlike the compile and explicit variants, it sets the last CheckBlock flag to true.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Graph
{
    /// <summary>
    /// The DLC of transaction logic for performing GRAPH consistency check.
    /// </summary>
    internal class GraphCheckOnTransaction : GraphConsistencyBase, ICheckOnTransaction
    {
        int ICheckOnTransaction.ProductId
        {
            get { return 34; }
        }

        /// <summary>
        /// Yields exactly one type id, so the transaction framework offers only code-block objects
        /// to this DLC.
        /// </summary>
        IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
        {
            get { yield return CodeBlockData.TypeId; }
        }

        /// <summary>
        /// There is no Offline category test here, unlike the compile and explicit variants; only
        /// the block test applies.
        /// </summary>
        bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return IsGraphBlock(splObject.CoreObj);
        }

        /// <summary>
        /// Repair is always false here, so a transaction only reports findings.
        /// </summary>
        public bool Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject == null || splObject.CoreObj == null)
            {
                return false;
            }

            GetGraphSplConsistencyAdapter()
                .CheckBlock(splObject.CoreObj, service.Logger, false, true);

            return true;
        }

        public bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }

        /// <summary>
        /// Attach failure throws, so a caller never receives a detached clone.
        /// </summary>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException(nameof(workingContext));
            }

            GraphCheckOnTransaction result = new GraphCheckOnTransaction();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("GraphCheckOnCompile.Attach method failed.");
            }
            return result;
        }
    }
}
