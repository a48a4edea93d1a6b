// Stand-in enum of the renderer: how a screen's window frame is drawn. (WindowFrameType)2 is the softkey bar
// (the StandardTP700P PE1501 palette is the softkey-bar palette of its PE1711 successor).
namespace Siemens.Welrator.Hmi.PL.GraphX.Renderer
{
    public enum WindowFrameType
    {
        Classic0 = 0,
        Flat = 1,
        SoftkeyBar = 2,
        Advanced = 3,
    }
}
