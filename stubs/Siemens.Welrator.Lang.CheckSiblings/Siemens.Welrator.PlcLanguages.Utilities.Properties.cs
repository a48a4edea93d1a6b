// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.Properties): only the members the parts call.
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
        public static dynamic GetLocationNavigator(global::Siemens.Automation.ObjectFrame.ICoreObject selectedCoreObject, object invalid, object arg2, object arg3) { return new ConsistencyLocationNavigator { Target = selectedCoreObject, Kind = invalid, Fallback = arg3 }; }
        public object Target { get; private set; }
        public object Kind { get; private set; }
        public object Fallback { get; private set; }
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
        IProgress BeginProgress(global::Siemens.Welrator.PlcLanguages.Utilities.Properties.BeginProgressParameters beginDataSet);
    }

    public partial interface IProgress : System.IDisposable
    {
        void Update(UpdateParameters parameters);
    }

    /// <summary>Stand-in for the host's progress window: keeps the last step shown.</summary>
    public sealed partial class PlainProgressService : IProgressService, IProgress
    {
        public UpdateParameters Last { get; private set; }
        public IProgress BeginProgress(BeginProgressParameters beginDataSet) { return this; }
        public void Update(UpdateParameters parameters) { Last = parameters; }
        public void Dispose() { }
    }

    public partial class NavigationKind
    {
        public static dynamic Target { get; set; }
        public static dynamic Invalid { get; set; }
    }

    public partial class ProgressServiceAccess
    {
        public static global::Siemens.Welrator.PlcLanguages.Utilities.Properties.IProgressService GetFromWorkingContext(global::Siemens.Automation.Basics.IWorkingContext workingContext) { return workingContext.GetCommonService<IProgressService>() ?? new PlainProgressService(); }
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
