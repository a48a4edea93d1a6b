// Stand-in delegates of the engineering host's download pipeline that part 011 uses.
namespace Siemens.Automation.DomainServices
{
    /// <summary>Asked again when the user changed an answer of a load message.</summary>
    public delegate bool CheckAgain(ILoadMessage loadMessage);
}
