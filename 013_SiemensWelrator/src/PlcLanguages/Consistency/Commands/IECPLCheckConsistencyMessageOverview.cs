namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CommonServices.ObjectsManagement;
    using Siemens.Welrator.Lang.Consistency.MessageOverview;

    /// <summary>
    /// Check consistency message overview command.
    /// </summary>
    internal sealed class IECPLCheckConsistencyMessageOverview : ConsistencyCommandTargetBase
    {
        /// <summary>
        /// Check consistency message overview command constructor.
        /// </summary>
        /// <param name="workingContext">Working context container.</param>
        public IECPLCheckConsistencyMessageOverview(IWorkingContext workingContext) : base(workingContext)
        {
        }

        /// <summary>
        /// Provides the identifier of the command (unique in the scope of WELRATOR).
        /// </summary>
        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.IECPLCheckConsistencyMessageOverview"; }
        }

        /// <summary>
        /// Updates the command user interface.
        /// </summary>
        /// <param name="command">Check consistency command.</param>
        /// <param name="updateUI">User interface for check consistency settings.</param>
        /// <returns>True, if the command user interface was updated.</returns>
        [CLSCompliant(false)]
        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            // Always enabled, whatever the selection.
            updateUI.Enabled = true;
            return true;
        }

        /// <summary>
        /// Executes check consistency settings command.
        /// </summary>
        /// <param name="command">Check consistency command.</param>
        /// <returns>Check consistency command result.</returns>
        public override CommandResult Execute(ICommand command)
        {
            var result = new CommandResult(CommandReturnCodes.Successful);

            var consistencyMessageOverview = new ConsistencyMessageOverview();
            // Modal: the command returns only after the dialog closes, and always reports
            // Successful.
            consistencyMessageOverview.ShowDialog();
            return result;
        }
    }
}
