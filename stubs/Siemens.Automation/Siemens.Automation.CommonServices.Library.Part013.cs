// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.Library): only the members the parts call.
namespace Siemens.Automation.CommonServices.Library
{
    public partial class BlockInfo
    {
        public dynamic BlockType { get; set; }
        public ushort BlockNumber { get; set; }
    }

    public partial interface ICreateHook
    {
        void OnCreate(global::Siemens.Automation.ObjectFrame.ICoreObject createdObject, object customInitializer);
    }

    public partial class IECPLLibraryTargetData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1010);
    }

    public partial class IecplUtilitiesFacade
    {
        public static dynamic Instance { get; set; }
    }

    public partial interface ILibraryBrowser
    {
        bool TryGetVersionByGuid(global::System.Guid guid, out global::Siemens.Automation.CommonServices.Library.IVersionObject versionInTarget);
    }

    public partial interface IVersionObject
    {
        dynamic CoreObject { get; set; }
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.DomainServices.RuntimeObjectService.IInstanceObject> GetInstancesInside(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        bool TryGetCorrespondingVersionInTargetPersistence(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, out global::Siemens.Automation.CommonServices.Library.IVersionObject version);
        global::System.Guid Guid { get; set; }
    }

    public partial class MultiContext
    {
        public static dynamic None { get; set; }
    }

    public partial class Scope
    {
        public static dynamic ThisScope { get; set; }
    }

    public partial class TargetContextUtilities
    {
        /// <summary>The target group of a block's target context: the plus code of S7-1200/1500 programs ("PlusCode") is of the unified PLCs, other code of the classic ones (the values "Unified" and "Classic" of the blocks' target group).</summary>
        public static dynamic TargetContextToTargetGroup(string targetContext) { return targetContext == "PlusCode" ? "Unified" : "Classic"; }
    }

}
