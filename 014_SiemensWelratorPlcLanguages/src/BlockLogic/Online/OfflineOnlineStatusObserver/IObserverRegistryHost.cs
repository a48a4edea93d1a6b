/*
 * Declares a host that hands out a registry for each RegistrationContext and, for a given context,
 * lists registered blocks as pairs of BlockClass and int.
 */
using System.Collections.Generic;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online.OfflineOnlineStatusObserver
{
    internal interface IObserverRegistryHost
    {
        IObserverRegistry GetRegistry(RegistrationContext registryContext);

        IEnumerable<KeyValuePair<BlockClass, int>> RegisteredBlocks(RegistrationContext targetContext);
    }
}
