// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.CommonServices.Compare.Core
{
    public enum CompareResults
    {
        LeftOnly,
        EqualsButSubordinateDifferences,
        Different,
        Equal,
        DifferencesDetected,
        None,
        Unequal,
    }
}
