// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Comm.Regex); members live in the hand-written files beside.
namespace Siemens.Gms.Comm.Regex
{
    public unsafe partial class RegexFunction : System.Text.RegularExpressions.Regex { }
    public unsafe partial class RegexFunctionHierarchy1 : System.Text.RegularExpressions.Regex { }
    public unsafe partial class RegexFunctionHierarchyN : System.Text.RegularExpressions.Regex { }
    public unsafe partial class RegexOpenFunction : System.Text.RegularExpressions.Regex { }
}
