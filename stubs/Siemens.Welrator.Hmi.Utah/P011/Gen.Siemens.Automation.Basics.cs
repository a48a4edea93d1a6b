// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics, only the members part 011 uses.
namespace Siemens.Automation.Basics
{
    public partial class ServiceProviderHelper
    {
        public static global::Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiApplicationAccess AccessService<T>(object target) { return default; }
    }
}
