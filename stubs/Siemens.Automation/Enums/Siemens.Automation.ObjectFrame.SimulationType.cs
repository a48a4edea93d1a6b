// Stand-in: enum Siemens.Automation.ObjectFrame.SimulationType.
namespace Siemens.Automation.ObjectFrame
{
    public enum SimulationType
    {
        Normal,
        TagSimulator,
        WithDebugger,
        SimulationStandalone = Normal,
        SimulationTag = TagSimulator,
        SimulationScript = WithDebugger,
    }
}
