// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Security.PlugIn); members live in the hand-written files beside.
namespace Siemens.Gms.Security.PlugIn
{
    internal static class NamespaceMarker_PlugIn { }
}
