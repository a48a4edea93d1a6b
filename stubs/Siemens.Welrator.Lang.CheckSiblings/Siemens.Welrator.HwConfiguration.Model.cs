// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.HwConfiguration.Model): only the members the parts call.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public partial class CoreExtensions
    {
        /// <summary>Loads DLCs from the working context of the object's project.</summary>
        public static dynamic DlcLocater(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget) { return new StandInDlcLocater(controllerTarget.GetWorkingContext()); }
    }

    public partial class DlcIds
    {
        public static class Iecpl
        {
            public const string SplTransactionManager = "Siemens.Welrator.Lang.SharedServices.Transactions.SplTransactionManager";
        }
    }

    public partial interface IConfigBaseData
    {
        string ConfigObjectTypeName { get; set; }
    }

    public partial interface ILibraryVersionServiceNotification
    {
        void NotifyLibraryVersionChange(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, global::System.Guid libGuid, string libDisplayVersion, string prevVersion);
    }

    public partial interface ISplTransactionManager
    {
        void NotifyAtEndOfTransaction(object fireStorageChangedEventInternal, object doAction);
    }

    public partial class LVSStorageChangedEventArgs : System.EventArgs
    {
        public LVSStorageChangedEventArgs(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, global::Siemens.Welrator.Lang.SharedServices.Transactions.StorageChangedKind storageKind, global::System.Collections.Generic.List<global::System.Guid> arg2, bool doAction) { }
    }

    public partial class ProgramInformationResultData
    {
        public static string FullName { get; set; }
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3014);
    }

    public partial class S7ControllerTargetData
    {
        public static string FullName { get; set; } = "Siemens.Welrator.HwConfiguration.Model.S7ControllerTargetData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3101);
    }

}
