// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.UI.Controls
{
    [System.Flags] public enum GroupBoxStyles { Standard = 0, ContentTitle = 1, WithFrameAndBluelineBackgroundDark = 2, Plain = 4, Frame = 8, EmbeddedFrame = 16, CaptionRectangleInside = 32, Browser = 64, Fixed = 128, Flat = 256 }
}
