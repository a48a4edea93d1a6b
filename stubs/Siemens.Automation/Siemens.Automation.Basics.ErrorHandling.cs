// Stand-in for the engineering host framework (Siemens.Automation.Basics.ErrorHandling): only the members the parts call. // stubgen
namespace Siemens.Automation.Basics.ErrorHandling
{
    public partial interface IIdentifiedPlcLibraryElementPart
    {
    }

}
