// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model): only the members the parts call.
namespace Siemens.Welrator.Lang.Model
{
    public partial class IecplLibraryTypeHelper
    {
        public static object GetByCopyInstanceObjectFromInstanceCoreObject(global::Siemens.Automation.ObjectFrame.ICoreObject libObject) { throw new System.NotImplementedException(); }
        public static bool EnabledTypeOrVersionCoreObjectType(global::Siemens.Automation.ObjectFrame.ICoreObject libObject) { throw new System.NotImplementedException(); }
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetVisiblePartFromCoreObjectInLibrary(global::Siemens.Automation.ObjectFrame.ICoreObject libObject, bool arg1) { throw new System.NotImplementedException(); }
    }

    public static partial class StandInExtensions
    {
        public static void AddRange(this global::System.Collections.Generic.IList<global::Siemens.Automation.ObjectFrame.ICoreObject> self, global::System.Collections.Generic.IList<global::Siemens.Automation.ObjectFrame.ICoreObject> coreObject) { foreach (var item in coreObject) self.Add(item); }
    }

}
