// Stand-in: Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.CharacterRestriction, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.CharacterRestriction
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
