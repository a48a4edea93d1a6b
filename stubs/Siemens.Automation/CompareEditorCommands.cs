// Stand-in (part 014): host commands the compare hands on (its compare editors, download and upload); each run is kept as its command id and the names of its objects.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
    public sealed partial class StandInHostCommands : ICommandTarget
    {
        private readonly string[] m_CommandIds;

        public StandInHostCommands(params string[] commandIds) { m_CommandIds = commandIds; }

        /// <summary>The commands run: command id, then the names of its objects.</summary>
        public List<string> Executed { get; } = new List<string>();

        public bool IsResponsible(ICommand command) { return m_CommandIds.Contains(command.CommandID); }
        public CommandResult Execute(ICommand command)
        {
            IEnumerable objects = command.CommandObjects as IEnumerable ?? new object[0];
            Executed.Add(command.CommandID + ": " + string.Join(" | ", objects.Cast<object>().Select(o => o is ICoreObject co ? co.GetName() : o?.ToString())));
            return new CommandResult(CommandReturnCodes.Ok);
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
