// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Comm.RegexLib); members live in the hand-written files beside.
namespace Siemens.Gms.Comm.RegexLib
{
    internal static class NamespaceMarker_RegexLib { }
}
