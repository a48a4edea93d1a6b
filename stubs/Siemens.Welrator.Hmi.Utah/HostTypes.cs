// Stand-in host object types that the device proxies register with the type resolver: plain property bags.
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial class Bar : HmiScreenItem { }

    public partial class ScreenWindow : HmiScreenItem { }

    public partial class TrendView : HmiScreenItem { }

    public partial class UserView : HmiScreenItem { }

    public partial class PreviewScreen : HmiScreen { }

    public partial class ScreenView : HmiScreen { }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls
{
    public partial class AlarmControl : HmiScreenItem { }

    public partial class FunctionTrendControl : HmiScreenItem { }

    public partial class OnlineTableControl : HmiScreenItem { }

    public partial class OnlineTrendControl : HmiScreenItem { }

    public partial class PLCCodeViewer : HmiScreenItem { }

    public partial class UserArchiveControl : HmiScreenItem { }
}

namespace Siemens.Welrator.Hmi.Utah.Modules.ScreenModules
{
    public partial class ScreenModuleView : HmiScreenItem { }
}

namespace Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design
{
    public partial class ScreenModuleEditorView : HmiScreen { }
}
