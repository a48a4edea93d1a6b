// Stand-in for the engineering host framework's access control (Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider):
// the root object under which the access control protects objects of a kind, by its name, and the provider business logic gives of it.
namespace Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider
{
    public sealed partial class AcpRootObject
    {
        public AcpRootObject(string name) { Name = name; }

        public string Name { get; private set; }
    }

    public partial interface IAcpRootObjectProvider
    {
        AcpRootObject RootObject { get; }
    }

    public sealed class StandInAcpRootObjectProvider : IAcpRootObjectProvider
    {
        public StandInAcpRootObjectProvider(AcpRootObject rootObject) { RootObject = rootObject; }

        public AcpRootObject RootObject { get; private set; }
    }
}
