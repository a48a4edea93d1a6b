/*
 * Checks and repairs the selected objects after the user accepts a disclaimer. UpdateCommandUI
 * enables the command only while every selected object is a relevant object type, folder or
 * project library object. The first null or irrelevant object disables it and stops the scan.
 * Execute denies an empty command and returns Succeeded without doing anything when the disclaimer
 * is not confirmed. Otherwise it closes all open editors and runs CheckSelectedObjects with the
 * shared make information and true as its last argument. If an exception occurred during repair, a
 * rollback message is logged and the command fails.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Consistency.CheckAndRepairFramework;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;


namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    internal sealed class IECPLCheckConsistencyAndRepair : 
        ConsistencyCommandTargetBase
    {
        private readonly IMakeInformation m_MakeInformation;

        public IECPLCheckConsistencyAndRepair(IWorkingContext workingContext, IMakeInformation makeInformation)
            : base(workingContext)
        {
            m_MakeInformation = makeInformation;
        }

        #region ConsistencyCommandTargetBase Members

        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.IECPLCheckConsistencyAndRepair"; }
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            // Example: a block, a folder and then a null object set Enabled to true, true, then
            // false and stop the loop. With no selected objects, Enabled is left as the caller set
            // it.
            foreach (ICoreObject selectedObject in GetSelectedCoreObjects(command))
            {
                if (selectedObject != null)
                {
                    if (IsRelevantObjectType(selectedObject)
                        || IsRelevantFolderType(selectedObject)
                        || IsRelevantProjectLibraryObject(selectedObject))
                    {
                        updateUI.Enabled = true;
                    }
                    else
                    {
                        updateUI.Enabled = false;
                        break;
                    }
                }
                else
                {
                    updateUI.Enabled = false;
                    break;
                }
            }
            return true;
        }


        // implementation of command
        public override CommandResult Execute(ICommand command)
        {
            CommandResult result = new CommandResult(CommandReturnCodes.Succeeded);
            int objectCount = command.CommandObjects.Count;
            if (objectCount == 0)
            {
                result.ReturnValue = CommandReturnCodes.ExecutionDenied;
                return result;
            }

            if (!AreConditionsAgreedForRepair())
            {
                // Declining the disclaimer is not an error: the command succeeds with nothing
                // checked.
                result.ReturnValue = CommandReturnCodes.Succeeded;
                return result;
            }

            // All editors are closed before any object is checked.
            CloseAllEditorsBeforeStartRepair(command.WorkingContext);

            CheckAndRepairResult checkAndRepairConsistencyResult;
            var selectedObjects = GetSelectedCoreObjects(command);

            checkAndRepairConsistencyResult = CheckSelectedObjects(m_MakeInformation, selectedObjects, true);

            result.ReturnValue = checkAndRepairConsistencyResult;
            // ReturnValue still holds the full result; only ReturnCode is switched to Failed.
            if (checkAndRepairConsistencyResult.ExceptionOccuredDuringRepair)
            {
                FeedbackContext.Log("Welrator-Lang-Consistency-Feedbacks",
                    "RepairRollback",
                    DisplayStrategy.AlwaysVisible);

                result.ReturnCode = CommandReturnCodes.Failed;
            }
            return result;
        }

        private bool AreConditionsAgreedForRepair()
        {
            var msgCell = FeedbackContext.Log("Welrator-Lang-Consistency-Feedbacks",
                "RepairDisclaimer",
                DisplayStrategy.AlwaysVisible);

            // Any confirmation result other than Ok counts as refusal.
            return ConfirmationResult.Ok == msgCell.ConfirmationResult;
        }

        private void CloseAllEditorsBeforeStartRepair(IWorkingContext workingContext)
        {
            // Resolves the command processor by its DLC name and runs the
            // "Application.CloseAllEditors" command through it.
            ICommandProcessor cmdProcessor = 
                (ICommandProcessor)workingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
            ICommand cmdCloseAllEditors = cmdProcessor.CreateCommand("Application.CloseAllEditors");
            cmdProcessor.Execute(cmdCloseAllEditors);
        }
        #endregion
    }
}
