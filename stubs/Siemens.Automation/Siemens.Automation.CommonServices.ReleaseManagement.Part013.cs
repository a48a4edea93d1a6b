// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.ReleaseManagement): only the members the parts call.
namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public partial interface IPackageContainerService
    {
        bool PackageContainerExists(string package, object arg1);
        dynamic GetPackageContainer(string package, object arg1);
    }

    public partial interface IProjectCompatibilityVersion
    {
    }

    public partial interface IReleaseManagementService
    {
        void UpdateProductVersions(global::Siemens.Automation.ObjectFrame.ICoreObject[] arg0);
    }

}
