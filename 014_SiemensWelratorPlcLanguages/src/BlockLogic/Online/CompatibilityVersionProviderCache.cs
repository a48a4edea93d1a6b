/*
 * Holds at most one offline and one online compatibility version provider and decides when to
 * reuse, rebuild or drop them. Callers get providers through the two GetOrCreate methods. These
 * discard a cached provider whose IsUpToDate check fails and then build a new one from the given
 * factory. One handler, fixed at construction, is attached to each cached provider while event
 * registration is active. Two flags record whether it is attached, so the setter and the
 * GetOrCreate methods add it only once per provider.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;

    internal class CompatibilityVersionProviderCache : ICompatibilityVersionProviderCache
    {
        /// <summary>
        /// Handler attached to each cached provider's OnCompatibilityVersionChanged; the
        /// constructor rejects null.
        /// </summary>
        private readonly EventHandler m_EventHandler;

        private bool m_DoEventRegistration;
        /// <summary>
        /// True while m_EventHandler is attached to OfflineProvider; cleared by the setter or by
        /// ResetOfflineCompatibilityVersionProvider.
        /// </summary>
        private bool m_OfflineProviderIsRegistered;
        /// <summary>
        /// True while m_EventHandler is attached to OnlineProvider; cleared by the setter or by
        /// ResetOnlineCompatibilityVersionProvider.
        /// </summary>
        private bool m_OnlineProviderIsRegistered;

        public CompatibilityVersionProviderCache(EventHandler eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            this.m_EventHandler = eventHandler;
        }

        public bool EventRegistrationActive
        {
            get
            {
                return this.m_DoEventRegistration;
            }

            // Setting true attaches the handler to each existing provider that is not yet
            // attached, and setting false detaches it from each attached one. Setting the same
            // value twice has no further effect. A provider that is still null is attached later
            // by GetOrCreate while registration is active. Each provider is cast to
            // ICompatibilityVersionProviderEventing, so a provider that does not implement it
            // makes the cast throw.
            set
            {
                this.m_DoEventRegistration = value;
                if (this.m_DoEventRegistration && this.OfflineProvider != null && !this.m_OfflineProviderIsRegistered)
                {
                    this.m_OfflineProviderIsRegistered = true;
                    ((ICompatibilityVersionProviderEventing)this.OfflineProvider).OnCompatibilityVersionChanged += this.m_EventHandler;
                }

                if (!this.m_DoEventRegistration && this.OfflineProvider != null && this.m_OfflineProviderIsRegistered)
                {
                    this.m_OfflineProviderIsRegistered = false;
                    ((ICompatibilityVersionProviderEventing)this.OfflineProvider).OnCompatibilityVersionChanged -= this.m_EventHandler;
                }

                if (this.m_DoEventRegistration && this.OnlineProvider != null && !this.m_OnlineProviderIsRegistered)
                {
                    this.m_OnlineProviderIsRegistered = true;
                    ((ICompatibilityVersionProviderEventing)this.OnlineProvider).OnCompatibilityVersionChanged += this.m_EventHandler;
                }

                if (!this.m_DoEventRegistration && this.OnlineProvider != null && this.m_OnlineProviderIsRegistered)
                {
                    this.m_OnlineProviderIsRegistered = false;
                    ((ICompatibilityVersionProviderEventing)this.OnlineProvider).OnCompatibilityVersionChanged -= this.m_EventHandler;
                }
            }
        }

        public ICompatibilityVersionProvider OfflineProvider { get; private set; }

        public ICompatibilityVersionProvider OnlineProvider { get; private set; }

        public ICompatibilityVersionProvider GetOrCreateOfflineCompatibilityVersionProvider(ICompatibilityVersionProviderFactory factory)
        {
            // IsUpToDate(null) checks the provider without offering a new target; with the
            // delegate from CompatibilityVersionProviderFactory that only tests that the bound
            // target is not deleted. For a deleted target it returns false, so the provider is
            // reset and a new one is created below. A null provider skips the check, because null
            // == false is false.
            if (this.OfflineProvider?.IsUpToDate(null) == false)
            {
                this.ResetOfflineCompatibilityVersionProvider();
            }

            if (this.OfflineProvider == null)
            {
                this.OfflineProvider = factory.CreateCompatibilityVersionProvider();
            }

            // Attaches the handler to a freshly created provider, so events keep arriving after a
            // rebuild while registration is active.
            if (this.EventRegistrationActive && !this.m_OfflineProviderIsRegistered)
            {
                this.m_OfflineProviderIsRegistered = true;
                ((ICompatibilityVersionProviderEventing)this.OfflineProvider).OnCompatibilityVersionChanged += this.m_EventHandler;
            }

            return this.OfflineProvider;
        }

        public ICompatibilityVersionProvider GetOrCreateOnlineCompatibilityVersionProvider(ICompatibilityVersionProviderFactory factory)
        {
            // Passes the factory's target. With CompatibilityVersionProviderFactory the cached
            // provider stays only if its own target is not deleted and is the same object as the
            // new one. A different online target therefore forces a rebuild; a kept provider
            // ignores the factory.
            if (this.OnlineProvider?.IsUpToDate(factory.ControllerTarget) == false)
            {
                this.ResetOnlineCompatibilityVersionProvider();
            }

            if (this.OnlineProvider == null)
            {
                this.OnlineProvider = factory.CreateCompatibilityVersionProvider();
            }

            if (this.EventRegistrationActive && !this.m_OnlineProviderIsRegistered)
            {
                this.m_OnlineProviderIsRegistered = true;
                ((ICompatibilityVersionProviderEventing)this.OnlineProvider).OnCompatibilityVersionChanged += this.m_EventHandler;
            }

            return this.OnlineProvider;
        }

        /// <summary>
        /// Detaches the handler and drops the offline provider, so the next GetOrCreate builds a
        /// fresh one; does nothing when no provider is cached.
        /// </summary>
        public void ResetOfflineCompatibilityVersionProvider()
        {
            if (this.OfflineProvider == null)
            {
                return;
            }

            ((ICompatibilityVersionProviderEventing)this.OfflineProvider).OnCompatibilityVersionChanged -= this.m_EventHandler;
            this.OfflineProvider = null;
            this.m_OfflineProviderIsRegistered = false;
        }

        /// <summary>
        /// Same as the offline reset, for the online provider.
        /// </summary>
        public void ResetOnlineCompatibilityVersionProvider()
        {
            if (this.OnlineProvider == null)
            {
                return;
            }

            ((ICompatibilityVersionProviderEventing)this.OnlineProvider).OnCompatibilityVersionChanged -= this.m_EventHandler;
            this.OnlineProvider = null;
            this.m_OnlineProviderIsRegistered = false;
        }
    }
}
