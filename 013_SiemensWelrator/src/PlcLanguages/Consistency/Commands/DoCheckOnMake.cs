/*
 * Runs the make-time consistency check on the selected object and shows its findings in the output
 * window and the message list views. Execute denies an empty command and sets the feedback context
 * from the named "FeedbackContext" argument. It takes the parent message cell from the first
 * argument value by position, then runs CheckConsistencyManager.CheckOnMake with a logger titled
 * "Check on make". The logger's root node is written after the check, error states are reset and
 * the message views are made visible.
 */
#region Using directives

using System;



using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework;
using Siemens.Welrator.Lang.Consistency.IECPLModel;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;

using Siemens.Automation.CommonServices.SettingsService;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.CommonData;
using Siemens.Welrator.Lang.Model.Ide;
using Siemens.Welrator.Lang.Model.Project;
using Siemens.Welrator.Lang.Model.Structures;

using Siemens.Welrator.PlcLanguages.Utilities.Diagnostics;
using Siemens.Welrator.Lang.Exceptions;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.Model.Interfaces;
using Siemens.Welrator.Lang.Model.Records;
using Siemens.Welrator.PlcLanguages.Consistency.Settings;
using Siemens.Welrator.Lang.Consistency.Consistency;

#endregion

namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// This command is targeted to check and repair consistency of selected Blockspace objects
    /// </summary>
    internal class DoCheckOnMake : ConsistencyCommandTargetBase
    {
        #region Construction and destruction
        public DoCheckOnMake(IWorkingContext workingContext)
            : base (workingContext)
        {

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

            FeedbackContext = (IFeedbackContext)command.Arguments["FeedbackContext"];
            // The parent cell is taken by position, not by name, so it depends on the order of the
            // command's arguments; if the first value is not an IMessageCell the cast throws.
            var args = command.Arguments.AllValues;
            ParentCell = (IMessageCell)args.GetValue(0);
                
            Action<ICheckConsistencyInfo> logAction = LogInOutputWindow;
            ICheckConsistencyLogger logger = CheckConsistencyLogger.Create(logAction, "Check on make");
            var service = new CheckConsistencyService(logger);
            // ReturnCode stays Succeeded; only ReturnValue carries the check's result.
            result.ReturnValue = new CheckConsistencyManager(CheckLocator).CheckOnMake(GetSelectedCoreObject(command), service);       
            logAction(logger.RootInfoObject);
            ResetErrorStates();
            // Relies on the FeedbackContext assigned from the arguments above.
            FeedbackContext.MakeMessageListViewsVisible();
            return result;
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            ICoreObject coreObject = GetSelectedCoreObject(command);
            // Only TargetData and BlockInterfaceBaseData objects switch Enabled on; nothing here
            // switches it off, and true is returned for every object.
            if (coreObject.IsTypeOf(typeof(TargetData)) || coreObject.IsTypeOf(typeof(BlockInterfaceBaseData)))
            {
                updateUI.Enabled = true;
            }
            return true;
        }
        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.DoCheckOnMake"; }
        }
        #endregion
    }
}
