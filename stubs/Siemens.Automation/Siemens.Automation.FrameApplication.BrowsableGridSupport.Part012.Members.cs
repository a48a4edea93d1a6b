// Stand-in (plain) members of Siemens.Automation.FrameApplication.BrowsableGridSupport that part 012 calls.
using System;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public partial class BrowsableGridColumnInfo
    {
        public dynamic ColumnWidth { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ResourceAssemblyName { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ResourceId { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ResourceName { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic CellPainter { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ReadOnly { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ColumnName { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic DisplayStyle { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
}
