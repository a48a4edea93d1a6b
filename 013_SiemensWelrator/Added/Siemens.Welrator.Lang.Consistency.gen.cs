// Missing own types (Siemens.Welrator.Lang.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency
{
    public partial class OnDispose
    {
        public static global::System.IDisposable DoNothing() { throw new System.NotImplementedException(); }
    }

}
