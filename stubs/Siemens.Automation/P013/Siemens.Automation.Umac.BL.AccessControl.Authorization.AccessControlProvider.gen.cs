// Stand-in for the engineering host framework (Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider): only the members the parts call. // stubgen
namespace Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider
{
    public partial class AcpRootObjectProviderFactory
    {
        public static dynamic Create(object arg0) { throw new System.NotImplementedException(); }
    }

}
