// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.Properties): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Utilities.Properties
{
    public partial class BeginProgressParameters
    {
        public bool Cancelable { get; set; }
        public string Caption { get; set; }
        public int Steps { get; set; }
        public object ProgressType { get; set; }
        public string Text { get; set; }
        public string DetailedText { get; set; }
    }

    public partial class ConsistencyLocationNavigator
    {
        public static dynamic GetLocationNavigator(global::Siemens.Automation.ObjectFrame.ICoreObject selectedCoreObject, object invalid, object arg2, object arg3) { throw new System.NotImplementedException(); }
    }

    public partial interface ICheckConsistencyMessageCode
    {
    }

    public partial interface IIecplObjectProtection
    {
        dynamic Protection { get; set; }
        bool IsUnlocked { get; set; }
    }

    public partial class IpiInstance
    {
        public const string FullName = "Siemens.Welrator.PlcLanguages.Utilities.Properties.IpiInstance";
    }

    public partial interface IProgressService
    {
        dynamic BeginProgress(global::Siemens.Welrator.PlcLanguages.Utilities.Properties.BeginProgressParameters beginDataSet);
    }

    public partial class NavigationKind
    {
        public static dynamic Target { get; set; }
        public static dynamic Invalid { get; set; }
    }

    public partial class ProgressServiceAccess
    {
        public static global::Siemens.Welrator.PlcLanguages.Utilities.Properties.IProgressService GetFromWorkingContext(global::Siemens.Automation.Basics.IWorkingContext workingContext) { throw new System.NotImplementedException(); }
    }

    public partial class ProgressType
    {
        public static dynamic Range { get; set; }
    }

    public partial class UpdateParameters
    {
        public int Step { get; set; }
        public string Text { get; set; }
        public string DetailedText { get; set; }
    }

}
