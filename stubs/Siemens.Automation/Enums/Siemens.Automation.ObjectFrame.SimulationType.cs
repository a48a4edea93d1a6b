// Stand-in (generated from the callers in part 011): enum Siemens.Automation.ObjectFrame.SimulationType.
namespace Siemens.Automation.ObjectFrame
{
    public enum SimulationType
    {
        SimulationStandalone,
        SimulationTag,
        SimulationScript,
        Normal,
        TagSimulator,
        WithDebugger,
    }
}
