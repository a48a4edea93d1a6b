// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities
{
    public partial class IdentManagerStaticHelper
    {
        public static void RemoveExistingIdentContainerAtCopiedObject(dynamic copy, global::Siemens.Automation.ObjectFrame.ICoreObject curChild) { throw new System.NotImplementedException(); }
    }

    public partial class IdentManagerUtilities
    {
        /// <summary>Whether an object holds its own ident manager: blocks do; with <paramref name="excludeVirtualTypes"/> not their type references.</summary>
        public static bool CanHostIdentManager(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, bool excludeVirtualTypes) { return IsBlock(coreObject) && !(excludeVirtualTypes && coreObject.IsTRef); }
        /// <summary>Whether an object is a code block or a data block.</summary>
        public static bool IsBlock(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { return coreObject.IsTypeOf(typeof(global::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData)) || coreObject.IsTypeOf(typeof(global::Siemens.Welrator.Lang.Model.Blocks.DataBlockData)); }
        /// <summary>The ident manager of an object: the one its block logic holds (none when it has no block logic).</summary>
        public static global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager GetIdentManagerFor(global::Siemens.Automation.ObjectFrame.ICoreObject coreObj)
        {
            var logic = global::Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(coreObj.GetBusinessLogicBlock()) as global::Siemens.Automation.ObjectFrame.Private.StandInBlockLogic;
            return logic == null ? null : logic.IdentManager as global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager;
        }
    }

}
