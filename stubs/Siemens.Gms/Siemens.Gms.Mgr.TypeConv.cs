// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.TypeConv); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.TypeConv
{
    internal static class NamespaceMarker_TypeConv { }
}
