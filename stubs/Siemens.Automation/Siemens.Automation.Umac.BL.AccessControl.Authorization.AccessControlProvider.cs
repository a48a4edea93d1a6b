// Stand-in for the engineering host framework (Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider): only the members the parts call.
namespace Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider
{
    public partial class AcpRootObjectProviderFactory
    {
        /// <summary>The provider of the access control root object (the protected objects' root) given.</summary>
        public static IAcpRootObjectProvider Create(AcpRootObject rootObject) { return new StandInAcpRootObjectProvider(rootObject); }
    }

}
