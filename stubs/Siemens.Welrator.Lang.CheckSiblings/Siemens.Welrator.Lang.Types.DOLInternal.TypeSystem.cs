// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem): only the members the parts call.
namespace Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem
{
    public partial class TypeSystemUtilities
    {
        /// <summary>A type name as the type system compares names, without regard to case: upper case, as the library keeps its names (the stand-in type system spells a name alike on classic and other PLCs).</summary>
        public static string PrepareTypeName(string typeName, bool isClassicPLC) { return typeName.ToUpperInvariant(); }
    }

}
