// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Logic.Core.Model): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Logic.Core.Model
{
    public partial class OnDispose
    {
        public static global::System.IDisposable DoNothing() { throw new System.NotImplementedException(); }
        public static global::System.IDisposable Invoke(System.Action arg0) { throw new System.NotImplementedException(); }
    }

}
