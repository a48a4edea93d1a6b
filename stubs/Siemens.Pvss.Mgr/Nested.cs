// Stand-in: nested types of the manager framework's cache and manager info.
namespace Siemens.Pvss.Mgr.Intern
{
    public partial class Cache
    {
        public class Dict1FunctionId : Siemens.Pvss.Mgr.Cache.Dict1FunctionId { }
        public class Dict1GenConfig : Siemens.Pvss.Mgr.Cache.Dict1GenConfig { }
    }
}
