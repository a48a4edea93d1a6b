// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.DomainServices.OnlineTreeService
{
    public enum TargetDetailedOnlineState
    {
        TargetIsConnected,
        TargetIsRedundantStandby,
        TargetOnlineButNotProgrammable,
        TargetServicesDisabled,
        TargetInOfflineModeBecauseNotFullyAccessible,
        None,
        Ok,
        Connecting,
        COMMUNICATING,
        CommunicatingRunModeRunning,
        Online,
        OnlineWithWarningsInLimits,
    }
}
