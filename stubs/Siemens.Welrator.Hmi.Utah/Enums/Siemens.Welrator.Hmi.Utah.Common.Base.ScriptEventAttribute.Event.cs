// Stand-in enum of the HMI object model: script event ids by name, numbered as the fragments number them.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public partial class ScriptEventAttribute
    {
        public enum Event
        {
            Activate = 0,
            Loaded = 1,
            ToolbarButtonClicked = 2,
            PropertyChanged = 3,
            ToolbarButtonPropertyChanged = 4,
            StatusbarElementPropertyChanged = 5,
            TrendWindowPropertyChanged = 6,
            TrendPropertyChanged = 7,
            XAxisPropertyChanged = 8,
            YAxisPropertyChanged = 9,
        }
    }
}
