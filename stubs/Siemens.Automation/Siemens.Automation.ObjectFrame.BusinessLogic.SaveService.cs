// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.BusinessLogic.SaveService): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.BusinessLogic.SaveService
{
    public partial interface IPlcVersionInfo
    {
        string ConfigTypeName { get; set; }
        dynamic ConfigTypeVersion { get; set; }
    }

}
