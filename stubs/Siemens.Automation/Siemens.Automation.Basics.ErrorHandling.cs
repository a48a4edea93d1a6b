// Stand-in for the engineering host framework (Siemens.Automation.Basics.ErrorHandling): only the members the parts call.
namespace Siemens.Automation.Basics.ErrorHandling
{
    public partial interface IIdentifiedPlcLibraryElementPart
    {
    }

}
