// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.DomainServices
{
    public enum TargetOnlineState
    {
        CompareMode,
        Online,
        Offline,
        // a target online is connected and ready
        Ready = Online,
        Connected = Online,
    }
}
