// Stand-in for the engineering host framework (Siemens.Automation.Utilities.Misc): only the members the parts call.
namespace Siemens.Automation.Utilities.Misc
{
    public partial interface IByCopyInstanceObject
    {
        bool HasVersion();
        global::Siemens.Automation.CommonServices.Library.IVersionObject GetVersion();
        bool IsInWork();
    }

}
