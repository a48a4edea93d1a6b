// Own types of the part (Siemens.Welrator.PlcLanguages.Consistency.Facade): only the members the parts call.
using Siemens.Automation.CommonServices.ProgressService;

namespace Siemens.Welrator.PlcLanguages.Consistency.Facade
{
    /// <summary>The context of one check and repair run: active from its creation until it is disposed.</summary>
    public partial class CheckAndRepairContext : global::Siemens.Welrator.Lang.ModelAccess.Blocks.IActionContext, System.IDisposable
    {
        public CheckAndRepairContext() { ActionContext<CheckAndRepairContext>.Enter(this); }
        public void Dispose() { ActionContext<CheckAndRepairContext>.Leave(this); }
        public dynamic GetConsistencyCheckNetworkCache(object compileUnit) { throw new System.NotImplementedException(); }
    }

    public partial interface IMakeInformation
    {
        bool NeedsToBeCompiled(global::Siemens.Automation.ObjectFrame.ICoreObject splCoreObject);
        bool TryGetNeedsToBeCompiled(global::Siemens.Automation.ObjectFrame.ICoreObject splCoreObject, out bool splCoreObjectNeedsToBeCompiled);
    }

}
