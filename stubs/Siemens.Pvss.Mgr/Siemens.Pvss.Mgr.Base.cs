// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Base); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Base
{
    internal static class NamespaceMarker_Base { }
}
