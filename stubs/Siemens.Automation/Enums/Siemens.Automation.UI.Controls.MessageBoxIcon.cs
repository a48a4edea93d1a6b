// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.UI.Controls
{
    public enum MessageBoxIcon { None, Error, Warning, Information, Question, Hand }
}
