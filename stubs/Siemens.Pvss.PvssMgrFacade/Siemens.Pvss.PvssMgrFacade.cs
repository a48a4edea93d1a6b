// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.PvssMgrFacade); members live in the hand-written files beside.
namespace Siemens.Pvss.PvssMgrFacade
{
    internal static class NamespaceMarker_PvssMgrFacade { }
}
