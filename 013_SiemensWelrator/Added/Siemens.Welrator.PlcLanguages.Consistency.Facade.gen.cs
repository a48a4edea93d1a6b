// Missing own types (Siemens.Welrator.PlcLanguages.Consistency.Facade): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Consistency.Facade
{
    public partial class CheckAndRepairContext : global::Siemens.Welrator.Lang.ModelAccess.Blocks.IActionContext
    {
        public dynamic GetConsistencyCheckNetworkCache(object compileUnit) { throw new System.NotImplementedException(); }
    }

    public partial class CheckConsistencyInfo
    {
        public static dynamic CreateSystemInfoNode(object arg0, object checkOnUpgrade, string arg2, dynamic arg3) { throw new System.NotImplementedException(); }
        public static dynamic CreateSystemInfoNode(object arg0, object noSpecialKind, string arg2) { throw new System.NotImplementedException(); }
        public static void CreateSystemInfoNode(object errorChildHeader, object error, string arg2, string arg3, string arg4) { throw new System.NotImplementedException(); }
        public static global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo CreateSummaryNode(string additionalInfo, int repairCount, int errorCount, int criticalWarningCount, int warningCount) { throw new System.NotImplementedException(); }
    }

    public partial interface IMakeInformation
    {
        bool NeedsToBeCompiled(global::Siemens.Automation.ObjectFrame.ICoreObject splCoreObject);
        bool TryGetNeedsToBeCompiled(global::Siemens.Automation.ObjectFrame.ICoreObject splCoreObject, out bool splCoreObjectNeedsToBeCompiled);
    }

}
