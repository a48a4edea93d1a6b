// Stand-in (generated from the callers in part 011): Siemens.Automation.CommonServices.FeedbackService, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.FeedbackService
{
    internal static partial class P011NamespaceMarker { }
}
