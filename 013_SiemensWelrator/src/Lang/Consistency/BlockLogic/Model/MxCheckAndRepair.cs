/*
 * Runs a fixed list of model checks on an object for three callers: the interactive consistency
 * check, the check on transaction and a repair pass. Attach builds the check list and an empty
 * repair list, so it must run before any CanDo or Do. Every entry point filters the list through
 * each check's CanDo and runs only the checks that apply. All applicable checks always run, and
 * their results are ANDed into one flag. Each run creates a fresh logger, built from product id 34
 * and short id "MX", and shares it among the checks of that run.
 */
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using System.Collections;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Automation.DomainModel;
    using Siemens.Welrator.Lang.Consistency.Consistency.BlockLogic.Model.Checks;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.PlcLanguages.PLInternal;

    /// <summary>
    /// Class for executing the model checks
    /// </summary>
    public class MxCheckAndRepair : BaseConsistencyProviderDlc, ICheckObject, ICheckOnTransaction, IPeRepairObject
    {
        /// <summary>
        /// Module Identification.
        /// </summary>
        private const string s_ComponentIdentifier = "Model Checks";

        /// <summary>
        /// Short ID for this component.
        /// </summary>
        private const string s_ComponentShortId = "MX";

        /// <summary>
        /// Product ID for this component.
        /// </summary>
        private const int s_ProductId = 34;

        /// <summary>
        /// List of checks
        /// </summary>
        private List<CheckAndRepairBase> m_ListOfModelChecks;
        /// <summary>
        /// Repair checks for IPeRepairObject. Attach creates this list empty, so
        /// IPeRepairObject.CanDo returns false for every object and DoModelPeRepair returns true
        /// without running anything.
        /// </summary>
        private List<CheckAndRepairBase> m_ListOfModelPeRepairs;

        /// <summary>
        /// Initializes a new instance of the <see cref="MxCheckAndRepair"/> class
        /// </summary>
        public MxCheckAndRepair()
        {
            // These identifiers are properties inherited from the base provider.
            this.ComponentIdentifier = MxCheckAndRepair.s_ComponentIdentifier;
            this.ComponentShortId = s_ComponentShortId;
        }

        /// <summary>
        /// Both lists are built here rather than in the constructor because two checks need
        /// services from the working context passed in. Calling CanDo or Do before Attach would
        /// find the lists still null.
        /// </summary>
        protected override bool Attach(IWorkingContext workingContext)
        {
            var systemfolderService = workingContext.GetCommonService<IIECPLSystemfolderService>();
            var plLibraryService = workingContext.GetCommonService<IPLCLibraryServiceInternal>();
            // List order is the order in which applicable checks run in Do and DoLowLevel. All of
            // them share one logger, so their messages appear in this order.
            this.m_ListOfModelChecks = new List<CheckAndRepairBase>()
            {
                new CheckRepairCommentCategoryForInstructions(),
                new CheckRepairCommentCategoryForProgramObject(),
                new CheckRepairCommentCategoryForTagObjects(),
                new CheckSclBlocksWithoutSource(),
                new CheckInstructionProxy(),
                new CheckReleaseManagementInfo(),
                new CheckSplObject(),
                new CheckRepairAmbigiousCommentCategory(),
                new CheckMixedLanguagesInSTLBlocks(),
                new CheckMakeLevelOnIDBs(),
                new CheckMakeConsistencyInfo(),
                new CheckRepairProgramInformationObject(),
                new CheckRepairStructuredTagsForMissingLibraryInformation(),
                new CheckRepairClassicCodeBlockInterfaceModifiedTimestamp(),
                new CheckInvalidParentSystemFolder(systemfolderService),
                new CheckRepairMissingLibElements(plLibraryService),
                new CheckInstanceOfLibrary(),
                new CheckLibraryInProjectLib()
            };
            this.m_ListOfModelPeRepairs = new List<CheckAndRepairBase>() {
            };
            // The outcome of the base attach decides the result, after both lists are already set.
            return base.Attach(workingContext);
        }

        /// <summary>
        /// The clone is a new instance attached to the given context, so it builds its own check
        /// objects with that context's services instead of sharing this instance's lists.
        /// </summary>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            MxCheckAndRepair clonedDlc = new MxCheckAndRepair();
            // A failed attach throws instead of returning a clone whose check lists may be unset.
            if (!((IDlc)clonedDlc).Attach(workingContext))
            {
                throw new DlcManagerException("Attach method failed");
            }

            return clonedDlc;
        }
        /// <summary>
        /// Executes the check.
        /// </summary>
        /// <param name="splObject">Selection.</param>
        /// <param name="repair">Repair object.</param>
        /// <param name="service">Interface for check consistency service.</param>
        /// <returns>Check whether to do the repair or not.</returns>
        bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            // Passes the caller's repair flag through, so this entry point can either only report
            // or also repair.
            return this.Do(splObject, repair, service);
        }

        /// <summary>
        /// Test if check applies
        /// </summary>
        /// <param name="splObject">Selection.</param>
        /// <param name="checkConsistencyService">Interface of namespace Check consistency service.</param>
        /// <returns>Determine whether check applies.</returns>
        bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            // Any stops at the first check whose CanDo returns true. The object is accepted if at
            // least one check applies, and Do later re-tests every check.
            return this.m_ListOfModelChecks.Any(modelCheck => modelCheck.CanDo(splObject));
        }

        /// <summary>
        /// This low-level pass does nothing and reports success. By contrast, the transaction entry
        /// point runs each check's own DoLowLevel.
        /// </summary>
        bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return true;
        }

        int ICheckOnTransaction.ProductId
        {
            get { return MxCheckAndRepair.s_ProductId; }
        }

        /// <summary>
        /// Lazy iterator that yields the ten type ids, in this order, each time it is enumerated.
        /// </summary>
        IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
        {
            get
            {
                yield return ProgramInformationSourceData.TypeId;
                yield return FunctionBlockTemplateData.TypeId;
                yield return WelratorConstantTagData.TypeId;
                yield return IECPLInstructionData.TypeId;
                yield return SystemDatatypeData.TypeId;
                yield return CodeBlockData.TypeId;
                yield return DataBlockData.TypeId;
                yield return UserTypeData.TypeId;
                yield return EAMTZTagData.TypeId;
                yield return ControllerTargetData.TypeId;
            }
        }

        bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            // Transaction checks always run with repair set to false, so they can report problems
            // but never change the model.
            return this.Do(splObject, false, service);
        }

        bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return this.m_ListOfModelChecks.Any(modelCheck => modelCheck.CanDo(splObject));
        }

        bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return this.DoLowLevel(splObject, service);
        }

        #region IPeRepairObject Member

        bool IPeRepairObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            // Objects of the WELRATOR category are excluded from these repairs before any repair is
            // asked.
            if (splObject.TypeCategory == global::Siemens.Welrator.PlcLanguages.Consistency.Category.WELRATOR)
            {
                return false;
            }

            return this.m_ListOfModelPeRepairs.Any(modelCheck => modelCheck.CanDo(splObject));
        }

        bool IPeRepairObject.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }

        bool IPeRepairObject.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            // Runs the repair list, which is empty after Attach.
            return this.DoModelPeRepair(splObject, service);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The consistency repair executing Method
        /// </summary>
        /// <param name="splObject">Selected Object.</param>
        /// <param name="service">Consistency Check Service Interface.</param>
        /// <returns>State of the Check.</returns>
        private bool DoModelPeRepair(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject == null)
            {
                throw new System.ArgumentNullException("splObject");
            }

            if (service == null)
            {
                throw new System.ArgumentNullException("service");
            }

            // The message provider is keyed by product id and short id, and messages pass on to
            // the service's logger. One logger is created per call.
            MxCheckAndRepairLogger logger = new MxCheckAndRepairLogger(ConsistencyMessages.GetProvider(MxCheckAndRepair.s_ProductId, MxCheckAndRepair.s_ComponentShortId), service.Logger);

            // Starts as true, so an object that no check applies to counts as succeeded.
            bool hasAllObjectsCheckedSucceeded = true;
            foreach (var modelCheck in this.m_ListOfModelPeRepairs)
            {
                if (modelCheck.CanDo(splObject))
                {
                    // Check data model
                    hasAllObjectsCheckedSucceeded &= modelCheck.Do(splObject.CoreObj, true, logger, service);
                }
            }

            return hasAllObjectsCheckedSucceeded;
        }

        /// <summary>
        /// The consistency check executing Method
        /// </summary>
        /// <param name="splObject">Selected Object.</param>
        /// <param name="repair">Indicates if it has to be repaired or not.</param>
        /// <param name="service">Consistency Check Service Interface.</param>
        /// <returns>State of the Check.</returns>
        private bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            // Both arguments are checked before any check runs. A null argument throws at once
            // instead of failing inside a check.
            if (splObject == null)
            {
                throw new System.ArgumentNullException("splObject");
            }

            if (service == null)
            {
                throw new System.ArgumentNullException("service");
            }

            MxCheckAndRepairLogger logger = new MxCheckAndRepairLogger(ConsistencyMessages.GetProvider(MxCheckAndRepair.s_ProductId, MxCheckAndRepair.s_ComponentShortId), service.Logger);

            // With &= the right side is always evaluated, so a failing check does not stop later
            // checks. For example, results true, false, true give true & false & true = false, and
            // all three checks still run.
            bool hasAllObjectsCheckedSucceeded = true;
            foreach (var modelCheck in this.m_ListOfModelChecks)
            {
                if (modelCheck.CanDo(splObject))
                {
                    // Check data model
                    hasAllObjectsCheckedSucceeded &= modelCheck.Do(splObject.CoreObj, repair, logger, service);
                }
            }

            return hasAllObjectsCheckedSucceeded;
        }

        /// <summary>
        /// Same filtering and AND-combining as Do, but each check's DoLowLevel runs with no repair
        /// flag and no service. Checks that do not override it contribute true.
        /// </summary>
        private bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject == null)
            {
                throw new System.ArgumentNullException("splObject");
            }

            if (service == null)
            {
                throw new System.ArgumentNullException("service");
            }

            MxCheckAndRepairLogger logger = new MxCheckAndRepairLogger(ConsistencyMessages.GetProvider(MxCheckAndRepair.s_ProductId, MxCheckAndRepair.s_ComponentShortId), service.Logger);

            bool hasAllObjectsCheckedSucceeded = true;
            foreach (var modelCheck in this.m_ListOfModelChecks)
            {
                if (modelCheck.CanDo(splObject))
                {
                    // Check data model
                    hasAllObjectsCheckedSucceeded &= modelCheck.DoLowLevel(splObject.CoreObj, logger);
                }
            }

            return hasAllObjectsCheckedSucceeded;
        }

        #endregion
    }
}
