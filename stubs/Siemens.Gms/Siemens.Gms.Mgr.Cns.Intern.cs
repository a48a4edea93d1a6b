// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Cns.Intern); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Cns.Intern
{
    internal static class NamespaceMarker_Intern { }
}
