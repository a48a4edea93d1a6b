// Missing own types (Siemens.Welrator.PlcLanguages.Consistency.Facade): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Consistency.Facade
{
    public partial class CheckAndRepairContext : global::Siemens.Welrator.Lang.ModelAccess.Blocks.IActionContext, System.IDisposable
    {
        public void Dispose() { }
        public dynamic GetConsistencyCheckNetworkCache(object compileUnit) { throw new System.NotImplementedException(); }
    }

    public partial interface IMakeInformation
    {
        bool NeedsToBeCompiled(global::Siemens.Automation.ObjectFrame.ICoreObject splCoreObject);
        bool TryGetNeedsToBeCompiled(global::Siemens.Automation.ObjectFrame.ICoreObject splCoreObject, out bool splCoreObjectNeedsToBeCompiled);
    }

}
