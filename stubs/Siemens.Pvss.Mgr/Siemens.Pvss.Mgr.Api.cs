// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Api); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Api
{
    internal static class NamespaceMarker_Api { }
}
