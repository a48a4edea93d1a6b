// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr
{
    public unsafe partial class Facade { }
}
