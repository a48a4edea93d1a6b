// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.Modules.ScreenModules
{
    public enum ResizeRules
    {
        None,
        NoRangeCheckInfo,
        Fixed,
        MenuBar,
        ToolBar,
        Scale,
        Content,
        Circular,
        Block,
        KeepWidth,
        KeepHeight,
        KeepWidthFitsHeight,
        KeepHeightFitsWidth
    }
}
