// Stand-in for the HMI object model (part 011): the model type names of the application and device data, the HMI object that is the business logic of a core object, and the device's property table read by name.
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public partial class HmiApplicationData
    {
        static HmiApplicationData() { FullName = "Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData"; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class HmiDeviceData
    {
        static HmiDeviceData()
        {
            FullName = "Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData";
            HmiApplication = "Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData.HmiApplication";
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Device.Dlc.Common
{
    public partial class HmiObjectConstants
    {
        /// <summary>The HMI object the model put on a core object as its business logic.</summary>
        internal static IHmiObject FindHmiObject(ICoreObject coreObject)
        {
            var store = StandInProxy.TargetOf(coreObject) as StandInCoreObject;
            return store == null ? null : store.GetBusinessLogicObjects().OfType<IHmiObject>().FirstOrDefault();
        }
    }

    public partial class DlcCommon
    {
        /// <summary>The device a core object stands for: its own HMI object, or the device that application data links to.</summary>
        internal static IPropertyAccess FindPropertyTable(ICoreObject coreObject)
        {
            if (coreObject == null) return null;
            IHmiObject hmiObject = HmiObjectConstants.FindHmiObject(coreObject);
            if (hmiObject == null)
            {
                ICoreObject device = coreObject.GetLinkedObject("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.HmiDevice", GetLinkedObjectsFlags.Targets);
                hmiObject = device != null ? HmiObjectConstants.FindHmiObject(device) : null;
            }
            return hmiObject as IPropertyAccess ?? (hmiObject != null ? hmiObject.Device as IPropertyAccess : null);
        }
    }
}
