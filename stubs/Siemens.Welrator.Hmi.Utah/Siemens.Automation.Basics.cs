// Stand-in: Siemens.Automation.Basics, only the members part 011 uses; a service is asked of the HMI object behind the core object.
namespace Siemens.Automation.Basics
{
    public partial class ServiceProviderHelper
    {
        /// <summary>The service of the HMI object a core object stands for (its own, or that of the device its application data links to).</summary>
        public static global::Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiApplicationAccess AccessService<T>(object target)
        {
            var core = target as global::Siemens.Automation.ObjectFrame.ICoreObject;
            var device = core == null ? null : global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.HmiObjectConstants.FindHmiObject(core)
                         ?? global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.HmiObjectConstants.FindHmiObject(core.GetLinkedObject("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.HmiDevice", global::Siemens.Automation.ObjectFrame.GetLinkedObjectsFlags.Targets) ?? core);
            return (device as global::System.IServiceProvider)?.GetService(typeof(T)) as global::Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiApplicationAccess;
        }
    }
}
