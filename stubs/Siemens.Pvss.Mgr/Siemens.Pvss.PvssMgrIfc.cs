// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.PvssMgrIfc); members live in the hand-written files beside.
namespace Siemens.Pvss.PvssMgrIfc
{
    internal static class NamespaceMarker_PvssMgrIfc { }
}
