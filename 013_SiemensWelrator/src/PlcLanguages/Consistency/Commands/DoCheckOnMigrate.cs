/*
 * Runs the migration consistency check on the selected object. The log is labelled with the
 * object's name, its address and the name of its parent's target. Before checking, it clears the
 * active message list, but only when a feedback context exists and the process was not started by
 * an assembly whose full name begins with "Siemens.Automation.Portal". FeedbackContext is not read
 * from the command arguments here, so it is whatever the base class already holds, and each use of
 * it is guarded against null. The entry assembly is captured once, when the command is built.
 */
#region Using directives

using System;


using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.CommonData;
using Siemens.Welrator.Lang.Model.Ide;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.Project;
using Siemens.Welrator.Lang.Model.Structures;

using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework;
using Siemens.Welrator.Lang.Consistency.IECPLModel;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using Siemens.Welrator.PlcLanguages.Consistency.Settings;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.Model.Records;

using System.Reflection;
using System.Globalization;
#endregion
namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// This command is targeted to check and repair consistency of selected Blockspace Objects
    /// </summary>
    internal class DoCheckOnMigrate : ConsistencyCommandTargetBase
    {
        
        #region Construction and destruction
        /// <summary>
        /// Set once in the constructor; Assembly.GetEntryAssembly returns null when the process has
        /// no managed entry point, which EntryAssemblyTia treats as not TIA.
        /// </summary>
        private readonly Assembly m_EntryAssembly;

        public DoCheckOnMigrate(IWorkingContext workingContext)
            : base(workingContext)
        {

            m_EntryAssembly = Assembly.GetEntryAssembly(); // can be used to distinguish between M7 and TIA applications
        }
        #endregion
        #region Overrides to - ExecutableCommandTarget

        public override CommandResult Execute(ICommand command)
        {
            CommandResult result = new CommandResult(CommandReturnCodes.Succeeded);
            Int32 objectCount = command.CommandObjects.Count;
            if (objectCount == 0)
            {
                result.ReturnValue = CommandReturnCodes.ExecutionDenied;
                return result;
            }
            // Example: with a feedback context present and a null entry assembly, EntryAssemblyTia
            // is false, so the list is cleared.
            if (FeedbackContext != null && !EntryAssemblyTia())
            {
                FeedbackContext.ActiveMessageList.Clear();
            }

            Action<ICheckConsistencyInfo> logAction = LogInOutputWindow;
            // Fills the three placeholders from the selected object: its name, its address from
            // InternalUtilities, and the name of the target reached through its parent.
            ICheckConsistencyLogger logger = CheckConsistencyLogger.Create(logAction, 
                "Check on migrate \"{0}\" [{1}] ({2})", 
                GetSelectedCoreObject(command).GetName(), InternalUtilities.GetAddress(GetSelectedCoreObject(command)), GetSelectedCoreObject(command).GetParent().GetTarget().GetName());
            var service = new CheckConsistencyService(logger);
            result.ReturnValue = new CheckConsistencyManager(CheckLocator).CheckOnMigrate(GetSelectedCoreObject(command), service);
            logAction(logger.RootInfoObject);
            ResetErrorStates();

            if (FeedbackContext != null)
                FeedbackContext.MakeMessageListViewsVisible();
            
            return result;
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            ICoreObject coreObject = GetSelectedCoreObject(command);
            if (coreObject.IsTypeOf(typeof(TargetData)) || coreObject.IsTypeOf(typeof(BlockInterfaceBaseData)))
            {
                updateUI.Enabled = true;
            }
            return true;
        }

        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.DoCheckOnMigrate"; }
        }
        #endregion

        private bool EntryAssemblyTia()
        {
            // Case-insensitive prefix test under the invariant culture, so a full name starting
            // "SIEMENS.AUTOMATION.PORTAL" also counts as TIA.
            return (m_EntryAssembly != null )
                && m_EntryAssembly.FullName.StartsWith("Siemens.Automation.Portal", true, CultureInfo.InvariantCulture);
        }
    }
}
