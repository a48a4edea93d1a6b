// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.Basics
{
    public enum PreDetachResults {
        Ok = 0,
        CanUnload = Ok,
        Now = Ok,
        DetachAllowed = Ok,
        OK = Ok,
        Allow = Ok,
        DetachOk = Ok,
        CanDetach = Ok,
        UnloadOk = Ok,
        Allowed = Ok,
        Cancel = 1,
        Detach = 2,
        Success = 3,
        Esrt_Standby = 4,
    }
}
