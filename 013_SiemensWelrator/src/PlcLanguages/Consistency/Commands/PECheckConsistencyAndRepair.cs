using System;
using System.Collections.Generic;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices.UserManagement;
using Siemens.Welrator.IPE.Framework;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame.CheckRepair;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.Model.Debugging;
using Siemens.Automation.CommonServices.ObjectsManagement;

namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    ///<summary>Prüft die Konsistenz ausgewählter Projektobjekte und repariert ggf.</summary>
    ///<seealso cref="ConsistencyCommandTargetBase "/>
    internal class PECheckConsistencyAndRepair : ConsistencyCommandTargetBase
    {
        /// <summary>
        /// Makes the information.
        /// </summary>
        private readonly IMakeInformation m_MakeInformation;
        /// <summary>
        /// Set in Execute on every run, null when the command carries no arguments; LogNode reads it to
        /// choose between the output sink and the message list.
        /// </summary>
        private ICheckRepairInfo m_Info;

        /// <summary>
        /// Works as Constructor for the <see cref="PECheckConsistencyAndRepair"/>
        /// </summary>
        /// <param name="workingContext">the interface <see cref="T:Siemens.Automation.Basics.IWorkingContext"/></param>
        /// <param name="makeInformation">make information for check</param>
        public PECheckConsistencyAndRepair(IWorkingContext workingContext, IMakeInformation makeInformation)
            : base(workingContext)
        {
            m_MakeInformation = makeInformation;
        }
        /// <summary>
        /// Stringkonstante, die die CommandId des abgeleiteten Kommandos bestimmt.
        /// </summary>
        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.PECheckConsistencyAndRepair"; }
        }
        private ICheckRepairInfo Info
        {
            get { return m_Info; }
            set { m_Info = value; }
        }

        /// <summary>
        /// Überprüfung, ob das Kommando aktiviert sein soll.
        /// Mögliche Kommando UIs sind im Constructor von CommandSetup bekanntzugeben.
        /// </summary>
        /// <param name="command">Kommando</param>
        /// <param name="updateUI">Spezifikation der Kommando UI Updates</param>
        /// <returns>Ausnahme Ergebnis - unerheblich, wird nicht mehr ausgewertet</returns>
        [CLSCompliant(false)]
        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            // Only one selected object decides the enabled state, so a mixed selection is judged
            // by the object this call returns.
            ICoreObject o = this.GetSelectedCoreObject(command);
            // This check tests TargetData, which is broader than the ControllerTargetData used by
            // the check-only command. Enabled is never reset to false here.
            if ((o != null) &&
                (o.IsTypeOf(typeof(TargetData)) ||
                 o.IsTypeOf(typeof(BlockInterfaceBaseData)) ||
                 o.IsTypeOf(VarTableData.FullName) ||
                 o.IsTypeOf(TagTableData.FullName)))
            {
                updateUI.Enabled = true;
            }

            // The return value is not evaluated by the caller, so it is always true.
            return true;
        }

        /// <summary>
        /// Ausführung des Kommandos.
        /// </summary>
        /// <param name="command">Wird von der Infrastruktur definiert.</param>
        /// <returns></returns>
        public override CommandResult Execute(ICommand command)
        {
            // Unlike the check-only command, ReturnValue is not first set to true.
            CommandResult result = new CommandResult(CommandReturnCodes.Successful);

            // An empty selection returns at once, with InvalidParameters as the return value while
            // the return code stays Successful.
            if (command.CommandObjects.Count == 0)
            {
                result.ReturnValue = CommandReturnCodes.InvalidParameters;
                return result;
            }

            // Any argument set is assumed to hold "CheckRepairInfo". Without arguments, Info is
            // cleared so that the findings go to the message list.
            if (command.Arguments.HasKeys)
            {
                Info = (ICheckRepairInfo)command.Arguments["CheckRepairInfo"];
            }
            else
            {
                Info = null;
            }

            IList<ICoreObject> selectedObjects = GetSelectedCoreObjects(command);            
            // The last argument, true, requests a repair together with the check.
            CheckAndRepairResult resultHeader = CheckSelectedObjects(m_MakeInformation, selectedObjects, true);

            result.ReturnValue = resultHeader;
            // A failure during repair is logged as a rollback and turns the code into
            // UnknownError, while ReturnValue still carries the full result.
            if (resultHeader.ExceptionOccuredDuringRepair)
            {
                FeedbackContext.Log("Welrator-Lang-Consistency-Feedbacks", "RepairRollback", DisplayStrategy.Online);
                result.ReturnCode = CommandReturnCodes.UnknownError;
            }

            return result;
        }

        /// <summary>
        /// Execute for all other program objects, blocks 
        /// </summary>
        /// <param name="selectedObjects">The selected object.</param>
        /// <param name="makeInformation">The make information.</param>
        /// <param name="context">The check and repair context.</param>
        /// <param name="repair">if set to <c>true</c> [repair].</param>
        /// <param name="checkPersistenceLevel">if set to <c>true</c> [check persistence level].</param>
        /// <param name="masterRootText">Text of root message output</param>
        /// <returns>
        /// CheckAndRepairResult
        /// </returns>
        protected override CheckAndRepairResult CheckSplObjects(IList<ICoreObject> selectedObjects, IMakeInformation makeInformation, CheckAndRepairContext context, bool repair, bool checkPersistenceLevel, string masterRootText)
        {
            CheckAndRepairResult resultHeader = new CheckAndRepairResult();
            var logInOutputWindowAction = new Action<ICheckConsistencyInfo>(LogInOutputWindow);
            var rootInfoObject = CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.Root, masterRootText);
            // The service starts with the null logger. Each object gets its own logger below, so
            // every object's messages hang under a separate node of the shared root.
            var consistancyService = new CheckConsistencyService(CheckConsistencyLogger.NullLogger, CheckMode.OnlyBlocksWithGeneratedComparisonCodeAreAnalyzed, makeInformation, context);
            // Result is combined with AND and the exception flag with OR. One failing object fails
            // the whole run, and an empty selection keeps the default values of
            // CheckAndRepairResult.
            foreach (ICoreObject coreObject in selectedObjects)
            {
                //we dont want to check template references. if selected object is in 'Project library' folder then we need to handle
                //template references exceptionally.
                if (coreObject.IsTRef)
                    continue;
                string objectName = GetLoggingNameForSplObject(coreObject);
                var completeCallTreeInfo = CheckConsistencyLogger.Create(rootInfoObject, logInOutputWindowAction, objectName);
                // The logger must be swapped before CheckObject runs, or the findings land under
                // the previous object's node.
                consistancyService.SetLogger(completeCallTreeInfo);
                CheckAndRepairResult check = new CheckConsistencyManager(CheckLocator).CheckObject(coreObject, repair, consistancyService, false);
                resultHeader.Result &= check.Result;
                resultHeader.ExceptionOccuredDuringRepair |= check.ExceptionOccuredDuringRepair;
                // Findings are flushed per object, while RootMessage below collects all objects.
                logInOutputWindowAction(completeCallTreeInfo.RootInfoObject);
            }
            resultHeader.RootMessage = rootInfoObject;

            // Reset obsolete Error states
            ResetErrorStates();

            //Display Message List if not yet visible
            if (FeedbackContext != null)
            {
                FeedbackContext.MakeMessageListViewsVisible();
            }
            return resultHeader;
        }
        /// <summary>
        /// Debug Output Feedbacks.
        /// </summary>
        /// <param name="blockInfoObject">The block information object.</param>
        protected override void LogInOutputWindow(ICheckConsistencyInfo blockInfoObject)
        {
            // A node without children produces no output at all.
            if (blockInfoObject.ChildMessages.Count == 0)
            {
                return;
            }
            // Repaired is included here, so the user sees what the repair changed.
            if (blockInfoObject.Class == MessageKind.Repaired || blockInfoObject.Class == MessageKind.Fatal || blockInfoObject.Class == MessageKind.Query || blockInfoObject.Class == MessageKind.Warning || blockInfoObject.Class == MessageKind.Error)
            {
                this.LogInOutputWindowGetCell(blockInfoObject);
            }
        }
        /// <summary>
        /// Loggs the node.
        /// </summary>
        /// <param name="infoNode">The information node.</param>
        /// <param name="parentCell">The parent cell.</param>
        /// <param name="feedbackContext">The feedback context.</param>
        /// <returns></returns>
        protected override IMessageCell LogNode(ICheckConsistencyInfo infoNode, IMessageCell parentCell, IFeedbackContext feedbackContext)
        {
            if (infoNode == null)
            {
                return null;
            }
            // Information and Root nodes are skipped together with their whole subtree.
            if (infoNode.Class == MessageKind.Information || infoNode.Class == MessageKind.Root)
            {
                return null;
            }
            //If the node has child messages, behandle them
            if (!(infoNode.ChildMessages != null && infoNode.ChildMessages.Count > 0))
            {
                string message = infoNode.Message;
                if (infoNode.MessageCode != null)
                {
                    message = string.Format("{0} {1}", infoNode.MessageCode, message);
                }
                // Walks up to the node just below the "Check Consistency" node, or to the top of
                // the tree, and appends its text as context. A leaf without a parent throws here.
                var info = infoNode.ParentMessage;
                for (; info.ParentMessage != null && info.ParentMessage.Message != "Check Consistency"; info = info.ParentMessage)
                {
                }
                message = message + " - " + info.Message;
                //If Only block comparer code verifications is checked show message in debug window only.
                if (Info != null)
                {
                    MessageType type = AssignMessageType(infoNode.Class);
                    Info.Output(type, message);
                    return null;                    
                }
                else
                {
                    MessageClass messageClass = AssignMessageClass(infoNode.Class);
                    MultiLanguageString messageText = new MultiLanguageString(message);
                    feedbackContext.LogDirect(messageClass, 0, 0, messageText, null, false, null, 0, null, false, null, null, 0, 0, null, null, parentCell);
                }
            }
            else
            {
                foreach (ICheckConsistencyInfo childInfoNode in infoNode.ChildMessages)
                {
                    LogNode(childInfoNode, parentCell, feedbackContext);
                }
            }
            return null;
        }

    }
}
