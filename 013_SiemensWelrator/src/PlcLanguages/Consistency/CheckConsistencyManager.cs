/*
 * Runs consistency checks supplied by an ICheckLocator against core objects in two phases. First,
 * the low-level method runs for every check whose CanDo accepts the object. Then the high-level
 * method runs over those same checks, but only if every low-level result was true. The public
 * entry points differ only in which check interface they load, the mode they hand to the locator
 * and how the repair flag reaches the check methods through the lambdas of a CheckRepairContext.
 * Each check logs through its own CheckConsistencyService hung under the parent's root info
 * object, and exceptions from a check become logged errors and a false result unless rethrowing is
 * requested. Persistence checks and multi-object transaction checks follow the same pattern
 * through separate helpers, and a repair on a user library type version appends extra warnings and
 * errors.
 */
namespace Siemens.Welrator.PlcLanguages.Consistency
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Extensions;
    using Siemens.Automation.CommonServices.ReleaseManagement;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Lang.Consistency;
    using Siemens.Welrator.Lang.Consistency.Consistency;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.Lang.Model.Libraries;
    using Siemens.Welrator.PlcLanguages.Utilities.Collections;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    internal class CheckConsistencyManager
    {
        /// <summary>
        /// Supplies check instances per interface type; only the instance members use it, while the
        /// static transaction entry points take the check to run directly.
        /// </summary>
        private readonly ICheckLocator m_CheckLocator;

        public CheckConsistencyManager(ICheckLocator checkLocator)
        {
            this.m_CheckLocator = checkLocator;
        }

        /// <summary>
        /// The repair flag only sets RepairMode here, because the IPeRepairObject calls take no
        /// flag; checks are always loaded through the settings-aware locator method under
        /// PECheckConsistency.
        /// </summary>
        public CheckAndRepairResult PeRepairObject(ICoreObject selectedObject, bool repair, ICheckConsistencyService service)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<IPeRepairObject>
                {
                    CheckConsistencyMode = CheckConsistencyModes.PECheckConsistency,
                    CanDo = (canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService),
                    DoLowLevelCheck = (doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, consistencyService),
                    DoHighLevelCheck = (doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, consistencyService),
                    RepairMode = repair,
                },
                selectedObject,
                service,
                useChecksFromSettingsService: true);
        }

        /// <summary>
        /// The repair flag is captured by the lambdas and passed into both DoLowLevel and Do, and
        /// also sets RepairMode. considerSettingsService chooses between LoadChecksWithoutExcludes
        /// and LoadChecks and is forwarded to the user library type postfix.
        /// </summary>
        public CheckAndRepairResult CheckObject(ICoreObject selectedObject, bool repair, CheckConsistencyService parentService, bool considerSettingsService)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<ICheckObject>
                {
                    CheckConsistencyMode = CheckConsistencyModes.IECPLCheckConsistency,
                    CanDo = (canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService),
                    DoLowLevelCheck = (doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, repair, consistencyService),
                    DoHighLevelCheck = (doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, repair, consistencyService),
                    RepairMode = repair,
                },
                selectedObject,
                parentService,
                considerSettingsService);
        }

        /// <summary>
        /// Returns only the aggregated Result flag. With RepairMode false,
        /// ExceptionOccuredDuringRepair stays unset and the user library type postfix never runs.
        /// </summary>
        public bool CheckOnCompile(ICoreObject selectedObject, ICheckConsistencyService parentService)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<ICheckOnCompile>
                {
                    CheckConsistencyMode = CheckConsistencyModes.CheckOnCompile,
                    CanDo = ((canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService)),
                    DoLowLevelCheck = ((doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, consistencyService)),
                    DoHighLevelCheck = ((doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, consistencyService)),
                    RepairMode = false
                },
                selectedObject,
                parentService,
                useChecksFromSettingsService: true).Result;
        }

        /// <summary>
        /// Same shape as CheckOnCompile, loading ICheckOnFlush checks under the CheckOnFlush mode.
        /// </summary>
        public bool CheckOnFlush(ICoreObject selectedObject, ICheckConsistencyService parentService)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<ICheckOnFlush>
                {
                    CheckConsistencyMode = CheckConsistencyModes.CheckOnFlush,
                    CanDo = (canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService),
                    DoLowLevelCheck = (doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, consistencyService),
                    DoHighLevelCheck = (doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, consistencyService),
                    RepairMode = false,
                },
                selectedObject,
                parentService,
                useChecksFromSettingsService: true).Result;
        }

        /// <summary>
        /// Same shape as CheckOnCompile, loading ICheckOnMigrate checks under the CheckOnMigrate
        /// mode.
        /// </summary>
        public bool CheckOnMigrate(ICoreObject selectedObject, ICheckConsistencyService parentService)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<ICheckOnMigrate>
                {
                    CheckConsistencyMode = CheckConsistencyModes.CheckOnMigrate,
                    CanDo = (canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService),
                    DoLowLevelCheck = (doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, consistencyService),
                    DoHighLevelCheck = (doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, consistencyService),
                    RepairMode = false,
                },
                selectedObject,
                parentService,
                useChecksFromSettingsService: true).Result;
        }

        /// <summary>
        /// Same shape as CheckOnCompile, loading ICheckOnUpgrade checks under the CheckOnUpgrade
        /// mode.
        /// </summary>
        public bool CheckOnUpgrade(ICoreObject selectedObject, ICheckConsistencyService parentService)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<ICheckOnUpgrade>
                {
                    CheckConsistencyMode = CheckConsistencyModes.CheckOnUpgrade,
                    CanDo = (canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService),
                    DoLowLevelCheck = (doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, consistencyService),
                    DoHighLevelCheck = (doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, consistencyService),
                    RepairMode = false,
                },
                selectedObject,
                parentService,
                useChecksFromSettingsService: true).Result;
        }

        /// <summary>
        /// Uses IECPLCheckConsistency rather than a make-specific mode, so the settings-aware
        /// locator filters these checks under the same mode as CheckObject.
        /// </summary>
        public bool CheckOnMake(ICoreObject selectedObject, ICheckConsistencyService parentService)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<ICheckOnMake>
                {
                    CheckConsistencyMode = CheckConsistencyModes.IECPLCheckConsistency,
                    CanDo = (canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService),
                    DoLowLevelCheck = (doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, consistencyService),
                    DoHighLevelCheck = (doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, consistencyService),
                    RepairMode = false,
                },
                selectedObject,
                parentService,
                useChecksFromSettingsService: true).Result;
        }

        /// <summary>
        /// RepairMode is true, so repair exceptions are flagged and the postfix can run. The
        /// locator's plain LoadChecks is used, so every ICheckAndRepairOnUpload check is loaded
        /// with no settings-based exclusion.
        /// </summary>
        public bool CheckAndRepairOnUpload(ICoreObject selectedObject, ICheckConsistencyService parentService)
        {
            return this.DoCheckRepair(
                new CheckRepairContext<ICheckAndRepairOnUpload>
                {
                    CheckConsistencyMode = CheckConsistencyModes.IECPLCheckConsistency,
                    CanDo = (canCheck, splObject, consistencyService) => canCheck.CanDo(splObject, consistencyService),
                    DoLowLevelCheck = (doLowLevel, splObject, consistencyService) => doLowLevel.DoLowLevel(splObject, consistencyService),
                    DoHighLevelCheck = (doHighLevel, splObject, consistencyService) => doHighLevel.Do(splObject, consistencyService),
                    RepairMode = true,
                },
                selectedObject,
                parentService,
                useChecksFromSettingsService: false).Result;
        }

        /// <summary>
        /// Runs exactly the one given check, bypassing the locator. isHighLevelCheck selects which
        /// phase really calls the check, because the wrapper for the other phase returns true. For
        /// example, with true the low-level wrapper returns true, the low phase passes, and the
        /// high phase calls Do. With rethrowInnerException, exceptions from DoLowLevel or Do
        /// surface wrapped, while CanDo exceptions are still only logged.
        /// </summary>
        public static bool CheckOnTransaction(ICoreObject selectedObject, ICheckOnTransaction checkAssembly, ICheckConsistencyService parentService, bool rethrowInnerException, bool isHighLevelCheck)
        {
            var splObjectInstance = new SplObjectInfo(selectedObject);
            var checkContext = GetCheckOnTransactionContext(rethrowInnerException, isHighLevelCheck);
            return DoCheckRepairForAssemblies(new List<ICheckOnTransaction> { checkAssembly }, splObjectInstance, checkContext, parentService, useChecksFromSettingsService: false).Result;
        }

        /// <summary>
        /// Both check lambdas route through the static wrappers below, which capture
        /// isHighLevelCheck. RethrowInnerException is set only on this context; every other context
        /// leaves it at false.
        /// </summary>
        private static CheckRepairContext<ICheckOnTransaction> GetCheckOnTransactionContext(bool rethrowInnerException, bool isHighLevelCheck)
        {
            return new CheckRepairContext<ICheckOnTransaction>
            {
                CheckConsistencyMode = CheckConsistencyModes.CheckOnTransaction,
                CanDo = (checkInterface, splObject, consistencyService) => checkInterface.CanDo(splObject, consistencyService),
                DoLowLevelCheck = (checkInterface, splObject, consistencyService) => DoLowLevelCheck(checkInterface, splObject, consistencyService, isHighLevelCheck),
                DoHighLevelCheck = (checkInterface, splObject, consistencyService) => DoHighLevelCheck(checkInterface, splObject, consistencyService, isHighLevelCheck),
                RepairMode = false,
                RethrowInnerException = rethrowInnerException
            };
        }

        /// <summary>
        /// Returning true on a high-level run lets the low phase pass without calling the check, so
        /// the high phase is reached.
        /// </summary>
        private static bool DoLowLevelCheck(ICheckOnTransaction doLowLevel, ISplObjectInfo splObject, ICheckConsistencyService consistencyService, bool isHighLevelCheck)
        {
            if (isHighLevelCheck)
            {
                return true;
            }

            return doLowLevel.DoLowLevel(splObject, consistencyService);
        }

        /// <summary>
        /// Returning true on a low-level run leaves the overall result equal to the low-level
        /// outcome alone.
        /// </summary>
        private static bool DoHighLevelCheck(ICheckOnTransaction doHighLevel, ISplObjectInfo splObject, ICheckConsistencyService consistencyService, bool isHighLevelCheck)
        {
            if (!isHighLevelCheck)
            {
                return true;
            }

            return doHighLevel.Do(splObject, consistencyService);
        }

        /// <summary>
        /// Deleted, deleting and TRef objects are dropped before wrapping. The remaining list,
        /// which may be empty, is handed to the single check, and the check's CanDo decides whether
        /// to run on it.
        /// </summary>
        public static bool MultiObjectCheckOnTransaction(IEnumerable<ICoreObject> coreObjects, IMultiObjectCheckOnTransaction checkAssembly, ICheckConsistencyService parentService, bool isHighLevelCheck)
        {
            IList<SplObjectInfo> currentObjectInstances = new List<SplObjectInfo>();

            foreach (var coreObject in coreObjects)
            {
                if (coreObject.IsDeleted || coreObject.IsDeleting || coreObject.IsTRef)
                {
                    continue;
                }

                SplObjectInfo currentObjectInstance = new SplObjectInfo(coreObject);

                currentObjectInstances.Add(currentObjectInstance);
            }

            var checkContext = GetMultiObjectCheckOnTransactionContext(currentObjectInstances, isHighLevelCheck);

            return DoMultiObjectCheckRepairForAssemblies(checkAssembly, currentObjectInstances, checkContext, parentService).Result;
        }

        /// <summary>
        /// The lambdas ignore their splObjectInfos argument and use the captured splObjectInstances
        /// list. Changing the collection passed at the call site therefore does not change what the
        /// check sees.
        /// </summary>
        private static MultiObjectCheckRepairContext<IMultiObjectCheckOnTransaction> GetMultiObjectCheckOnTransactionContext(IList<SplObjectInfo> splObjectInstances, bool isHighLevelCheck)
        {
            return new MultiObjectCheckRepairContext<IMultiObjectCheckOnTransaction>
            {
                CheckConsistencyMode = CheckConsistencyModes.MultiObjectCheckOnTransaction,
                CanDo = (checkInterface, splObjectInfos, consistencyService) => checkInterface.CanDo(splObjectInstances, consistencyService),
                DoLowLevelCheck = (checkInterface, splObjectInfos, consistencyService) => DoLowLevelCheck(checkInterface, splObjectInstances, consistencyService, isHighLevelCheck),
                DoHighLevelCheck = (checkInterface, splObjectInfos, consistencyService) => DoHighLevelCheck(checkInterface, splObjectInstances, consistencyService, isHighLevelCheck),
                RepairMode = false,
            };
        }

        /// <summary>
        /// Multi-object counterpart of the single-object low-level wrapper: it skips the call and
        /// passes when the high level was requested.
        /// </summary>
        private static bool DoLowLevelCheck(IMultiObjectCheckOnTransaction doLowLevel, IEnumerable<ISplObjectInfo> splObjects, ICheckConsistencyService consistencyService, bool isHighLevelCheck)
        {
            if (isHighLevelCheck)
            {
                return true;
            }

            return doLowLevel.DoLowLevel(splObjects, consistencyService);
        }

        /// <summary>
        /// Multi-object counterpart of the single-object high-level wrapper: it skips the call and
        /// passes when the low level was requested.
        /// </summary>
        private static bool DoHighLevelCheck(IMultiObjectCheckOnTransaction doHighLevel, IEnumerable<ISplObjectInfo> splObjects, ICheckConsistencyService consistencyService, bool isHighLevelCheck)
        {
            if (!isHighLevelCheck)
            {
                return true;
            }

            return doHighLevel.Do(splObjects, consistencyService);
        }

        /// <summary>
        /// Runs one multi-object check through both phases. CanDo receives parentService, while the
        /// two check phases receive the per-check child service. CanDo is not wrapped in a try
        /// block here, so its exceptions propagate to the caller. When CanDo declines, the freshly
        /// constructed result is returned unchanged.
        /// </summary>
        private static CheckAndRepairResult DoMultiObjectCheckRepairForAssemblies(IMultiObjectCheckOnTransaction checkAssembly, IEnumerable<ISplObjectInfo> splObjectInstances, MultiObjectCheckRepairContext<IMultiObjectCheckOnTransaction> multiObjectCheckRepairContext, ICheckConsistencyService parentService)
        {
            var result = new CheckAndRepairResult();

            ICheckConsistencyService multiObjectCheckRepairService = AddComponentInfoToOutput(checkAssembly, parentService);
            if (multiObjectCheckRepairContext.CanDo(checkAssembly, splObjectInstances, parentService))
            {
                try
                {
                    // Combines with whatever Result the CheckAndRepairResult constructor set, so a
                    // false low-level answer makes the combined result false.
                    result.Result &= multiObjectCheckRepairContext.DoLowLevelCheck(checkAssembly, splObjectInstances, multiObjectCheckRepairService);
                }
                catch (Exception exception)
                {
                    // The logged error kind follows RepairMode, so the same exception is reported
                    // as a repair failure or a check failure.
                    LogError(multiObjectCheckRepairService.Logger, exception, multiObjectCheckRepairContext.RepairMode ? CheckRepairExceptionMode.LowLevelRepair : CheckRepairExceptionMode.LowLevelCheck);
                    result.Result = false;

                    if (multiObjectCheckRepairContext.RepairMode)
                    {
                        result.ExceptionOccuredDuringRepair = true;
                    }
                }
            }
            else
            {
                return result;
            }

            // A failed or throwing low phase ends the run before the high-level method is called.
            if (result.Result == false)
            {
                return result;
            }

            try
            {
                // DoHighLevelCheck should only be performed when no low level check has failed.
                result.Result &= multiObjectCheckRepairContext.DoHighLevelCheck(checkAssembly, splObjectInstances, multiObjectCheckRepairService);
                // A check that logged nothing under its child logger's root still gets a success
                // entry, so every executed check appears in the output.
                if (multiObjectCheckRepairService.Logger.RootInfoObject.ChildMessages.Count == 0)
                {
                    multiObjectCheckRepairService.Logger.ReportSuccess(multiObjectCheckRepairService.Logger.RootInfoObject);
                }
            }
            catch (Exception exception)
            {
                // A high-level exception replaces the result with false and, in repair mode, marks
                // that a repair threw.
                LogError(multiObjectCheckRepairService.Logger, exception, multiObjectCheckRepairContext.RepairMode ? CheckRepairExceptionMode.HighLevelRepair : CheckRepairExceptionMode.HighLevelCheck);
                result.Result = false;

                if (multiObjectCheckRepairContext.RepairMode)
                {
                    result.ExceptionOccuredDuringRepair = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Passed together with 34 to ConsistencyMessages.GetProvider wherever a framework logger
        /// is built in this class.
        /// </summary>
        public static string FrameworkShortId = "CC";

        /// <summary>
        /// The context comes from the project or library root, not from contextObject itself. Only
        /// RepairMode is overridden from its factory default of false.
        /// </summary>
        public CheckAndRepairResult CheckPersistence(ICoreObject contextObject, bool repair, CheckConsistencyService parentService)
        {
            var checkContext = CheckRepairPeristenceContext.CreateFromContextObject(contextObject);
            checkContext.RepairMode = repair;

            return DoCheckRepairPersistence(checkContext, parentService);
        }

        /// <summary>
        /// Carries what the persistence checks need: the loaded core persistence service, the
        /// root's core context and the repair flag.
        /// </summary>
        public sealed class CheckRepairPeristenceContext
        {
            public CheckConsistencyModes CheckConsistencyMode { get; set; }

            public Siemens.Automation.ObjectFrame.ICorePersistence CorePersistence { get; set; }

            public ICoreContext CoreContext { get; set; }

            public Siemens.Automation.Basics.IWorkingContext WorkingContext { get; set; }

            public bool RepairMode { get; set; }

            public static CheckRepairPeristenceContext CreateFromContextObject(ICoreObject contextObject)
            {
                // Loads the core persistence service through the DlcManager of the context
                // object's working context. The cast throws if the loaded service has another
                // type.
                var corePersistence = (Siemens.Automation.ObjectFrame.ICorePersistence)contextObject.GetWorkingContext().DlcManager.Load("Siemens.Automation.ObjectFrame.CorePersistence");
                // A "Project" root is preferred, with "Library" as the fallback. If neither
                // exists, an InvalidOperationException ends the whole persistence check.
                ICoreObject root = corePersistence.RootObjects.GetObject("Project", false);

                if (root == null)
                {
                    root = corePersistence.RootObjects.GetObject("Library", false);
                    if (root == null)
                    {
                        throw new InvalidOperationException("Unexpected environment in SPL upgrade: No ProjectData or LibraryData root object is available.");
                    }
                }

                // Both the core context and the working context are taken from the root found
                // above.
                var coreContext = root.Context;

                return new CheckRepairPeristenceContext
                {
                    CheckConsistencyMode = CheckConsistencyModes.IECPLCheckConsistency,
                    RepairMode = false,
                    CorePersistence = corePersistence,
                    CoreContext = coreContext,
                    WorkingContext = root.GetWorkingContext()
                };
            }
        }

        /// <summary>
        /// Because of yield, LoadChecks is not called until enumeration begins, and it is called
        /// again on each new enumeration of the returned sequence.
        /// </summary>
        public IEnumerable<ICheckOnTransaction> GetTransactionCheckClients()
        {
            var checkAssemblies = this.m_CheckLocator.LoadChecks<ICheckOnTransaction>();
            foreach (var checkAssembly in checkAssemblies)
            {
                yield return checkAssembly;
            }
        }

        /// <summary>
        /// Lazy in the same way as GetTransactionCheckClients, for multi-object transaction checks.
        /// </summary>
        public IEnumerable<IMultiObjectCheckOnTransaction> GetMultiObjectTransactionCheckClients()
        {
            var checkAssemblies = this.m_CheckLocator.LoadChecks<IMultiObjectCheckOnTransaction>();
            foreach (var checkAssembly in checkAssemblies)
            {
                yield return checkAssembly;
            }
        }

        /// <summary>
        /// Lets each entry point choose which method of its check interface runs for CanDo and for
        /// each phase, and how the repair flag reaches it. The framework code itself only reads the
        /// lambdas, RepairMode and RethrowInnerException.
        /// </summary>
        private sealed class CheckRepairContext<TCheckInterface> where TCheckInterface : IConsistencyProvider
        {
            internal CheckConsistencyModes CheckConsistencyMode { get; set; }

            internal Func<TCheckInterface, ISplObjectInfo, ICheckConsistencyService, bool> CanDo { get; set; }

            internal Func<TCheckInterface, ISplObjectInfo, ICheckConsistencyService, bool> DoLowLevelCheck { get; set; }

            internal Func<TCheckInterface, ISplObjectInfo, ICheckConsistencyService, bool> DoHighLevelCheck { get; set; }

            internal bool RepairMode { get; set; }

            public bool RethrowInnerException { get; set; }
        }

        /// <summary>
        /// Multi-object variant of the context without RethrowInnerException, so this path always
        /// logs exceptions from the check phases instead of rethrowing them.
        /// </summary>
        private sealed class MultiObjectCheckRepairContext<TCheckInterface> where TCheckInterface : IConsistencyProvider
        {
            internal CheckConsistencyModes CheckConsistencyMode { get; set; }

            internal Func<TCheckInterface, IEnumerable<ISplObjectInfo>, ICheckConsistencyService, bool> CanDo { get; set; }

            internal Func<TCheckInterface, IEnumerable<ISplObjectInfo>, ICheckConsistencyService, bool> DoLowLevelCheck { get; set; }

            internal Func<TCheckInterface, IEnumerable<ISplObjectInfo>, ICheckConsistencyService, bool> DoHighLevelCheck { get; set; }

            internal bool RepairMode { get; set; }
        }

        /// <summary>
        /// Wraps the object once, so all checks share one SplObjectInfo. Settings-aware loading
        /// passes the context's mode to the locator, while plain loading ignores the mode.
        /// </summary>
        private CheckAndRepairResult DoCheckRepair<TCheckInterface>(CheckRepairContext<TCheckInterface> checkContext, ICoreObject selectedObject, ICheckConsistencyService parentService, bool useChecksFromSettingsService) where TCheckInterface : IConsistencyProvider
        {
            var splObjectInstance = new SplObjectInfo(selectedObject);

            var checkAssemblies = useChecksFromSettingsService
                ? this.m_CheckLocator.LoadChecksWithoutExcludes<TCheckInterface>(checkContext.CheckConsistencyMode)
                : this.m_CheckLocator.LoadChecks<TCheckInterface>();

            return DoCheckRepairForAssemblies(checkAssemblies, splObjectInstance, checkContext, parentService, useChecksFromSettingsService);
        }

        /// <summary>
        /// Implements the two-level check repair, where check and repair are done for the low and the high level by calling
        /// <code>ExecuteLowLevelCheckRepair()</code> and <code>ExecuteHighLevelCheckRepair()</code>.
        /// Furthermore, all individual checks/repairs are parameterized via the <code>CheckRepairContext</code>. For example,
        /// via a lambda expression the caller indicates which check method on the check assembly is to be invoked for the checking.
        /// </summary>
        /// <typeparam name="TCheckInterface">
        /// The type of the component which provides the checks.
        /// </typeparam>
        /// <param name="checkAssemblies">The list of all checks which are to be executed for the given <paramref name="splObject"/></param>
        /// <param name="splObject">The object which is to be checked/repaired.</param>
        /// <param name="checkContext">The context object which contains all information for the check repair execution.</param>
        /// <param name="parentService">Provides logging infrastructure communication between checks and the instance which started the check repair.</param>
        /// <param name="useChecksFromSettingsService">True if excluded checks from settings service will be ignored; False otherwise.</param>
        /// <returns>Returns the result aggregated from the individual component's check/repair results</returns>
        private static CheckAndRepairResult DoCheckRepairForAssemblies<TCheckInterface>(IEnumerable<TCheckInterface> checkAssemblies, SplObjectInfo splObject, CheckRepairContext<TCheckInterface> checkContext, ICheckConsistencyService parentService, bool useChecksFromSettingsService) where TCheckInterface : IConsistencyProvider
        {
            // Starts at true, so an empty check list, or one where no check accepts the object,
            // yields a passing result.
            var result = new CheckAndRepairResult();
            result.Result = true;

            // Holds the checks accepted by CanDo, in locator order, so the high phase runs only
            // for them and in the same order.
            List<TCheckInterface> checkAssembliesToRun = new List<TCheckInterface>();
            // Keyed by check instance. If the locator yields the same instance twice and CanDo
            // accepts both times, Dictionary.Add throws an ArgumentException.
            Dictionary<IConsistencyProvider, ICheckConsistencyService> checkServices = new Dictionary<IConsistencyProvider, ICheckConsistencyService>();

            // Low level phase of two-phase repair
            foreach (var a in checkAssemblies)
            {
                // A CanDo that throws is logged and treated as false. That check is skipped
                // without changing the aggregated result.
                if (!CanDo(a, checkContext, splObject, parentService))
                {
                    continue;
                }

                // One child service per check, created once and reused in the high phase, so both
                // phases of a check log under the same node.
                var cCService = AddComponentInfoToOutput(a, parentService);

                checkServices.Add(a, cCService);

                var intermediateResult = ExecuteLowLevelCheckRepair(a, checkContext, splObject, cCService);

                checkAssembliesToRun.Add(a);
                // Every accepted check's low level still runs after an earlier failure. For
                // example, results true, false and true give false, all three low phases run, and
                // the high phase is skipped.
                result.Result &= intermediateResult.Result;
                // Once one check sets the repair-exception flag, it stays set for the rest of both
                // phases.
                result.ExceptionOccuredDuringRepair |= intermediateResult.ExceptionOccuredDuringRepair;
            }

            // if low-level-check doesn't pass, do not execute HighLevelCheck
            if (!result.Result)
            {
                return result; // returns false
            }

            // High level phase of two-phase repair
            foreach (var a in checkAssembliesToRun)
            {
                // Reuses the service created for this check in the low phase.
                var cCService = checkServices[a];

                var intermediateResult = ExecuteHighLevelCheckRepair(a, checkContext, splObject, cCService);
                result.Result &= intermediateResult.Result;
                result.ExceptionOccuredDuringRepair |= intermediateResult.ExceptionOccuredDuringRepair;
            }

            // The postfix needs three things: repair mode, a RepairPerformed message anywhere
            // among the leaf messages under the parent's root, and a code block or user type whose
            // environment is a by-copy version object. Messages logged under that root before this
            // call also count toward the second condition.
            if (checkContext.RepairMode && IsRepairPerformed(GetAllChildMessages(parentService.Logger.RootInfoObject)) && IsRelevantUserLibraryTypeObject(((ISplObjectInfo)splObject).CoreObj))
            {
                PostfixUserLibraryTypeRepair(splObject, parentService, useChecksFromSettingsService);
            }

            return result;
        }

        /// <summary>
        /// Returns only the CanDo answer. On an exception, the error is logged under a newly
        /// created child service for the check, and false is returned.
        /// </summary>
        private static bool CanDo<TCheckInterface>(
            TCheckInterface assembly,
            CheckRepairContext<TCheckInterface> checkContext,
            SplObjectInfo splObject,
            ICheckConsistencyService parentService)
            where TCheckInterface : IConsistencyProvider
        {
            var result = new CheckAndRepairResult();

            bool canDoResult = false;
            try
            {
                canDoResult = checkContext.CanDo(
                    assembly,
                    splObject,
                    parentService);
            }
            catch (Exception exception)
            {
                var cCService = AddComponentInfoToOutput(assembly, parentService);
                LogError(cCService.Logger, exception, CheckRepairExceptionMode.CanDo);
                result.Result = false; // necessary to deny further execution

                if (checkContext.RepairMode)
                {
                    result.ExceptionOccuredDuringRepair = true;
                }
            }

            return canDoResult;
        }

        /// <summary>
        /// Runs one check's low-level lambda and converts a throw into a logged error and a false
        /// result. With RethrowInnerException set, the throw is wrapped in LowLevelCheckException
        /// and nothing is logged.
        /// </summary>
        private static CheckAndRepairResult ExecuteLowLevelCheckRepair<TCheckInterface>(
            TCheckInterface assembly,
            CheckRepairContext<TCheckInterface> checkContext,
            SplObjectInfo splObject,
            ICheckConsistencyService cCService)
            where TCheckInterface : IConsistencyProvider
        {
            var result = new CheckAndRepairResult();

            try
            {
                // Combines with the constructor's initial Result.
                result.Result &= checkContext.DoLowLevelCheck(
                    assembly,
                    splObject,
                    cCService);
            }
            catch (Exception exception)
            {
                if (checkContext.RethrowInnerException)
                {
                    throw new LowLevelCheckException(exception);
                }

                LogError(cCService.Logger, exception, checkContext.RepairMode ? CheckRepairExceptionMode.LowLevelRepair : CheckRepairExceptionMode.LowLevelCheck);
                result.Result = false;
                if (checkContext.RepairMode)
                {
                    result.ExceptionOccuredDuringRepair = true;
                }
            }

            return result;
        }

        /// <summary>
        /// High-level counterpart of ExecuteLowLevelCheckRepair, wrapping rethrown exceptions in
        /// HighLevelCheckException.
        /// </summary>
        private static CheckAndRepairResult ExecuteHighLevelCheckRepair<TCheckInterface>(
            TCheckInterface assembly,
            CheckRepairContext<TCheckInterface> checkContext,
            SplObjectInfo splObject,
            ICheckConsistencyService cCService)
            where TCheckInterface : IConsistencyProvider
        {
            var result = new CheckAndRepairResult();

            try
            {
                // DoHighLevelCheck should only be performed when no low level check has failed.
                result.Result &= checkContext.DoHighLevelCheck(
                    assembly,
                    splObject,
                    cCService);
                // The child service is shared with the low phase, so messages logged there also
                // suppress the success entry.
                if (cCService.Logger.RootInfoObject.ChildMessages.Count == 0)
                {
                    cCService.Logger.ReportSuccess(cCService.Logger.RootInfoObject);
                }
            }
            catch (Exception exception)
            {
                if (checkContext.RethrowInnerException)
                {
                    throw new HighLevelCheckException(exception);
                }

                LogError(cCService.Logger, exception, checkContext.RepairMode ? CheckRepairExceptionMode.HighLevelRepair : CheckRepairExceptionMode.HighLevelCheck);
                result.Result = false;
                if (checkContext.RepairMode)
                {
                    result.ExceptionOccuredDuringRepair = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Collects the distinct Target-linked objects of the instances linked from the environment
        /// version object. It returns false as soon as the release-management service reports one
        /// of them not installed. With no version instances, the list is null and the result is
        /// true.
        /// </summary>
        private static bool AreProductsInstalled(ICoreObject coreObject)
        {
            IList<ICoreObject> versionObjects = GetInstancesOfTypeLibVersion(coreObject.GetEnvironment());
            IList<ICoreObject> usedProductTypes = new List<ICoreObject>();
            if (versionObjects != null)
            {
                // get SWRelease objects
                foreach (var versionObject in versionObjects)
                {
                    var type = versionObject.GetLinkedObject(CoreObject.Target, GetLinkedObjectsFlags.ReadOnly);
                    // Deduplicates the targets, so each target is queried once even when many
                    // instances share it.
                    if (!usedProductTypes.Contains(type))
                    {
                        usedProductTypes.Add(type);
                    }
                }

                // check if SWElements has SWPackages
                var releaseManagementService = (IReleaseManagementService)coreObject.GetWorkingContext().DlcManager
                    .Load("Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService");
                foreach (var type in usedProductTypes)
                {
                    if (!releaseManagementService.AreProductsInstalled(new [] { type }))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        // Check if object is of correct type && the object is a globally copy versioned object
        private static bool IsRelevantUserLibraryTypeObject(ICoreObject splObject)
        {
            var contextObject = splObject.GetEnvironment();
            if (splObject != null)
            {
                return (splObject.IsTypeOf(typeof(CodeBlockData)) || splObject.IsTypeOf(typeof(UserTypeData))) &&
                       (contextObject.IsTypeOf(typeof(UserTypeDataByCopyVersionObject)) || contextObject.IsTypeOf(typeof(CodeBlockDataByCopyVersionObject)));
            }

            return false;
        }

        /// <summary>
        /// Stops at the first leaf whose message code context is RepairPerformed. A null
        /// MessageCode never matches, because of the null-conditional.
        /// </summary>
        private static bool IsRepairPerformed(IList<ICheckConsistencyInfo> childMessages)
        {
            foreach (var childMessage in childMessages)
            {
                if (childMessage.MessageCode?.Context == MessageContext.RepairPerformed)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Always logs the after-repair warning with the library type name and version. Only for
        /// the latest version does it add an error: TypeVersionHasNoInstances when the linked
        /// products are installed, otherwise SWPackagesAreMissed.
        /// </summary>
        private static void PostfixUserLibraryTypeRepair(SplObjectInfo splObject, ICheckConsistencyService parentService, bool useChecksFromSettingsService)
        {
            // The version info comes from the SplObjectInfo acting as an IServiceProvider.
            var objectInfo = (IUserLibraryTypeVersionInfo)((IServiceProvider)splObject).GetService(typeof(IUserLibraryTypeVersionInfo));
            // Logs directly under the parent's root rather than under a per-check node. The cast
            // requires the parent logger to be a CheckConsistencyLogger.
            var checkLogger = CheckConsistencyLogger.Create(parentService.Logger.RootInfoObject, ((CheckConsistencyLogger)parentService.Logger).WriteOutput);

            var logger = new Lang.Consistency.Consistency.CheckConsistencyFrameworkLogger(ConsistencyMessages.GetProvider(34, FrameworkShortId), checkLogger);
            logger.LogWarning_AfterUserTypeVersionRepair(objectInfo.LibraryTypeName, objectInfo.ObjectVersion);

            if (!objectInfo.IsLatestVersion)
            {
                return;
            }

            if (AreProductsInstalled(((ISplObjectInfo)splObject).CoreObj))
            {
                logger.LogError_TypeVersionHasNoInstances(objectInfo.LibraryTypeName, objectInfo.ObjectVersion);
            }
            else
            {
                logger.LogError_SWPackagesAreMissed(objectInfo.LibraryTypeName);
            }
        }

        /// <summary>
        /// Receives the environment object and picks the IsTypeOf relation that matches its by-copy
        /// version type. It returns null for any other type or when no objects are linked.
        /// </summary>
        private static IList<ICoreObject> GetInstancesOfTypeLibVersion(ICoreObject versionObject)
        {
            RelationId versionObjectRelation;

            if (versionObject.IsTypeOf(typeof(CodeBlockDataByCopyVersionObject)))
            {
                versionObjectRelation = CodeBlockDataByCopyVersionObject.IsTypeOf;
            }
            else if (versionObject.IsTypeOf(typeof(UserTypeDataByCopyVersionObject)))
            {
                versionObjectRelation = UserTypeDataByCopyVersionObject.IsTypeOf;
            }
            else
            {
                return null;
            }

            // The linked objects are copied into a new list before the using block disposes the
            // collection, so the returned list outlives it.
            using (var instances = versionObject.TryGetLinkedObjects(versionObjectRelation, GetLinkedObjectsFlags.ReadOnly))
            {
                if (!instances.IsNullOrEmpty())
                {
                    return new List<ICoreObject>(instances.ToArray());
                }
            }

            return null;
        }

        /// <summary>
        /// Returns only leaf messages, depth first. For example, root with children A(B, C) and D
        /// gives [B, C, D], and A itself is not included.
        /// </summary>
        private static IList<ICheckConsistencyInfo> GetAllChildMessages(ICheckConsistencyInfo parentObjectInfo)
        {
            IList<ICheckConsistencyInfo> messages = new List<ICheckConsistencyInfo>();
            foreach (var message in parentObjectInfo.ChildMessages)
            {
                if (message.ChildMessages.Count > 0)
                {
                    messages.AddRange(GetAllChildMessages(message));
                }
                else
                {
                    messages.Add(message);
                }
            }

            return messages;
        }

        /// <summary>
        /// Runs every persistence check without any CanDo filter and in a single phase. A failing
        /// or throwing check does not stop later ones, and exceptions are reported as low-level
        /// errors.
        /// </summary>
        private CheckAndRepairResult DoCheckRepairPersistence(CheckRepairPeristenceContext checkContext, ICheckConsistencyService parentService)
        {
            var result = new CheckAndRepairResult();

            // load persistence checks and fix the problems, if repair mode is selected
            var checkAssemblies = this.m_CheckLocator.LoadChecks<ICheckPersistence>();
            foreach (var a in checkAssemblies)
            {
                var cCService = AddComponentInfoToOutput(a, parentService);
                try
                {
                    // Combines with the constructor's initial Result. The repair flag is passed
                    // straight to each check.
                    result.Result &= a.Do(checkContext.CorePersistence, checkContext.CoreContext, checkContext.RepairMode, cCService);
                    if (cCService.Logger.RootInfoObject.ChildMessages.Count == 0)
                    {
                        // some checks/repairs add messages only for non-standard massages (i.e. errors) to the log messages. For those cases add the "NoErrors..." message
                        cCService.Logger.ReportSuccess(cCService.Logger.RootInfoObject);
                    }
                }
                catch (Exception exception)
                {
                    LogError(cCService.Logger, exception, checkContext.RepairMode ? CheckRepairExceptionMode.LowLevelRepair : CheckRepairExceptionMode.LowLevelCheck);
                    result.Result = false;

                    if (checkContext.RepairMode)
                    {
                        result.ExceptionOccuredDuringRepair = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a child service whose logger writes under the parent's root, tagged with the
        /// provider's ComponentIdentifier. It shares the parent's WriteOutput, Mode,
        /// MakeInformation and Context, and the cast requires the parent logger to be a
        /// CheckConsistencyLogger.
        /// </summary>
        private static CheckConsistencyService AddComponentInfoToOutput(IConsistencyProvider provider, ICheckConsistencyService parentService)
        {
            return new CheckConsistencyService(
                CheckConsistencyLogger.Create(
                    parentService.Logger.RootInfoObject,
                    ((CheckConsistencyLogger)parentService.Logger).WriteOutput,
                    provider.ComponentIdentifier,
                    Array.Empty<object>()),
                parentService.Mode,
                parentService.MakeInformation,
                parentService.Context);
        }

        /// <summary>
        /// Maps each exception mode to its own framework log method, passing only the exception
        /// message.
        /// </summary>
        private static void LogError(ICheckConsistencyLogger logger, Exception exception, CheckRepairExceptionMode mode)
        {
            var checkLogger = new CheckConsistencyFrameworkLogger(ConsistencyMessages.GetProvider(34, FrameworkShortId), logger);
            switch (mode)
            {
                case CheckRepairExceptionMode.CanDo:
                    checkLogger.LogError_Exception_CanDo(exception.Message);
                    break;
                case CheckRepairExceptionMode.LowLevelCheck:
                    checkLogger.LogCheckError_Exception_LowLevel(exception.Message);
                    break;
                case CheckRepairExceptionMode.LowLevelRepair:
                    checkLogger.LogRepairError_Exception_LowLevel(exception.Message);
                    break;
                case CheckRepairExceptionMode.HighLevelCheck:
                    checkLogger.LogCheckError_Exception_HighLevel(exception.Message);
                    break;
                case CheckRepairExceptionMode.HighLevelRepair:
                    checkLogger.LogRepairError_Exception_HighLevel(exception.Message);
                    break;
                default:
                    // Any mode value outside the five handled cases throws
                    // InvalidEnumArgumentException.
                    throw new InvalidEnumArgumentException(nameof(CheckRepairExceptionMode));
            }
        }
    }
}
