/*
 * Declares a handle whose Unregister call ends a registration.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online.OfflineOnlineStatusObserver
{
    internal interface IObserverRegistration
    {
        void Unregister();
    }
}
