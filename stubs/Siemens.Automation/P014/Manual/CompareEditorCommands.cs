// Stand-in (part 014): the host's compare editors, opened by command; each opened editor is kept as its command id and the names of its two sides.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
    public sealed partial class StandInCompareEditors : ICommandTarget
    {
        private static readonly string[] s_CommandIds = { "IECPL.BlockEditorFrame.Compare", "Compare.StartOfflineTagDetail", "Compare.StartOnlineTagDetail" };

        /// <summary>The editors opened: command id, then the names of the left and the right object.</summary>
        public List<string> Opened { get; } = new List<string>();

        public bool IsResponsible(ICommand command) { return s_CommandIds.Contains(command.CommandID); }
        public CommandResult Execute(ICommand command)
        {
            IEnumerable sides = command.CommandObjects as IEnumerable ?? new object[0];
            Opened.Add(command.CommandID + ": " + string.Join(" | ", sides.Cast<object>().Select(o => o is ICoreObject co ? co.GetName() : o?.ToString())));
            return new CommandResult(CommandReturnCodes.Succeeded);
        }
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI) { updateUI.Enabled = true; return true; }
        public TargetUndoBehavior GetUndoBehavior(ICommand command) { return TargetUndoBehavior.None; }
        public string CreateMacro(ICommand command) { return null; }
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = null;
        }
    }
}
