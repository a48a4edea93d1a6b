// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Gms.Mgr.Dp
{
    public partial class DpProperty
    {
    }
}
