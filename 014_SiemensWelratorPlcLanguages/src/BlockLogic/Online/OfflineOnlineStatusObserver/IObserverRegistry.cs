/*
 * Declares registering a core object for observation, which returns a registration handle that can
 * later be unregistered.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online.OfflineOnlineStatusObserver
{
    internal interface IObserverRegistry
    {
        IObserverRegistration RegisterObservedObject(ICoreObject coreObject);
    }
}
