// Stand-in declarations for outside types that the engine part names (Siemens.Gms.TraceCppLib); members live in the hand-written files beside.
namespace Siemens.Gms.TraceCppLib
{
    public unsafe partial struct ITrace { }
    public unsafe partial struct ITraceBackEnd { }
}
