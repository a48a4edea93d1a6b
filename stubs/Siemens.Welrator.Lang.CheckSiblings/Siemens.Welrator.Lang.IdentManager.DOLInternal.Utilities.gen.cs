// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities
{
    public partial class IdentManagerStaticHelper
    {
        public static void RemoveExistingIdentContainerAtCopiedObject(dynamic copy, global::Siemens.Automation.ObjectFrame.ICoreObject curChild) { throw new System.NotImplementedException(); }
    }

    public partial class IdentManagerUtilities
    {
        public static bool CanHostIdentManager(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, bool arg1) { throw new System.NotImplementedException(); }
        public static bool IsBlock(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { throw new System.NotImplementedException(); }
        public static global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager GetIdentManagerFor(global::Siemens.Automation.ObjectFrame.ICoreObject coreObj) { throw new System.NotImplementedException(); }
    }

}
