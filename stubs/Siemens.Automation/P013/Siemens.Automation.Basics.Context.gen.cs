// Stand-in for the engineering host framework (Siemens.Automation.Basics.Context): only the members the parts call. // stubgen
namespace Siemens.Automation.Basics.Context
{
    public partial interface ILibraryPredicateFactory
    {
    }

}
