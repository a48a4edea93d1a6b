using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using System.Linq;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Class representing browsing command handling technology
    /// </summary>
    internal class BrowsingCommandHandling : IDlc, ICommandTarget
    {
        #region IDlc util

        /// <summary>Access the IWorkingContext member</summary>
        /// <value>The working context.</value>
        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        /// <summary>Called after the deserialization of the object</summary>
        public void PostAttach()
        {
            // Nothing to do here
        }

        /// <summary>Called right after construction - allows for
        /// construction with constructors with DLC specific arguments</summary>
        /// <param name="workingContext">working context-object the file gets loaded in</param>
        /// <returns>true if success false otherwise</returns>
        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;

            return (WorkingContext != null);
        }

        /// <summary>Clones your dlc-object. Implement in C# to perform the clone operation</summary>
        /// <param name="workingContext">new working context</param>
        /// <returns>clone of the object</returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }

        /// <summary>Controls wether a dlc can be unloaded from the memory or not.</summary>
        /// <value>The value PreDetachResults.CanDetach if the dlc can be unloaded, a language dependent string otherwise.</value>
        public PreDetachResults CanUnload
        {
            get
            {
                return PreDetachResults.CanDetach;
            }
        }

        /// <summary>Called before unloading your dlc</summary>
        public void PreDetach()
        {
            // Nothing to do here
        }

        /// <summary>Called when your dlc is unloaded</summary>
        public void Detach()
        {
            // Free references
            m_WorkingContext = null;
        }

        /// <summary>Returns the name of this DLC</summary>
        /// <value>The class name.</value>
        public string ClassName
        {
            get
            {
                return GetType().FullName;
            }
        }
        #endregion IDlc util

        #region ICommandTarget util
        /// <summary>
        /// Check if this DLC is eligible to execute the command to define the UI state
        /// </summary>
        /// <param name="command">Command to be checked</param>
        /// <returns>True if this DLC decides to be responsible for the command; False if not.</returns>
        public bool IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command", "command cannot be null!");
            }

            var commandID = command.CommandID;

            switch (commandID)
            {
                case "Common.Delete":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The method defines the UI state of the command.
        /// 
        /// Warning: Please beware that if this method is called frequently, because it is called every time the context menu is opened,
        /// any application logic implemented there must not block the UI.
        /// </summary>
        /// <param name="command">Command of which the UI settings are checked.</param>
        /// <param name="updateUI">Provides a way to define the state of the UI</param>
        /// <returns>True if the request is handled; False if the request is not handled.</returns>
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command", "command cannot be null!");
            }
            if (updateUI == null)
            {
                throw new ArgumentNullException("updateUI");
            }

            var commandID = command.CommandID;

            switch (commandID)
            {
                case "Common.Delete":
                    // The delete command is enabled when at least one selected file is writable;
                    // otherwise Enabled is never set here, yet the request still counts as
                    // handled.
                    foreach (IPdsFile commandObject in command.CommandObjects)
                    {
                        if (commandObject != null && !commandObject.IsReadOnly)
                        {
                            updateUI.Enabled = true;
                            break;
                        }
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Executes the actual command
        /// </summary>
        /// <param name="command">Command that has to be executed</param>
        /// <returns>CommandResult indicating if the command was executed successfully</returns>
        public CommandResult Execute(ICommand command)
        {
            var returnCode = CommandReturnCodes.Failure;
            if (command == null)
            {
                throw new ArgumentNullException("command", "command cannot be null!");
            }
            IMessageCell messageCell = null;
            if (command.CommandID.Equals("Common.Delete"))
            {
                var errorOccured = false;
                var output = string.Empty;
                // Every selected file is tried even after a failure. Each failure adds one line of
                // the form "reason (file name)" to a single message.
                foreach (IPdsFile commandObject in command.CommandObjects)
                {
                    var error = string.Empty;
                    // The foreach cast already demands IPdsFile, so an object of any other type
                    // throws before this check is reached.
                    if (commandObject.GetType().GetInterfaces().Contains(typeof(IPdsFile)))
                    {
                        if (!commandObject.Delete(ref error))
                        {
                            output = output + error + " (" + commandObject.CurrentFile + ")\n";
                            errorOccured = true;
                        }
                    }
                }
                if (errorOccured)
                {
                    // The result is Failure if any single file could not be deleted, even when the
                    // others were removed; the collected text is shown in the GUI only.
                    var svc = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService;
                    messageCell = svc.DefaultContext.Log("HmiDownloadFeedback", "PdsDeleteFileError", DisplayStrategy.GuiOnly, new MessageCellParameters(null, new string[] { output }));
                }
                else
                {
                    returnCode = CommandReturnCodes.Success;
                }
            }
            // Any command other than Common.Delete returns Failure without a message.
            return new CommandResult(returnCode, null, messageCell);
        }

        /// <summary>
        /// Create a macro for this command
        /// </summary>
        /// <param name="command">Command for which a macro is supposed to be created.</param>
        /// <returns>Macro progId for the input command.</returns>
        public string CreateMacro(ICommand command)
        {
            // this method handles no commands
            return null;
        }

        /// <summary>
        /// Gets the undo behavior for one command
        /// </summary>
        /// <param name="command">Command for which a undo behavior is supposed to be evaluated.</param>
        /// <returns>TargetUndoBehavior of the input command.</returns>
        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            // this method handles no commands
            return TargetUndoBehavior.None;
        }

        /// <summary>
        /// Obtains texts to be displayed for each command
        /// </summary>
        /// <param name="command">Command for which descriptions are supposed to be evaluated.</param>
        /// <param name="simpleDescription">Simple description for the input command</param>
        /// <param name="detailedDescription">Detailed description for the input command</param>
        /// <param name="tooltipText">Tool tip for the input command</param>
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }

        #endregion ICommandTarget util

        #region Private

        private IWorkingContext m_WorkingContext;

        #endregion
    }
}
