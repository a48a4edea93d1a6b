// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Infrastructure.BlockLogic.Internal): only the members the parts call.
namespace Siemens.Welrator.Lang.Infrastructure.BlockLogic.Internal
{
    public partial class CopyMoveConflictResolver
    {
        public CopyMoveConflictResolver(dynamic context, global::Siemens.Welrator.Hmi.Recipes.ConflictResolution cr) { }
    }

}
