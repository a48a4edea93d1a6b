// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Toolbox.DotNet.Event): only the members the parts call.
namespace Siemens.Welrator.Lang.Toolbox.DotNet.Event
{
    /// <summary>A declaration a source gives: its name and namespace, its kind and the name it is declared under.</summary>
    public partial class DeclarationData
    {
        public DeclarationData(string name, string @namespace, object kind, string declaredName) { Name = name; Namespace = @namespace; Kind = kind; DeclaredName = declaredName; }
        public string Name { get; }
        public string Namespace { get; }
        public object Kind { get; }
        public string DeclaredName { get; }
    }

}
