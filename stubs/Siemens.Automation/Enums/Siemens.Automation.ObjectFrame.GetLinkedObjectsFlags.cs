// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.ObjectFrame
{
    [System.Flags]
    public enum GetLinkedObjectsFlags
    {
        Literal,
        External,
        BackwardConnection,
        GetInwardObject,
        LookInBackwardLinks,
        LookInForwardLinks,
        SupportInheritance,
        AllowDeletingObjects,
        AllowDeletedObjects,
        ConsiderFilterParent,
        ClearChildForeign,
        IgnoreHandlerModelValidation,
        DefaultLatest,
        CheckForPossibleRelations,
        CheckForCorrectTypes,
        ApplyDefault,
        Targets,
        ReturnMultipleObjectsIfNoRelationExists,
        WithoutOptionalLinks,
        IncludeMasterObjects,
        PrimaryLink,
        PrimaryObject,
        IgnoreContainmentDirection,
        ResolveCommThroughMPI,
        Attached,
        Standard,
    }
}
