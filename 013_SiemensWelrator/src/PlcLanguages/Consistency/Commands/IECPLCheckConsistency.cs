using System;
using System.Collections.Generic;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices.UserManagement;
using Siemens.Welrator.IPE.Framework;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ObjectsManagement;

namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// Check consistency command.
    /// It checks the selected objects (controllers, ob's, fc's, fb's, dc's, package libraries etc.) if there is a inconsistency
    /// in the data.
    /// </summary>
    internal sealed class IECPLCheckConsistency : ConsistencyCommandTargetBase
    {
        /// <summary>
        /// The make information
        /// </summary>
        private readonly IMakeInformation m_MakeInformation;

        /// <summary>
        /// Check consistency command constructor.
        /// </summary>
        /// <param name="workingContext">Working context container.</param>
        /// <param name="makeInformation">Make information container.</param>
        public IECPLCheckConsistency(IWorkingContext workingContext, IMakeInformation makeInformation)
            : base(workingContext) 
        {
            m_MakeInformation = makeInformation;
        }

        /// <summary>
        /// Provides the identifier of the command (unique in the scope of WELRATOR).
        /// </summary>
        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.IECPLCheckConsistency"; }
        }

        /// <summary>
        /// Updates the command user interface.
        /// </summary>
        /// <param name="command">Check consistency command.</param>
        /// <param name="updateUI">User interface for check consistency.</param>
        /// <returns>True, if the command user interface was updated.</returns>
        [CLSCompliant(false)]
        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            // Every selected object must qualify. The first null or unsuitable object disables the
            // command and stops the loop. An empty selection leaves Enabled untouched.
            foreach (ICoreObject o in this.GetSelectedCoreObjects(command))
            {
                if (o != null)
                {
                    if (IsRelevantObjectType(o) || IsRelevantFolderType(o) || IsRelevantProjectLibraryObject(o))
                    {
                        updateUI.Enabled = true;
                        continue;
                    }
                }
                updateUI.Enabled = false;
                break;
            }
            return true;
        }

        /// <summary>
        /// Executes check consistency command.
        /// </summary>
        /// <param name="command">Check consistency command.</param>
        /// <returns>Check consistency command result.</returns>
        public override CommandResult Execute(ICommand command)
        {
            CommandResult result = new CommandResult(CommandReturnCodes.Successful);

            result.ReturnValue = true;

            // An empty selection returns at once, with InvalidParameters as the return value while
            // the return code stays Successful.
            if (command.CommandObjects.Count == 0)
            {
                result.ReturnValue = CommandReturnCodes.InvalidParameters;
                return result;
            }

            IList<ICoreObject> selectedObjects = GetSelectedCoreObjects(command);
            // Check only. No CheckRepairInfo argument is read, so findings go through the base
            // class logging.
            CheckAndRepairResult resultHeader = CheckSelectedObjects(m_MakeInformation, selectedObjects, false);

            result.ReturnValue = resultHeader;
            // Even in check-only mode a failure is reported as a repair rollback and turns the
            // code into UnknownError.
            if (resultHeader.ExceptionOccuredDuringRepair)
            {
                FeedbackContext.Log("Welrator-Lang-Consistency-Feedbacks", "RepairRollback", DisplayStrategy.Online);
                result.ReturnCode = CommandReturnCodes.UnknownError;
            }

            return result;
        }
    }
}
