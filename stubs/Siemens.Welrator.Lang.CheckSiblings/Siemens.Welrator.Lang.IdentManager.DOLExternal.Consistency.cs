// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLExternal.Consistency): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Consistency
{
    public partial interface IIMCheckConsistencyLogicFactory
    {
        dynamic CreateImGlobalCheckConsistencyLogic(object baseLogger, global::Siemens.Automation.ObjectFrame.ICorePersistence corePersistence, global::Siemens.Automation.ObjectFrame.ICoreContext coreContext);
        global::Siemens.Welrator.Lang.IdentManager.DOL.IIMCheckConsistencyLogic CreateIMCheckConsistencyLogic(object baseLogger, global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager);
    }

}
