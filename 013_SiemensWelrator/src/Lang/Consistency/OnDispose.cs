// Missing own types (Siemens.Welrator.Lang.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency
{
    public partial class OnDispose
    {
        public static global::System.IDisposable DoNothing() { return new Nothing(); }

        private sealed class Nothing : global::System.IDisposable
        {
            public void Dispose() { }
        }
    }

}
