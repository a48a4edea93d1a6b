// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.API): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.API
{
    public partial class SplTypes
    {
        public static dynamic GetCompatibilityWrapperFactory() { throw new System.NotImplementedException(); }
    }

}
