// Stand-in: the communication library's reference patterns: "@Property" (open function), "Function[.Property]",
// and function hierarchies "A/B" (one level) or "A/B/C..." (any depth).
namespace Siemens.Gms.Comm.Regex
{
    public partial class RegexOpenFunction { public RegexOpenFunction() : base(@"^@(?<PropertyName>[\w\.]*)$") { } }
    public partial class RegexFunction { public RegexFunction() : base(@"^(?<FunctionName>\w+)(?:\.(?<PropertyName>[\w\.]+))?$") { } }
    public partial class RegexFunctionHierarchy1 { public RegexFunctionHierarchy1() : base(@"^(?<Parent>\w+)/(?<Child>\w+)$") { } }
    public partial class RegexFunctionHierarchyN { public RegexFunctionHierarchyN() : base(@"^(?<Path>\w+(?:/\w+)+)$") { } }
}
