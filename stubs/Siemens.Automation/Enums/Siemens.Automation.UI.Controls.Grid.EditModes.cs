// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.UI.Controls.Grid
{
    public enum EditModes { None, MouseEvent }
}
