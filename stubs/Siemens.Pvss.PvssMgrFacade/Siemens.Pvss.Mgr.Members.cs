// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr
{
    public partial class Facade
    {
        public dynamic onDistManagerSystemNums(params object[] a) { return null; }
    }
}
