/*
 * Runs consistency check-and-repair on an uploaded object, logs the result tree through the
 * inherited output-window logger and returns the manager's verdict. The command-target overrides
 * decline UI updates and report every command as not handled, so CheckAndRepair is the only member
 * here that does work.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency.Commands;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    class CheckAndRepairOnUpload : ConsistencyCommandTargetBase
    {
        public bool CheckAndRepair(ICoreObject checkObject, IFeedbackContext feedbackContext)
        {
            // With a null feedback context ParentCell becomes null and the message-list step at
            // the end is skipped.
            ParentCell = feedbackContext?.LastMessage;

            Action<ICheckConsistencyInfo> logger = LogInOutputWindow;
            var logContext = CheckConsistencyLogger.Create(logger, "Check on upload");
            var serviceContext = new CheckConsistencyService(logContext);
            var result = new CheckConsistencyManager(CheckLocator)
                .CheckAndRepairOnUpload(checkObject, serviceContext);
            // The root info is logged only after the manager returns, so it carries everything
            // recorded during the run; error states are reset only after that.
            logger(logContext.RootInfoObject);
            ResetErrorStates();

            feedbackContext?.MakeMessageListViewsVisible();
            return result;
        }

        public CheckAndRepairOnUpload(IWorkingContext workingContext) : base(workingContext)
        {
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            return false;
        }

        public override string CommandIdentifier
        {
            get { return ""; }
        }

        public override CommandResult Execute(ICommand command)
        {
            return CommandResults.NotHandled();
        }
    }
}
