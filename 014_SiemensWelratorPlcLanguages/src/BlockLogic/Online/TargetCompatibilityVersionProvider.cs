/*
 * Supplies the compatibility version stored in a controller target's target info container and
 * reports when that container's information changes. The container is either injected or looked up
 * through the target info cache service of the target's working context. Handlers attached to
 * OnCompatibilityVersionChanged are collected in a private event. The provider subscribes to the
 * container's TargetInfoChanged only while at least one handler is present.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;

    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

    using ITargetInfoContainer = Siemens.Welrator.PlcLanguages.BlockLogic.ITargetInfoContainer;
    using OFDataTargetInfoChanged = Siemens.Welrator.PlcLanguages.BlockLogic.TargetInfoChanged;
    using OFITargetInfoCache = Siemens.Welrator.PlcLanguages.BlockLogic.ITargetInfoCache;

    internal class TargetCompatibilityVersionProvider : ICompatibilityVersionProvider, ICompatibilityVersionProviderEventing
    {
        private readonly ITargetInfoContainer m_TargetInfoContainer;

        private event EventHandler TargetInfoCacheChanged;

        public TargetCompatibilityVersionProvider(ICoreObject offlineOrOnlineTarget, IsUpToDate upToDateDelegate, ITargetInfoContainer targetInfoContainer = null)
        {
            if (offlineOrOnlineTarget == null)
            {
                throw new ArgumentNullException(nameof(offlineOrOnlineTarget));
            }

            if (upToDateDelegate == null)
            {
                throw new ArgumentNullException(nameof(upToDateDelegate));
            }

            this.IsUpToDate = upToDateDelegate;

            // An injected container skips the lookup through the working context.
            this.m_TargetInfoContainer = targetInfoContainer ?? this.GetTargetInfoContainer(offlineOrOnlineTarget);
        }

        public IsUpToDate IsUpToDate { get; }

        public Version GetTargetCompatibilityVersion()
        {
            // Reads the container on every call, so the result follows the container's current
            // information.
            return this.m_TargetInfoContainer.CompatibilityVersion.ToVersion();
        }

        public event EventHandler OnCompatibilityVersionChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }

                // Only the first handler subscribes to the container; later handlers share that
                // subscription.
                bool registrationsAreEmpty = this.TargetInfoCacheChanged == null;
                this.TargetInfoCacheChanged += value;
                if (registrationsAreEmpty)
                {
                    this.m_TargetInfoContainer.TargetInfoChanged += this.OnTargetInfoCacheChanged;
                }
            }

            remove
            {
                if (value == null)
                {
                    return;
                }

                // Read before removal, so removing from an empty event does not detach a container
                // subscription that was never made.
                bool removeMustCheckForEmpty = this.TargetInfoCacheChanged != null;
                this.TargetInfoCacheChanged -= value;
                if (removeMustCheckForEmpty && this.TargetInfoCacheChanged == null)
                {
                    this.m_TargetInfoContainer.TargetInfoChanged -= this.OnTargetInfoCacheChanged;
                }
            }
        }

        private ITargetInfoContainer GetTargetInfoContainer(ICoreObject controllerTarget)
        {
            var workingContext = controllerTarget.GetWorkingContext();
            OFITargetInfoCache targetInfoCache = workingContext.GetCommonService<OFITargetInfoCache>();
            ITargetInfoContainer result = targetInfoCache.GetTargetInfoContainer(controllerTarget);

            return result;
        }

        /// <summary>
        /// Takes no parameters because it is attached to the container's TargetInfoChanged. It
        /// raises the event with a null sender and null arguments, so handlers must not rely on
        /// either.
        /// </summary>
        internal void OnTargetInfoCacheChanged()
        {
            this.TargetInfoCacheChanged?.Invoke(null, null);
        }
    }
}
