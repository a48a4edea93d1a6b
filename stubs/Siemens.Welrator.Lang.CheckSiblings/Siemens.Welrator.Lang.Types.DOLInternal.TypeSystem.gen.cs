// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem
{
    public partial class TypeSystemUtilities
    {
        public static string PrepareTypeName(string typeName, object isClassicPLC) { throw new System.NotImplementedException(); }
    }

}
