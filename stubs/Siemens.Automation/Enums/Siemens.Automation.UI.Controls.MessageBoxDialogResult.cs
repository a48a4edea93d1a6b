// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.UI.Controls
{
    public enum MessageBoxDialogResult { None, OK, Cancel, Yes, No }
}
