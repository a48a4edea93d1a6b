/*
 * Command target for the quick-compare action that picks the left comparison object. It executes
 * only for its own command ID. A single selected browsable is offered to the pair manager, and any
 * other selection resets the left choice. The enabled state of the command UI is delegated to the
 * injected filter.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    internal sealed class SelectLeftCompareObjectCommandTargetHandler : ICommandTarget
    {
        /// <summary>
        /// Command ID that IsResponsible, Execute, GetDescription and UpdateCommandUI all match
        /// against.
        /// </summary>
        public const string CommandID = "IECPL.BlockLogic.QuickCompare.SelectLeftObject";

        private readonly IQuickComparePairManager m_ComparePairManager;
        private readonly ISelectLeftQuickCompareObjectFilter m_QuickCompareObjectFilter;

        public SelectLeftCompareObjectCommandTargetHandler(IQuickComparePairManager comparePairManager,
                                                           ISelectLeftQuickCompareObjectFilter quickCompareObjectFilter)
        {
            m_ComparePairManager = comparePairManager;
            m_QuickCompareObjectFilter = quickCompareObjectFilter;
        }

        /// <summary>
        /// Macro recording is not available for this command.
        /// </summary>
        string ICommandTarget.CreateMacro(ICommand command)
        {
            throw new NotSupportedException();
        }

        CommandResult ICommandTarget.Execute(ICommand command)
        {
            // Execute is expected only after IsResponsible has accepted the command; any other ID
            // throws ArgumentException.
            if (command.CommandID != CommandID)
                throw new ArgumentException("Received unexpected CommandID " + command.CommandID + "!", nameof(command));

            var selectedObjects = command.CommandObjects;
            // Exactly one command object, which must be an IBrowsable; zero, several, a null list
            // or a non-browsable object all give null.
            var selectedObject = selectedObjects?.Count == 1 ? selectedObjects[0] as IBrowsable : null;
            var quickCompareManager = m_ComparePairManager;
            // Without a pair manager the command does nothing but still reports Ok.
            if (quickCompareManager == null)
            {
                return new CommandResult(CommandReturnCodes.Ok);
            }

            if (selectedObject != null)
            {
                // The result of TryAcceptLeftSelection is ignored; Execute returns Ok whether or
                // not the selection was accepted.
                quickCompareManager.TryAcceptLeftSelection(selectedObject);
            }
            else
            {
                quickCompareManager.ResetLeftSelection();
            }

            return new CommandResult(CommandReturnCodes.Ok);
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription,
                                           out MultiLanguageString detailedDescription,
                                           out MultiLanguageString tooltipText)
        {
            if (command.CommandID != CommandID)
                throw new ArgumentException("Received unexpected CommandID " + command.CommandID + "!", nameof(command));
            // All three texts are empty strings.
            simpleDescription = new MultiLanguageString(string.Empty);
            detailedDescription = new MultiLanguageString(string.Empty);
            tooltipText = new MultiLanguageString(string.Empty);
        }

        /// <summary>
        /// Not applicable, so the command is not entered into undo handling.
        /// </summary>
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NotApplicable;
        }

        bool ICommandTarget.IsResponsible(ICommand command)
        {
            return command.CommandID == CommandID;
        }

        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            // Returning false signals that this target did not update the UI for a foreign
            // command.
            if (command.CommandID != CommandID)
                return false;

            // Enabled follows the filter's decision over the current command objects.
            updateUi.Enabled = m_QuickCompareObjectFilter.ComputeEnabledState(command.CommandObjects);

            return true;
        }
    }
}
