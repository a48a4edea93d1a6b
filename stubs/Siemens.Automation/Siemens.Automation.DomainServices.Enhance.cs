// Stand-in: Siemens.Automation.DomainServices.Enhance, only the members part 011 uses.
namespace Siemens.Automation.DomainServices.Enhance
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
