// Stand-in: Siemens.Automation.UI.Controls, only the members part 011 uses.
namespace Siemens.Automation.UI.Controls
{
    public partial interface IThemeManager
    {
        global::Siemens.Welrator.Hmi.Global.Common.Services.IInstance Instance { get; }
    }
}
