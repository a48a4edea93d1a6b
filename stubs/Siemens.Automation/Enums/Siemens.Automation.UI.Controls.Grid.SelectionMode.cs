// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.UI.Controls.Grid
{
    public enum SelectionMode { None, SingleRow, MultiRow, Cell, ScrollSelectionAlways, CellRow, SelectCell, SingleCellOrRow, FullRow }
}
