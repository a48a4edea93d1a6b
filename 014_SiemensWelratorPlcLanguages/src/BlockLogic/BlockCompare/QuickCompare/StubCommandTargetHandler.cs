/*
 * No-op command target: it never claims a command and, when asked, reports Ok without acting or
 * updating any UI.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    internal sealed class StubCommandTargetHandler : ICommandTarget
    {
        string ICommandTarget.CreateMacro(ICommand command)
        {
            // Macro creation is unsupported, as in the other quick-compare targets.
            throw new NotSupportedException();
        }

        CommandResult ICommandTarget.Execute(ICommand command)
        {
            // Succeeds without doing anything, whatever command it receives.
            return new CommandResult(CommandReturnCodes.Ok);
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription,
                                           out MultiLanguageString detailedDescription,
                                           out MultiLanguageString tooltipText)
        {
            // Descriptions are empty for every command.
            simpleDescription = new MultiLanguageString(string.Empty);
            detailedDescription = new MultiLanguageString(string.Empty);
            tooltipText = new MultiLanguageString(string.Empty);
        }

        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NotApplicable;
        }

        bool ICommandTarget.IsResponsible(ICommand command)
        {
            // Never responsible, so command routing does not pick this target on its own account.
            return false;
        }

        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            // False means the command UI is left unchanged.
            return false;
        }
    }
}
