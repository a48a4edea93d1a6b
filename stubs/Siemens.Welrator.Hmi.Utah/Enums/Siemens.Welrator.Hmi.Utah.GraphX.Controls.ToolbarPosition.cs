// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls
{
    public enum ToolbarPosition
    {
        Top,
        Bottom
    }
}
