/*
 * Supplies the product's default project compatibility version and forwards release management
 * updates as compatibility version changes. It subscribes to the product version service only
 * while at least one handler is attached to its explicitly implemented
 * OnCompatibilityVersionChanged.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;

    using Siemens.Automation.CommonServices.ReleaseManagement;

    internal class ProductCompatibilityVersionProvider : ICompatibilityVersionProvider, ICompatibilityVersionProviderEventing
    {
        private readonly IProductVersionService m_ProductVersionService;

        private event EventHandler ReleaseManagementVersionChanged;

        public ProductCompatibilityVersionProvider(IProductVersionService productVersionService, IsUpToDate upToDateDelegate)
        {
            if (productVersionService == null)
            {
                throw new ArgumentNullException(nameof(productVersionService));
            }

            if (upToDateDelegate == null)
            {
                throw new ArgumentNullException(nameof(upToDateDelegate));
            }

            this.IsUpToDate = upToDateDelegate;
            this.m_ProductVersionService = productVersionService;
        }

        /// <summary>
        /// Delegate the cache calls to decide whether this provider can be kept; supplied by the
        /// creating factory and required to be non-null.
        /// </summary>
        public IsUpToDate IsUpToDate { get; }

        public Version GetTargetCompatibilityVersion()
        {
            return this.m_ProductVersionService.DefaultProjectCompatibilityVersion;
        }

        event EventHandler ICompatibilityVersionProviderEventing.OnCompatibilityVersionChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }

                // Only the first handler subscribes to the service; later handlers share that
                // subscription.
                bool registrationsAreEmpty = this.ReleaseManagementVersionChanged == null;
                this.ReleaseManagementVersionChanged += value;
                if (registrationsAreEmpty)
                {
                    this.m_ProductVersionService.ReleaseManagementUpdated += this.OnReleaseManagementUpdated;
                }
            }

            remove
            {
                if (value == null)
                {
                    return;
                }

                // Read before removal, so removing from an empty event does not unsubscribe a
                // service handler that was never added.
                bool removeMustCheckForEmpty = this.ReleaseManagementVersionChanged != null;
                this.ReleaseManagementVersionChanged -= value;
                if (removeMustCheckForEmpty && this.ReleaseManagementVersionChanged == null)
                {
                    this.m_ProductVersionService.ReleaseManagementUpdated -= this.OnReleaseManagementUpdated;
                }
            }
        }

        private void OnReleaseManagementUpdated(object sender, EventArgs args)
        {
            // Passes the service's sender and arguments through unchanged.
            this.ReleaseManagementVersionChanged?.Invoke(sender, args);
        }
    }
}
