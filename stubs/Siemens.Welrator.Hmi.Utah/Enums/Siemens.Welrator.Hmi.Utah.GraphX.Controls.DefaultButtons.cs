// Stand-in enum of the HMI object model: the keyboard navigation buttons a control offers.
namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls
{
    public enum DefaultButtons
    {
        Up,
        Right,
        Down,
        Left,
        Enter,
    }
}
