/*
 * Runs the compile-time consistency check on the object selected in a command and reports the
 * result in the output window. Execute reads the feedback context and parent message cell from
 * named command arguments and builds a logger titled "Check on compile". It wraps the logger in a
 * CheckConsistencyService and passes that, with the selected object, to CheckConsistencyManager.
 * The logger's collected root node is written out only after the check returns; then error states
 * are reset and the message list views are shown.
 */
#region Using directives
using System;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.CommonData;
using Siemens.Welrator.Lang.Model.Ide;
using Siemens.Welrator.Lang.Model.Project;
using Siemens.Welrator.Lang.Model.Structures;

using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework;
using Siemens.Welrator.Lang.Consistency.IECPLModel;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;

using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Welrator.PlcLanguages.Consistency.Settings;

using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
#endregion
namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// This command is targeted to check and repair consistency of selected Blockspace objects 
    /// (Implemented for SPL blocks and instances for UDT (PlcTyp) at the moment)!
    /// </summary>
    internal sealed class DoCheckOnCompile : ConsistencyCommandTargetBase
    {
        #region standard commands for this class

        public DoCheckOnCompile(IWorkingContext workingContext)
            : base(workingContext)
        {

        }

        #endregion

        #region Overrides to - ExecutableCommandTarget

        public override CommandResult Execute(ICommand command)
        {
            CommandResult result = new CommandResult(CommandReturnCodes.Succeeded);
            Int32 objectCount = command.CommandObjects.Count;
            // Fewer than one object, that is none, denies execution before any state is touched.
            if (objectCount < 1)
            {
                result.ReturnValue = CommandReturnCodes.ExecutionDenied;
                return result;
            }

            // Both casts throw InvalidCastException if an argument holds an object of another
            // type.
            FeedbackContext = (IFeedbackContext)command.Arguments["FeedbackContext"];
            ParentCell = (IMessageCell)command.Arguments["ParentMessageCell"];
                
            Action<ICheckConsistencyInfo> logAction = LogInOutputWindow;
            ICheckConsistencyLogger logger = CheckConsistencyLogger.Create(logAction, "Check on compile");
            var service = new CheckConsistencyService(logger);
            // The manager's answer goes into ReturnValue; ReturnCode stays Succeeded whatever the
            // check finds.
            result.ReturnValue = new CheckConsistencyManager(CheckLocator).
                CheckOnCompile(GetSelectedCoreObject(command), service);       
            // The whole collected tree is written in one call once the check has finished.
            logAction(logger.RootInfoObject);
            ResetErrorStates();
            FeedbackContext.MakeMessageListViewsVisible();
            return result;
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            ICoreObject coreObject = GetSelectedCoreObject(command);
            // Enabled is only ever switched on here, never off, and the method reports true for
            // every object.
            if (coreObject.IsTypeOf(typeof(TargetData)) || coreObject.IsTypeOf(typeof(BlockInterfaceBaseData)))
            {
                updateUI.Enabled = true;
            }
            return true;
        }

        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.DoCheckOnCompile"; }
        }
        #endregion
    }
}
