// Stand-in for the engineering host framework (Siemens.Automation.Basics): only the members the parts call.
namespace Siemens.Automation.Basics
{
    public enum WorkingContextEnvironment
    {
        Compiler,
        Default,
        Tia,
        LimitedOnline,
        Offline,
    }

}
