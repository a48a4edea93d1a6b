/*
 * Runs the flush-time consistency check on the selected object and writes the result to the output
 * window. Execute denies an empty command and builds a logger whose title carries the selected
 * object's name. It runs CheckConsistencyManager.CheckOnFlush through a new
 * CheckConsistencyService, logs the collected root node and resets error states. Unlike the
 * compile and make commands, it reads no feedback context or parent cell from the command
 * arguments and does not bring the message list views forward. UpdateCommandUI enables the command
 * for TargetData and BlockInterfaceBaseData objects.
 */
#region Using directives

using System;



using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;

using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework;
using Siemens.Welrator.Lang.Consistency.IECPLModel;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;

using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Welrator.PlcLanguages.Consistency.Settings;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.CommonData;
using Siemens.Welrator.Lang.Model.Ide;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.Project;
using Siemens.Welrator.Lang.Model.Records;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.PlcLanguages.Utilities.Diagnostics;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

using Siemens.Automation.CommonServices.Library.Core;
#endregion
namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// This command is targeted to check and repair consistency of selected Blockspace objects
    /// </summary>
    internal class DoCheckOnFlush : ConsistencyCommandTargetBase
    {
        #region Construction and destruction
        public DoCheckOnFlush(IWorkingContext workingContext)
            : base(workingContext)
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

            Action<ICheckConsistencyInfo> logAction = LogInOutputWindow;
            // The "{0}" placeholder receives the selected object's name, so a block called Motor
            // yields the title "Check on flush Motor".
            ICheckConsistencyLogger logger = CheckConsistencyLogger.Create(logAction, "Check on flush {0}", GetSelectedCoreObject(command).GetName());
            var service = new CheckConsistencyService(logger);
            // ReturnValue takes the manager's result while ReturnCode remains Succeeded.
            result.ReturnValue = new CheckConsistencyManager(CheckLocator).CheckOnFlush(GetSelectedCoreObject(command), service);
            // Logs the whole collected tree in one call once the check has finished.
            logAction(logger.RootInfoObject);
            ResetErrorStates();
            return result;
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            ICoreObject coreObject = GetSelectedCoreObject(command);
            // Enabled is switched on only for these two types and never switched off here; the
            // return value is true for any object.
            if (coreObject.IsTypeOf(typeof(TargetData)) || coreObject.IsTypeOf(typeof(BlockInterfaceBaseData)))
            {
                updateUI.Enabled = true;
            }
            return true;
        }

        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.DoCheckOnFlush"; }
        }
        #endregion
    }
}
