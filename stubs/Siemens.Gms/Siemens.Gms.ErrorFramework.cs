// Stand-in declarations for outside types that the engine part names (Siemens.Gms.ErrorFramework); members live in the hand-written files beside.
namespace Siemens.Gms.ErrorFramework
{
    internal static class NamespaceMarker_ErrorFramework { }
}
