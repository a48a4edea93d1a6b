// Stand-in for the host framework types of Siemens.Automation.FrameApplication.BrowsableGridSupport used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public partial class BrowsableGridColumnInfo { }
    public partial interface IBrowsingSupport { }
    public partial interface IColumnSupport { }
    public partial interface IContextMenuSupport { }
    public partial interface ICreateNewObjectSupport { }
    public partial interface IDragDropSupport { }
    public partial interface IGridSupportFactory { }
    public partial interface IInitializationSupport { }
    public partial interface ISortingSupport { }
    public partial interface IToolTipSupport { }
    public partial class BrowsableGridSupport
    {
        [Flags]
        public enum Supports { None = 0, Commit = 1, CellSelection = 2, AddNewRow = 4 }
    }
    public partial class BrowsableGridCreator { }
}

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData
{
    public partial interface IBrowsableProvider { }
    public partial class EmptyBrowsableProvider : IBrowsableProvider { }
}
