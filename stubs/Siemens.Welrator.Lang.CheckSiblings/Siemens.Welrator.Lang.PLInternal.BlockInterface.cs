// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.PLInternal.BlockInterface): only the members the parts call.
namespace Siemens.Welrator.Lang.PLInternal.BlockInterface
{
    public partial class InterfaceModelHelper
    {
        public static dynamic GetLibraryPartContainer(dynamic context, dynamic arg1) { throw new System.NotImplementedException(); }
        public static dynamic GetParts(global::Siemens.Automation.ObjectFrame.ICoreObject sourceRoot) { throw new System.NotImplementedException(); }
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetLibraryRootPart(global::Siemens.Automation.ObjectFrame.ICoreObject part) { return LibraryRootPartOf(part); }
        public static System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ICoreObject> EnumerateDependentLibElementsToCopyToPlcOnline(global::Siemens.Automation.ObjectFrame.ICoreObject partInLibrary) { throw new System.NotImplementedException(); }
        public static global::Siemens.Automation.CommonServices.Exceptions.IInterfaceVersionData GetRootData(global::Siemens.Automation.ObjectFrame.ICoreObject libraryRootPart) { return libraryRootPart == null ? null : libraryRootPart.GetAttributeSet<global::Siemens.Automation.CommonServices.Exceptions.IInterfaceVersionData>(); }
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetRootPart(global::Siemens.Automation.ObjectFrame.ICoreObject generatedElement) { return LibraryRootPartOf(generatedElement); }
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
