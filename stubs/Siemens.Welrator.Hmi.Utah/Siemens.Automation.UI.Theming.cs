// Stand-in: Siemens.Automation.UI.Theming, only the members part 011 uses.
namespace Siemens.Automation.UI.Theming
{
    public partial class ThemeManager
    {
        public static global::Siemens.Welrator.Hmi.Global.Common.Services.IInstance Instance { get; set; }
    }
}
