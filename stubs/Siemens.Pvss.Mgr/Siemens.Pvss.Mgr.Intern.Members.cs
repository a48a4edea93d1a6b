// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Intern
{
    public partial class Cache
    {
        public static dynamic InternalGetCommandDefinition(params object[] a) { return null; }
    }
    public partial class ContextITrace
    {
        public static dynamic Context;
    }
}
