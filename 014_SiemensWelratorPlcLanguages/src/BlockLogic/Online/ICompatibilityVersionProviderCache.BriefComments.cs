/*
 * Declares a cache with one offline and one online compatibility version provider. The GetOrCreate
 * methods take a factory for the creation case, and the Reset methods act on one side each. Both
 * providers are readable as properties, next to a settable event registration flag.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface ICompatibilityVersionProviderCache
    {
        ICompatibilityVersionProvider GetOrCreateOfflineCompatibilityVersionProvider(
            ICompatibilityVersionProviderFactory versionProviderFactory);

        ICompatibilityVersionProvider GetOrCreateOnlineCompatibilityVersionProvider(
            ICompatibilityVersionProviderFactory versionProviderFactory);

        void ResetOfflineCompatibilityVersionProvider();

        void ResetOnlineCompatibilityVersionProvider();

        ICompatibilityVersionProvider OfflineProvider { get; }

        ICompatibilityVersionProvider OnlineProvider { get; }

        bool EventRegistrationActive { get; set; }

    }
}
