// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Dp); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Dp
{
    public unsafe partial class DpProperty { }
}
