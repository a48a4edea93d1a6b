// Stand-in for the host framework types of Siemens.Automation.UI.Controls.Grid used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.UI.Controls.Grid
{
    public delegate void GridBeginDragEventArgs(object sender, Siemens.Automation.UI.Controls.BeginDragEventArgs e);
    public partial class SelectionDescription { }
    public partial class Selection { }
    public partial interface IGridElementAccess { }
    public partial class ImageCellPainter : CellPainter { }
    public partial class StringCellPainter : CellPainter { }
    public partial class StringCellEditor : CellEditor { }
}
