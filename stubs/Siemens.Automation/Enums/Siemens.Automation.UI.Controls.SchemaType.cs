// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.UI.Controls
{
    public enum SchemaType { Default, Standard, Specific, AutomationObjects, Normal }
}
