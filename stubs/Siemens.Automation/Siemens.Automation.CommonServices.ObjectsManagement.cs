// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.ObjectsManagement): 013's command files import the namespace and use none of its members.
namespace Siemens.Automation.CommonServices.ObjectsManagement
{
    /// <summary>Holds the host namespace that the consistency commands import.</summary>
    internal static partial class StandInObjectsManagement
    {
    }

}
