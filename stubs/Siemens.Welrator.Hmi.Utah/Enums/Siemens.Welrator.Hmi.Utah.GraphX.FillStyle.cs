// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public enum FillStyle
    {
        NoFilling,
        Solid,
        Gradient,
        HorizontalGradient,
        VerticalGradient,
        MediumGradient,
        LargeGradient,
        Vertical,
        Horizontal,
        RadialGradient,
        None,
        HmiColorStyle,
        HmiColorStyleDegree,
        LinearGradientRight,
        LinearGradientUp,
        T_FslFillStyleTypeUndefined,
        FslInvisibleBorder,
        FslNone
    }
}
