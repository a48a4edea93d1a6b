// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.Exceptions): only the members the parts call.
namespace Siemens.Automation.CommonServices.Exceptions
{
    public partial interface IInterfaceVersionData
    {
        global::System.DateTime InterfaceModified { get; set; }
    }

}
