namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>
    /// Holds at most one offline and one online version provider. While EventRegistrationActive is
    /// true, their change events are hooked to a single handler.
    /// </summary>
    internal interface ICompatibilityVersionProviderCache
    {
        bool EventRegistrationActive { get; set; }

        ICompatibilityVersionProvider OfflineProvider { get; }

        ICompatibilityVersionProvider OnlineProvider { get; }

        /// <summary>
        /// Creates a new offline compatibility version provider from given factory,
        /// if no and no matching provider exists in cache.
        /// Returns existing provider from cache otherwise.
        /// </summary>
        /// <param name="factory">
        /// The factory to be used for provider creation if none exists in cache.
        /// </param>
        ICompatibilityVersionProvider GetOrCreateOfflineCompatibilityVersionProvider(ICompatibilityVersionProviderFactory factory);

        /// <summary>
        /// Creates a new online compatibility version provider from given factory,
        /// if no and no matching provider exists in cache.
        /// Checks if existing provider up to date and recreates provider in case it isn't up to date.
        /// Returns existing provider from cache otherwise.
        /// </summary>
        /// <param name="factory">
        /// The factory to be used for provider creation if none exists in cache.
        /// </param>
        ICompatibilityVersionProvider GetOrCreateOnlineCompatibilityVersionProvider(ICompatibilityVersionProviderFactory factory);

        void ResetOfflineCompatibilityVersionProvider();

        void ResetOnlineCompatibilityVersionProvider();
    }
}
