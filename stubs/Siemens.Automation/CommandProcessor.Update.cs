// Stand-in (part 014): the host's command processor updates a command's menu entry through the command target responsible for it.
using System.Linq;

namespace Siemens.Automation.Basics
{
    public partial class CommandProcessor
    {
        /// <summary>The first target responsible for the command sets the entry's state; with none, the entry is left as it is.</summary>
        public void UpdateUI(ICommandUIUpdate updateUI, ICommand command)
        {
            m_Targets.FirstOrDefault(t => t.IsResponsible(command))?.UpdateCommandUI(command, updateUI);
        }
    }
}
