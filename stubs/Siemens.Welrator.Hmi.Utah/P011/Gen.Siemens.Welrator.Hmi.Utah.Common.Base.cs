// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Utah.Common.Base, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public partial interface IConfiguration
    {
        string Edition { get; }
        string Version { get; }
    }
    public partial interface IDeviceType
    {
        object DeviceTypeInternal { get; }
    }
    public partial interface IDeviceTypeService
    {
        object GetProjectId(global::Siemens.Automation.ObjectFrame.ICoreObject deviceTarget);
    }
    public partial interface IHmiBusinessLogicObject
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
    }
    public partial interface IHmiObject
    {
        object Target { get; }
        object CoreObject { get; }
        object Device { get; }
        object Context { get; }
    }
}
