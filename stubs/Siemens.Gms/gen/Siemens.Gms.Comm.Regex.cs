// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Comm.Regex); members live in the hand-written files beside.
namespace Siemens.Gms.Comm.Regex
{
    public unsafe partial class RegexFunction { }
    public unsafe partial class RegexFunctionHierarchy1 { }
    public unsafe partial class RegexFunctionHierarchyN { }
    public unsafe partial class RegexOpenFunction { }
}
