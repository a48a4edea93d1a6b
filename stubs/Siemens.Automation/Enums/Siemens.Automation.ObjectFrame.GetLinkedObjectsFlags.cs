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
        PrimaryLink,
        PrimaryObject,
        IgnoreContainmentDirection,
        ResolveCommThroughMPI,
        WithoutOptionalLinks,
        IncludeMasterObjects,
        Attached,
        Standard,
        Targets,
        ReturnMultipleObjectsIfNoRelationExists,
    }
}
