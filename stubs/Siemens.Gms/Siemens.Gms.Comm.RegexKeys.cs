// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Comm.RegexKeys); members live in the hand-written files beside.
namespace Siemens.Gms.Comm.RegexKeys
{
    internal static class NamespaceMarker_RegexKeys { }
}
