// Stand-in: Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad
{
    public partial class DeltaOnlineLoadParameters
    {
        public DeltaOnlineLoadParameters() { }
        public DeltaOnlineLoadParameters(global::Siemens.Automation.ObjectFrame.ICoreObject applicationData, object lifeListField, string arg2, dynamic fullName, string propertyName) { }
    }
    public partial interface IDeltaOnlineLoadService
    {
        global::Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad.DeltaOnlineLoadUserResponse GetUserConsent(global::Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad.DeltaOnlineLoadParameters parameters);
    }
    public partial interface IHmiDeviceCommon
    {
        string RuntimeCompilerFamily { get; }
    }
}
