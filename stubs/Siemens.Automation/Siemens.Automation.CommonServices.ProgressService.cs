// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.ProgressService): only the members the parts call.
namespace Siemens.Automation.CommonServices.ProgressService
{
    /// <summary>The context of the action that runs now (one a kind, per thread): it is active from when it enters until it leaves.</summary>
    public partial class ActionContext<T> where T : class
    {
        [System.ThreadStatic]
        private static T s_Active;

        public static T TryGetActiveContext() { return s_Active; }

        public static void Enter(T context) { s_Active = context; }

        public static void Leave(T context) { if (ReferenceEquals(s_Active, context)) s_Active = null; }
    }

}
