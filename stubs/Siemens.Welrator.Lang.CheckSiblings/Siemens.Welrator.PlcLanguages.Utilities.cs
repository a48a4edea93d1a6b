// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities
{
    public partial class LazyValue
    {
        public static T Get<T>(ref T field, System.Func<T> create) where T : class { return field ?? (field = create()); }
        public static dynamic Get(ref global::System.Version compatibilityVersion, object getCompatibilityVersion) { throw new System.NotImplementedException(); }
    }

    public partial class ProgramInformation
    {
        /// <summary>The program information (source data) object below the controller target; throws when it has none.</summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetProgramInformationObject(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget)
        {
            return TryGetProgramInformationObject(controllerTarget) ?? throw new System.InvalidOperationException("The controller target has no program information object");
        }

        public static global::Siemens.Automation.ObjectFrame.ICoreObject TryGetProgramInformationObject(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget)
        {
            foreach (global::Siemens.Automation.ObjectFrame.ICoreObject child in ((global::Siemens.Automation.ObjectFrame.Private.StandInCoreObject)global::Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(controllerTarget)).GetChildren().ToArray())
            {
                var store = (global::Siemens.Automation.ObjectFrame.Private.StandInCoreObject)global::Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(child);
                if (store.GetTypeId().Value == global::Siemens.Automation.DomainModel.ProgramInformationSourceData.TypeId.Value) return child;
            }
            return null;
        }
    }

}
