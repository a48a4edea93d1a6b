// Missing own types (Siemens.Welrator.Lang.Consistency.STL.Dlc): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.STL.Dlc
{
    public partial class STLCheckAndRepairXRefs
    {
        public STLCheckAndRepairXRefs(object compileUnits, global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, bool repair, global::Siemens.Welrator.Lang.Consistency.STL.Logger.IBLCheckAndRepairLogger logger, bool needsToBeCompiled, global::Siemens.Welrator.Lang.Common.Apis.Interface.IBlockLogicExtractionInterface arg5) { }
        public bool Check() { throw new System.NotImplementedException(); }
    }

}
