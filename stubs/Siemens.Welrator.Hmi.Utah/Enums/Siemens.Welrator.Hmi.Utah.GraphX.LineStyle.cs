// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    [System.Flags]
    public enum LineStyle : long
    {
        InsetStyle = 1,
        Solid = 2,
        Style3D = 4,
        None = 8,
        Curved3D = 16,
        No = 32,
        Transparent = 64,
        DashDot = 128,
        Single = 256,
        Raised = 512,
        Gradient = 1024,
        NoLine = 2048,
        Invisible = 4096,
        StyleDashed = 8192,
        T_FslLineStyleTypeUndefined = 16384,
        FslInvisible = 32768,
        FslInsetFeldBackground = 65536
    }
}
