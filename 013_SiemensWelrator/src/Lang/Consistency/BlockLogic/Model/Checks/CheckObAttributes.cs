using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    /// <summary>
    /// This class provides the implementation for the check and repair
    /// of the OB attributes.
    /// </summary>
    public partial class CheckObAttributes : CheckAndRepairBase
    {
        /// <summary>
        /// Does the repair on upgrade with the given core object.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        public void DoRepairOnUpgrade(ICoreObject coreObject)
        {
            // The upgrade path passes no logger or service, so any part of the check that reaches
            // the logger would fail; only repair is requested here.
            if (CanDo(coreObject))
                Do(coreObject, true, null, null);
        }

        /// <summary>
        /// Executes the check and repair.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <param name="repair">The repair flag.</param>
        /// <param name="logger">
        /// The logger is responsible for reporting any found problems.
        /// </param>
        /// <param name="service">The check consistency service.</param>
        /// <returns>The return value is flag which indicates if problems
        /// have been found during the check and repair.</returns>
        internal override bool Do(ICoreObject coreObject, bool repair,
                                  MxCheckAndRepairLogger logger,
                                  ICheckConsistencyService service)
        {
            // CheckAndRepairObInterfaceTypeAttribute is declared in another part of this partial
            // class; this method only forwards to it.
            return CheckAndRepairObInterfaceTypeAttribute(coreObject, repair,
                                                          logger);
        }

        /// <summary>
        /// Determines whether the current check and repair can be performed
        /// on the given <see cref="ISplObjectInfo"/>.
        /// </summary>
        /// <param name="splObject">The splObject.</param>
        /// <returns>
        /// If the return value equals to <value>true</value> then the check
        /// and repair can be performed else not.
        /// </returns>
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            // Library objects and system library environments are never checked; only project
            // blocks reach the core object test below.
            if (splObject.TypeCategory == Category.Libraries)
                return false;
            if (IsSystemLibraryEnvironment(splObject))
                return false;
            return CanDo(splObject.CoreObj);
        }

        /// <summary>
        /// Determines whether the current check and repair can be performed
        /// on the given core object.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <returns>If the return value equals to <value>true</value> then
        /// the check and repair can be performed else not.</returns>
        static bool CanDo(ICoreObject coreObject)
        {
            // Only code blocks whose core subtype starts with "OB." count as organization blocks,
            // so "FB." or "FC." subtypes are skipped.
            return coreObject.IsTypeOf(CodeBlockData.FullName) &&
                   coreObject.GetCoreSubtype().
                       StartsWith("OB.");
        }
    }
}
