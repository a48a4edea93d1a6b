// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Gms.Comm.Regex
{
    public partial class RegexOpenFunction
    {
        public dynamic Match(params object[] a) { return null; }
    }
}
