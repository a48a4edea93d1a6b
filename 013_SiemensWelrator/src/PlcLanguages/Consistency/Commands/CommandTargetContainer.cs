using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.IPE.Framework;
using Siemens.Automation.CommonServices.UserManagement;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// Command target container, which contains the command targets for the PLC language consistency check.
    /// </summary>
    internal sealed class CommandTargetContainer : ICommandTarget
    {
        /// <summary>
        /// The command targets
        /// </summary>
        private readonly IList<ConsistencyCommandTargetBase> m_CommandTargets;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandTargetContainer"/> class.
        /// </summary>
        public CommandTargetContainer()
        {
            m_CommandTargets = new List<ConsistencyCommandTargetBase>();
        }

        /// <summary>
        /// Adds the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        public void Add(ConsistencyCommandTargetBase command)
        {
            // Null is rejected here, so GetResponsibleTarget can read CommandIdentifier without a
            // null check.
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Duplicate identifiers are accepted, but only the first target added with a given
            // identifier is ever reached.
            m_CommandTargets.Add(command);
        }

        /// <summary>
        /// Returns a macro representation of the command. 
        /// The representation must include all necessary parameters to reproduce the command once in the given context.
        /// </summary>
        /// <param name="command">Object (ICommand-Instance) that holds the situational data of the command.</param>
        /// <returns>
        /// The macro that represents the command.
        /// </returns>
        public string CreateMacro(ICommand command)
        {
            //At this time (State of the AddIn) we don't need Macro handling
            return string.Empty;
        }

        /// <summary>
        /// This method is used internally and is not meant for external use.
        /// </summary>
        /// <param name="command">Object (ICommand-Instance) that holds the situational data of the command.</param>
        /// <returns>
        /// Result of command execution.
        /// </returns>
        public CommandResult Execute(ICommand command)
        {
            ICommandTarget responsibleTarget = this.GetResponsibleTarget(command);
            if (responsibleTarget != null)
            {
                return responsibleTarget.Execute(command);
            }

            // A command whose ID matches no registered target ends as NoProcessingTarget rather
            // than throwing.
            return new CommandResult(CommandReturnCodes.NoProcessingTarget);
        }

        /// <summary>
        /// Provides the simple, detailed and tooltip descriptions of a command.
        /// </summary>
        /// <param name="command">Object (ICommand-Instance) that holds the situational data of the command.</param>
        /// <param name="simpleDescription">The simple description.</param>
        /// <param name="detailedDescription">The detailed description.</param>
        /// <param name="tooltipText">The tooltip text.</param>
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }

        /// <summary>
        /// Gets the undo behavior of a command. This information is normally used by the undo stack.
        /// </summary>
        /// <param name="command">Object (ICommand-Instance) that holds the situational data of the command.</param>
        /// <returns>
        /// The undo behavior.
        /// </returns>
        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.None;
        }

        /// <summary>
        /// Identifies, whether the object is responsible for the command.
        /// </summary>
        /// <param name="command">Object (ICommand-Instance) that holds the situational data of the command.</param>
        /// <returns>
        /// true, if responsible, false if not.
        /// </returns>
        [CLSCompliant(false)]
        public bool IsResponsible(ICommand command)
        {
            ICommandTarget responsibleTarget = this.GetResponsibleTarget(command);
            // An unknown command ID makes the container not responsible. A matching target still
            // decides for itself.
            return (responsibleTarget != null) ? responsibleTarget.IsResponsible(command) : false;
        }

        /// <summary>
        /// Checks whether a command has to be enabled for execution.
        /// Possible command UIs must be procalimed in the constructor of the CommandSetup class.
        /// </summary>
        /// <param name="command">Object (ICommand-Instance) that holds the situational data of the command.</param>
        /// <param name="updateUI">Object (ICommandUIUpdate-Instance) that must be used of the user interface is changed.</param>
        /// <returns>
        /// true, if the command successfully was processed. If false is returned the Framework assumes a user interface and command state of disabled.
        /// </returns>
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            ICommandTarget responsibleTarget = this.GetResponsibleTarget(command);
            // Returning false makes the framework treat the command as disabled.
            return (responsibleTarget != null) ? responsibleTarget.UpdateCommandUI(command, updateUI) : false;
        }

        /// <summary>
        /// Gets the responsible target.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <returns>Returns the responsible target</returns>
        private ICommandTarget GetResponsibleTarget(ICommand cmd)
        {
            // Exact, case-sensitive string match against the ICommand ID; the first match in
            // insertion order wins.
            return m_CommandTargets.FirstOrDefault(cmdTarget => cmdTarget.CommandIdentifier == cmd.CommandID);
        }
    }
}
