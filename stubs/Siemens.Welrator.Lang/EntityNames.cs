// Stand-in (part 014): the sibling entity-name services (object validator, name providers) as one DLC; the project holds no library, so no block is a versioned library block.
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames
{
    public sealed partial class StandInEntityNames : AbstractDlc, Legacy.ICoreObjectValidator, IEntityNameProviderFactory
    {
        public bool IsVersionedBlockInLib(params object[] args) { return false; }

        /// <summary>The name provider of an object: the object itself names its path.</summary>
        public dynamic CreateEntityNameProvider(params object[] args) { return new StandInEntityNameProvider(args[0]); }
    }

    public sealed partial class StandInEntityNameProvider
    {
        private readonly object m_Entity;

        public StandInEntityNameProvider(object entity) { m_Entity = entity; }

        public object GetNamePath() { return m_Entity; }
    }
}
