// Stand-in: Siemens.Welrator.Hmi.Utah.Common, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Common
{
    public partial class UtahResourceManagerHelper
    {
        public static global::System.Resources.ResourceManager CachedResourceManager(global::System.Type arg0) { return default; }
    }
}
