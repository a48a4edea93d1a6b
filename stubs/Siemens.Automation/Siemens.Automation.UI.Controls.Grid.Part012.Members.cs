// Stand-in (plain) members of Siemens.Automation.UI.Controls.Grid that part 012 calls.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class Grid
    {
        public dynamic RowHeader { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public GridBody Body { get; } = new GridBody();
        public dynamic GridLayout { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        /// <summary>The control that shows the grid: the grid itself.</summary>
        public System.Windows.Forms.Control BaseControl { get { return this; } }
        public dynamic SelectionMode { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class SelectEventArgs
    {
        public dynamic SelectedAreas { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class GridMouseEventArgs
    {
        /// <summary>The column clicked (its name) and the row clicked (the property container of its browsable).</summary>
        public object ColumnIdentifier { get; set; }
        public object RowIdentifier { get; set; }
    }
    public partial class Selection
    {
        public dynamic SelectionAreaList { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class SelectionDescription
    {
        public dynamic SelectedRowsHash { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial interface IGridElementAccess
    {
        dynamic Columns { get; set; }
    }
    public partial class SelectionManager
    {
        public dynamic CreateSelection(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
    }
    public partial class GridBody
    {
        public dynamic Columns { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic Rows { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic EditCell(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
    }
}
