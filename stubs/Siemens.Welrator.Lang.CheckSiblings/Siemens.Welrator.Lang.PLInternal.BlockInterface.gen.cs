// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.PLInternal.BlockInterface): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PLInternal.BlockInterface
{
    public partial class InterfaceModelHelper
    {
        public static dynamic GetLibraryPartContainer(dynamic context, dynamic arg1) { throw new System.NotImplementedException(); }
        public static dynamic GetParts(global::Siemens.Automation.ObjectFrame.ICoreObject sourceRoot) { throw new System.NotImplementedException(); }
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetLibraryRootPart(global::Siemens.Automation.ObjectFrame.ICoreObject part) { return LibraryRootPartOf(part); }
        public static System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ICoreObject> EnumerateDependentLibElementsToCopyToPlcOnline(global::Siemens.Automation.ObjectFrame.ICoreObject partInLibrary) { throw new System.NotImplementedException(); }
        /// <summary>The library elements a block's interface uses (types of its members); the stand-in blocks declare no members, so none.</summary>
        public static System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ICoreObject> EnumerateDependentLibElementsToCopyToPlc(global::Siemens.Automation.ObjectFrame.ICoreObject partInProject) { return new global::Siemens.Automation.ObjectFrame.ICoreObject[0]; }
        public static global::Siemens.Automation.CommonServices.Exceptions.IInterfaceVersionData GetRootData(global::Siemens.Automation.ObjectFrame.ICoreObject libraryRootPart) { return libraryRootPart == null ? null : libraryRootPart.GetAttributeSet<global::Siemens.Automation.CommonServices.Exceptions.IInterfaceVersionData>(); }
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetRootPart(global::Siemens.Automation.ObjectFrame.ICoreObject generatedElement) { return LibraryRootPartOf(generatedElement); }
        public static object GetLibElementFromRoot(global::Siemens.Automation.ObjectFrame.ICoreObject objectToCheck, global::Siemens.Automation.ObjectFrame.ICoreObject target) { throw new System.NotImplementedException(); }
        public static global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ICoreObject> EnumerateAllExternals(global::Siemens.Automation.ObjectFrame.ICoreObject iface) { throw new System.NotImplementedException(); }
    }

    public partial interface IRelationInfo
    {
        bool IsDeep { get; set; }
        global::Siemens.Automation.ObjectFrame.Meta.RelationId Id { get; set; }
    }

    public partial class Utilities
    {
        /// <summary>Whether the block's interface is shown in the textual view: its block logic keeps the interface as text.</summary>
        public static bool IsTextualView(object coreObject) { return (global::Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(((global::Siemens.Automation.ObjectFrame.ICoreObject)coreObject).GetBusinessLogicBlock()) as global::Siemens.Automation.ObjectFrame.Private.StandInBlockLogic)?.TextualInterface != null; }
    }

}
