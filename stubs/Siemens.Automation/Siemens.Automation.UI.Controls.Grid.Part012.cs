// Stand-in for the host framework types of Siemens.Automation.UI.Controls.Grid used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class Grid : System.Windows.Forms.Control { }
    public partial class SelectEventArgs : EventArgs { }
    public delegate void SelectedEventHandler(object sender, SelectEventArgs e);
    public partial class GridMouseEventArgs : System.Windows.Forms.MouseEventArgs
    {
        public GridMouseEventArgs(System.Windows.Forms.MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
    }
    public partial interface IViewData { }
    public partial class CellPainter { }
    public partial class CellEditor { }
    public delegate void GridBeginDragEventArgs(object sender, Siemens.Automation.UI.Controls.BeginDragEventArgs e);
    public partial class SelectionDescription { }
    public partial class Selection { }
    public partial interface IGridElementAccess { }
    public partial class ImageCellPainter : CellPainter { }
    public partial class StringCellPainter : CellPainter { }
    public partial class StringCellEditor : CellEditor { }
}
