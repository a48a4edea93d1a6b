// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.BlockInterface): only the members the parts call.
namespace Siemens.Welrator.Lang.BlockInterface
{
    public partial class ServiceProviderHelper
    {
        public static T AccessService<T>(object arg0) { throw new System.NotImplementedException(); }
    }

}
