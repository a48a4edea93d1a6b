// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Security); members live in the hand-written files beside.
namespace Siemens.Gms.Security
{
    public unsafe partial struct IOperationContextStore { }
    public unsafe partial struct OperationContext { }
}
