// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.TypeSystem.DOLInternal): only the members the parts call.
namespace Siemens.Welrator.Lang.TypeSystem.DOLInternal
{
    public partial class TypeConverterExtensions
    {
    }

}
