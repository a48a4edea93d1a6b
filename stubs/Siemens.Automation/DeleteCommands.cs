// Stand-in (part 014 sync): the host's delete commands (offline, on the device, of tags); each deletes its objects from the store and is kept as its command id and the names of its objects.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
    public sealed partial class StandInDeleteCommands : ICommandTarget
    {
        private static readonly string[] s_CommandIds = { "IECPL.Prepare.CommonDelete", "Common.OnlineDelete", "Common.Delete" };

        /// <summary>The commands run: command id, then the names of the objects deleted.</summary>
        public List<string> Executed { get; } = new List<string>();

        public bool IsResponsible(ICommand command) { return s_CommandIds.Contains(command.CommandID); }
        public CommandResult Execute(ICommand command)
        {
            List<ICoreObject> objects = ((IEnumerable)command.CommandObjects).Cast<ICoreObject>().ToList();
            foreach (var coreObject in objects)
                coreObject.Delete();
            Executed.Add(command.CommandID + ": " + string.Join(" | ", objects.Select(o => o.GetName())));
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
