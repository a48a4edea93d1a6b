// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hwcn.Model.HmiModel, only the members part 011 uses.
namespace Siemens.Welrator.Hwcn.Model.HmiModel
{
    internal static partial class P011NamespaceMarker { }
}
