// Own types of the part (Siemens.Welrator.Lang.Consistency): only the members the parts call.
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
