// Stand-in: Siemens.Automation.DomainServices.Interfaces, only the members part 011 uses.
namespace Siemens.Automation.DomainServices.Interfaces
{
    public partial interface IDirectoryMappingService
    {
        bool ValidateOnlineBrowsable(global::Siemens.Automation.Basics.Browsing.IBrowsable browsableParent);
        void RegisterDMSNotifier(object arg0);
        global::Siemens.Automation.DomainServices.Interfaces.IDMSMappingInfo ResolveDirectoryPath(global::Siemens.Automation.Basics.Browsing.IBrowsable arg0);
        void UnregisterDMSNotifier(object arg0);
    }
    public partial interface IDMSMappingInfo
    {
        string DirectoryPath { get; }
    }
    public partial interface IDMSNotifier
    {
        void DirectoryDeleteFailed(global::Siemens.Automation.ObjectFrame.ICoreObject folder);
    }
    public partial interface ILegitimationService
    {
        bool Legitimate(object arg0, global::Siemens.Automation.DomainServices.NeededProtectionLevel neededProtectionLevel, bool useCache);
    }
}
