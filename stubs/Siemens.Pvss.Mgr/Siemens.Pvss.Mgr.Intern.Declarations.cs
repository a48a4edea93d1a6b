// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Intern); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Intern
{
    public unsafe partial class Cache { }
    public unsafe partial class ContextITrace { }
}
