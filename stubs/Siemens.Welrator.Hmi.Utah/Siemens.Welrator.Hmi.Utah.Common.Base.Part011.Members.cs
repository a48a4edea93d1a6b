// Stand-in: Siemens.Welrator.Hmi.Utah.Common.Base, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public partial interface IConfiguration
    {
        string Edition { get; }
        string Version { get; }
    }
    public partial interface IContext
    {
        global::Siemens.Automation.Basics.IWorkingContext PeWorkingContext { get; }
        global::Siemens.Welrator.Hmi.Utah.Common.Base.IErrorService ErrorService { get; }
        object LoadDlc(string arg0);
        global::Siemens.Welrator.Hmi.Utah.Common.Base.IDeviceTypeService AccessService<T>();
    }
    public partial interface IDeviceType
    {
        object DeviceTypeInternal { get; }
    }
    public partial interface IDeviceTypeService
    {
        string GetProjectId(global::Siemens.Automation.ObjectFrame.ICoreObject deviceTarget);
    }
    public partial interface IErrorService
    {
        void AddMessage(object arg0, int arg1, global::Siemens.Welrator.Hmi.Utah.Common.MessageOutputLevels outputLevel, global::Siemens.Automation.Basics.MultiLanguageString displayMessage);
    }
    public partial interface IHmiBusinessLogicObject
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
    }
    public partial interface IHmiObject
    {
        global::Siemens.Welrator.Hmi.Utah.Common.Base.IContext Context { get; }
        object Target { get; }
        object CoreObject { get; }
        object Device { get; }
    }
}
