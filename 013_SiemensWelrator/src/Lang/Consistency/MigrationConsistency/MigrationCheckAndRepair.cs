/*
 * Checks and repairs the cross references of an object during migration. ICheckOnMigrate.CanDo
 * rejects offline objects and accepts all others. Do hands the core object and the service logger
 * to CheckAndRepairXRefs, which asks XRefCheckObjectFactory for check objects and runs each one
 * through a single XRefCheckAndRepairLogic. The explicit IConsistencyProvider properties return
 * the identifier and short id that the constructor sets.
 */
using System.Linq;
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Consistency.XRef;
using Siemens.Welrator.PlcLanguages.XRef;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.MigrationConsistency
{
    /// <summary>
    /// Implementation of the TIACheckAndRepair DLC interface.
    /// This class is used during the common service inititalization to
    /// register the provider.
    /// </summary>
    internal class MigrationCheckAndRepair : BaseConsistencyProviderDlc, ICheckOnMigrate, IConsistencyProvider
    {
        /// <summary>
        /// The explicit IConsistencyProvider properties return these two values through the base
        /// class.
        /// </summary>
        public MigrationCheckAndRepair()
        {
            ComponentIdentifier = "Migration Check";
            ComponentShortId = "CM";
        }

        /// <summary>
        /// Create a new blank instance of the DLC.
        /// This method can be used for cloning an instance of the DLC
        /// </summary>
        /// <param name="workingContext">The working context to attach.</param>
        /// <returns>The newly created cloned DLC instance.</returns>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {

            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            MigrationCheckAndRepair result = new MigrationCheckAndRepair();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("Attach method failed");
            }
            return result;
        }


        /// <summary>
        /// Passes on CheckAndRepairXRefs' combined result. An object that yields no check objects
        /// counts as success.
        /// </summary>
        bool ICheckOnMigrate.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            var result = CheckAndRepairXRefs(splObject.CoreObj, service.Logger);

            return result;
        }

        bool ICheckOnMigrate.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }

        /// <summary>
        /// Only the category is tested, so any online object reaches Do.
        /// </summary>
        bool ICheckOnMigrate.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            if (splObject.TypeCategory == Category.Offline)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Redirects to the base property so both access paths return the same value.
        /// </summary>
        string IConsistencyProvider.ComponentIdentifier
        {
            get { return base.ComponentIdentifier; }
        }

        string IConsistencyProvider.ComponentShortId
        {
            get { return base.ComponentShortId; }
        }

        /// <summary>
        /// Results are combined with &amp;=, which does not short-circuit, so every check object is
        /// processed and the method returns false if any of them fails. For example, results true,
        /// false, true give false after all three have run.
        /// </summary>
        public bool CheckAndRepairXRefs(ICoreObject objectToCheck, ICheckConsistencyLogger logger)
        {
            var result = true;

            // The context comes from this DLC, whereas XRefCheckConsistencyDlc takes it from the
            // checked object.
            var workingContext = ((IDlc)this).WorkingContext;

            var xRefCheckObjects = XRefCheckObjectFactory.CreateXRefCheckObjects(objectToCheck, workingContext);

            // A null or empty factory result means there is nothing to check. True is returned
            // without creating the logic or writing any message.
            if (xRefCheckObjects == null || !xRefCheckObjects.Any())
            {
                return true;
            }

            // Messages go through an XRefCheckAndRepairLogger built with provider 34 and short id
            // XR, which forwards them to the service logger. Migration findings therefore carry
            // the cross-reference short id rather than CM.
            var checkAndRepairLogic = new XRefCheckAndRepairLogic(
                new XRefCheckAndRepairLogger(
                    ConsistencyMessages.GetProvider(34, "XR"),
                    logger),
                workingContext);

            foreach (var xRefCheckObject in xRefCheckObjects)
            {
                result &= checkAndRepairLogic.ExecuteCheckAndRepair(xRefCheckObject);
            }

            return result;
        }
    }
}
