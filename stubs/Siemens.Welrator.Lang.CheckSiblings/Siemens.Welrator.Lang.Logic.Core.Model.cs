// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Logic.Core.Model): only the members the parts call.
namespace Siemens.Welrator.Lang.Logic.Core.Model
{
    /// <summary>A disposable that runs an action when it is disposed (once), or does nothing.</summary>
    public partial class OnDispose : global::System.IDisposable
    {
        private System.Action m_Action;

        private OnDispose(System.Action action) { m_Action = action; }

        public static global::System.IDisposable DoNothing() { return new OnDispose(null); }
        public static global::System.IDisposable Invoke(System.Action arg0) { return new OnDispose(arg0); }

        public void Dispose()
        {
            System.Action action = m_Action;
            m_Action = null;
            if (action != null) action();
        }
    }

}
