// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions
{
    public partial class EnvironmentType
    {
        public static dynamic ProjectLibraryContext { get; set; } = "ProjectLibraryContext";
        public static dynamic Project { get; set; } = "Project";
    }

    public partial interface IInstructionProfileService
    {
        object ActiveProfile { get; set; }
        dynamic GetAllUnprofiledInstructions();
        bool IsAllowedInstruction(string text);
        dynamic GetActiveInstructionProfiles();
        int GetPreferredImplementationNumber(string libraryPart, dynamic versionId);
    }

    public partial interface IMDDServiceFactoryInternal
    {
        event System.EventHandler<global::Siemens.Automation.CommonServices.PLCExchangedEventArgs> PLCExchangedEvent;
        void FireOnLibElementDeletedEvent(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        void UpdateExchangedObjectHandling(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, bool arg1, bool arg2);
        void FireLibElementDeletedEvent(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        dynamic LibElementDeleteLockedDevices { get; set; }
    }

    public partial interface IWorkingContextDlcFacade
    {
        T TryLoadDlc<T>(dynamic workingContext, string arg1);
        T LoadDlc<T>(global::Siemens.Automation.Basics.IWorkingContext workingContext, string arg1);
    }

    public partial class ProfileChangedEventArgs : System.EventArgs
    {
        public ProfileChangedEventArgs(bool isDo) { IsDo = isDo; }
        public bool IsDo { get; private set; }
    }

    public static partial class StandInExtensions
    {
        public static string GetAttributeValue(this global::System.Xml.Linq.XElement self, string arg0) { var a = self.Attribute(arg0); return a == null ? null : a.Value; }
    }

    public partial class WorkingContextExtensionFacade
    {
        public static dynamic Instance { get; set; } = new StandInWorkingContextFacade();
    }

}
