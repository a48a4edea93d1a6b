/*
 * Explains how an offline controller target and its online counterpart differ by comparing their
 * compatibility versions. Both versions come from providers held in a compatibility version
 * provider cache. The offline provider is built for the given target; the online one is built only
 * when the online service finds an online target. The first subscriber to
 * OnCompatibilityVersionChanged makes sure both providers exist and activates registration in the
 * cache. The last subscriber to leave deactivates it and drops both providers.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;

    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.PlcLanguages.Online;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    internal sealed class OnlineOfflineCompareStateExplanationProvider : ICompareStateExplanationProvider
    {
        private readonly ICoreObject m_OfflineTarget;

        private readonly ICompatibilityVersionProviderCache m_VersionProviderCache;

        private event EventHandler EsVersionChanged;

        public OnlineOfflineCompareStateExplanationProvider(ICoreObject offlineTarget, ICompatibilityVersionProviderCache versionProviderCache = null)
        {
            if (offlineTarget == null)
            {
                throw new ArgumentNullException(nameof(offlineTarget));
            }

            this.m_OfflineTarget = offlineTarget;
            // A supplied cache keeps the handler it was built with; only a cache created here
            // routes provider events to OnEsVersionChanged.
            this.m_VersionProviderCache = versionProviderCache ?? new CompatibilityVersionProviderCache(this.OnEsVersionChanged);
        }

        public CompareStateExplanation GetStateExplanation()
        {
            Version offlineProjectVersion = this.GetOrCreateOfflineCompatibilityVersionProviderFromCache().GetTargetCompatibilityVersion();
            // Without an online target the online version is new Version(), which is 0.0, and the
            // offline version is compared with that.
            Version onlineProjectVersion = this.TryGetOrCreateOnlineCompatibilityVersionProviderFromCache()?.GetTargetCompatibilityVersion() ?? new Version();

            return StateExplanationComparer.CalculateCompareStateExplanation(offlineProjectVersion, onlineProjectVersion);
        }

        public event EventHandler OnCompatibilityVersionChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }

                bool registrationsWereEmpty = this.EsVersionChanged == null;
                this.EsVersionChanged += value;
                if (registrationsWereEmpty)
                {
                    // Providers are created before registration is activated because the setter
                    // only attaches the handler to providers that already exist.
                    this.GetOrCreateOfflineCompatibilityVersionProviderFromCache();
                    this.TryGetOrCreateOnlineCompatibilityVersionProviderFromCache();

                    this.m_VersionProviderCache.EventRegistrationActive = true;
                }
            }

            remove
            {
                if (value == null)
                {
                    return;
                }

                // Read before removal, so removing from an already empty event does not deactivate
                // registration or reset the providers again.
                bool removeMustCheckForEmpty = this.EsVersionChanged != null;
                this.EsVersionChanged -= value;
                if (removeMustCheckForEmpty && this.EsVersionChanged == null)
                {
                    this.m_VersionProviderCache.EventRegistrationActive = false;

                    // Dropping both providers means the next GetStateExplanation or first
                    // subscription builds them anew.
                    this.m_VersionProviderCache.ResetOfflineCompatibilityVersionProvider();
                    this.m_VersionProviderCache.ResetOnlineCompatibilityVersionProvider();
                }
            }
        }

        private void OnEsVersionChanged(object o, EventArgs args)
        {
            this.EsVersionChanged?.Invoke(o, args);
        }

        private ICompatibilityVersionProvider GetOrCreateOfflineCompatibilityVersionProviderFromCache()
        {
            // A new factory is built on each call; the cache uses it only when its provider is
            // missing or stale.
            CompatibilityVersionProviderFactory offlineFactoryFactory = new CompatibilityVersionProviderFactory(this.m_OfflineTarget);
            return this.m_VersionProviderCache.GetOrCreateOfflineCompatibilityVersionProvider(offlineFactoryFactory);
        }

        private ICompatibilityVersionProvider TryGetOrCreateOnlineCompatibilityVersionProviderFromCache()
        {
            ICoreObject onlineTarget = GetOnlineTargetFromOfflineTarget(this.m_OfflineTarget);

            ICompatibilityVersionProvider result = null;
            if (onlineTarget != null)
            {
                CompatibilityVersionProviderFactory onlineFactoryFactory = new CompatibilityVersionProviderFactory(onlineTarget);
                result = this.m_VersionProviderCache.GetOrCreateOnlineCompatibilityVersionProvider(onlineFactoryFactory);
            }

            return result;
        }

        private static ICoreObject GetOnlineTargetFromOfflineTarget(ICoreObject offlineTarget)
        {
            ISplOnlineService onlineService = offlineTarget.GetCommonService<ISplOnlineService>();
            // When this is null the caller skips the online provider and reports the online
            // version as 0.0.
            ICoreObject onlineTarget = onlineService.FindOnlineTarget(offlineTarget);
            return onlineTarget;
        }
    }
}
