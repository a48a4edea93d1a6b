// Stand-in (plain) members of Siemens.Automation.FrameApplication.BrowsableGridSupport that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public partial class BrowsableGridColumnInfo
    {
        public dynamic ColumnWidth { get; set; }
        public dynamic ResourceAssemblyName { get; set; }
        public dynamic ResourceId { get; set; }
        public dynamic ResourceName { get; set; }
        public dynamic CellPainter { get; set; }
        public dynamic ReadOnly { get; set; }
        public dynamic ColumnName { get; set; }
        public dynamic DisplayStyle { get; set; }
    }
    public partial class BrowsableGridCreator
    {
        public static dynamic CreateGrid(params object[] args) { return null; }
        public static dynamic UpdateGrid(params object[] args) { return null; }
    }
}
