// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.Basics
{
    public enum TargetUndoBehavior { Undoable, NotUndoable,
        None,
        Unknown,
        ApplicationAndTargetUndoable,
        TargetUndoable,
        NoEffect,
        NotApplicable,
        DoesNotChangeObjects,
    }
}
