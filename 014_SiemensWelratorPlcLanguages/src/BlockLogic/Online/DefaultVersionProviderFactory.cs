/*
 * Builds product-wide compatibility version providers that read from the product version service
 * instead of from a controller target.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;

    using Siemens.Automation.CommonServices.ReleaseManagement;
    using Siemens.Automation.ObjectFrame;

    internal class DefaultVersionProviderFactory : ICompatibilityVersionProviderFactory
    {
        private readonly IProductVersionService m_ProductVersionService;
        /// <summary>
        /// Returns null, so the cache's online path calls IsUpToDate with null for providers from
        /// this factory.
        /// </summary>
        public ICoreObject ControllerTarget { get { return null; } }

        public DefaultVersionProviderFactory(IProductVersionService productVersionService)
        {
            if (productVersionService == null)
            {
                throw new ArgumentNullException(nameof(productVersionService));
            }

            this.m_ProductVersionService = productVersionService;
        }
        public ICompatibilityVersionProvider CreateCompatibilityVersionProvider()
        {
            // The delegate always returns true, so the cache never treats this provider as stale;
            // it is replaced only after an explicit reset.
            return new ProductCompatibilityVersionProvider(this.m_ProductVersionService, (newTarget) => true);
        }
    }
}
