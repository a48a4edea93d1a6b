// Stand-in for the engineering host framework (Siemens.Automation.Basics.Serialization): only the members the parts call.
namespace Siemens.Automation.Basics.Serialization
{
    public partial interface IIECPLTimeStamps
    {
        global::System.IDisposable LockoutChanges();
    }

}
