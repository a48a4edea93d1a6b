// Stand-in (part 014): engineering host framework; only the members part 014 calls (the online states are a range that holds Ok).
namespace Siemens.Automation.DomainServices.OnlineTreeService
{
    public enum TargetDetailedOnlineState
    {
        TargetIsConnected = 0,
        TargetIsRedundantStandby = 1,
        TargetOnlineButNotProgrammable = 2,
        TargetServicesDisabled = 3,
        TargetInOfflineModeBecauseNotFullyAccessible = 4,
        None = 5,
        Connecting = 7,
        // The online states form a range (Online..OnlineWithWarningsInLimits, also read as COMMUNICATING..CommunicatingRunModeRunning);
        // a target that is online without remarks is Ok.
        Ok = 10,
        Online = Ok,
        COMMUNICATING = Ok,
        OnlineWithWarningsInLimits = 11,
        CommunicatingRunModeRunning = OnlineWithWarningsInLimits,
    }
}
