// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Tree); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Tree
{
    public unsafe partial class InvSrvTreeGetChilds : Siemens.Pvss.Mgr.Types.InvBase { }
}
