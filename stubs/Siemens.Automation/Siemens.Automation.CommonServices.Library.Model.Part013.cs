// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.Library.Model): only the members the parts call.
namespace Siemens.Automation.CommonServices.Library.Model
{
    public partial interface IVersionInfo
    {
        dynamic Version { get; set; }
        dynamic FinalizationTime { get; set; }
    }

}
