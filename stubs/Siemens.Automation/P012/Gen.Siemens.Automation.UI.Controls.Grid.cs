// Stand-in (plain) members of Siemens.Automation.UI.Controls.Grid that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class Grid
    {
        public dynamic Bodies { get; set; }
        public dynamic RowHeader { get; set; }
        public GridBody Body { get; } = new GridBody();
        public dynamic GridLayout { get; set; }
        public dynamic BaseControl { get; set; }
        public dynamic SelectionMode { get; set; }
    }
    public partial class SelectEventArgs
    {
        public dynamic SelectedAreas { get; set; }
    }
    public partial class GridMouseEventArgs
    {
        public dynamic ColumnIdentifier { get; set; }
        public dynamic RowIdentifier { get; set; }
    }
    public partial class Selection
    {
        public dynamic SelectionAreaList { get; set; }
    }
    public partial class SelectionDescription
    {
        public dynamic SelectedRowsHash { get; set; }
    }
    public partial interface IGridElementAccess
    {
        dynamic Columns { get; set; }
    }
}
