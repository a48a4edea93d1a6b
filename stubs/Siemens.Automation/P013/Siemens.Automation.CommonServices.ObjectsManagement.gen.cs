// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.ObjectsManagement): only the members the parts call. // stubgen
namespace Siemens.Automation.CommonServices.ObjectsManagement
{
    public partial class ConsistencyMessageOverview
    {
        public void ShowDialog() { throw new System.NotImplementedException(); }
    }

}
