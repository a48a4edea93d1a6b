// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Tree
{
    public partial class InvSrvTreeGetChilds
    {
    }
}
