using System;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  ///   Implementation of <see cref="ICompareStateExplanationProvider" /> suppling the online/offline comparison state
  ///   explanation by comparing the compatibility versions.
  /// </summary>
  internal sealed class OfflineDefaultCompareStateExplanationProvider : ICompareStateExplanationProvider
  {
    /// <summary>
    /// Required and never null once constructed; its working context supplies the product version
    /// service.
    /// </summary>
    private readonly ICoreObject m_OfflineTarget;
    /// <summary>
    /// Never null: a fresh cache is built when none is passed in.
    /// </summary>
    private readonly ICompatibilityVersionProviderCache m_VersionProviderCache;

    /// <summary>
    ///   The <see cref="IProductVersionService" /> instance.
    /// </summary>
    private IProductVersionService ProductVersionService =>
      this.m_OfflineTarget.GetWorkingContext().DlcManager.LoadByDlcId<IProductVersionService>(
                                                                                              DlcIds.Platform.CommonServices
                                                                                                    .ReleaseManagement
                                                                                                    .ProductVersionService);
    
    /// <summary>
    ///   Initializes a new instance of the class.
    /// </summary>
    /// <param name="offlineTarget">The <see cref="ICoreObject" /> representing the offline target (mandatory).</param>
    /// <param name="versionProviderCache">
    ///   A <see cref="ICompatibilityVersionProviderCache" /> that allows caching of
    ///   <see cref="ICompatibilityVersionProvider"/> for improved performance (optional).
    /// </param>
    public OfflineDefaultCompareStateExplanationProvider(ICoreObject offlineTarget,
                                                         ICompatibilityVersionProviderCache versionProviderCache = null)
    {
      if (offlineTarget == null)
      {
        throw new ArgumentNullException(nameof(offlineTarget));
      }
      
      this.m_OfflineTarget = offlineTarget;
      // Without a shared cache, each instance gets its own private cache whose callback does
      // nothing.
      this.m_VersionProviderCache = versionProviderCache ?? new CompatibilityVersionProviderCache((o,args) => {});
    }

    /// <inheritdoc />
    event EventHandler ICompareStateExplanationProvider.OnCompatibilityVersionChanged
    {
      // Handlers are dropped on add, so this provider never raises the version-changed event.
      add { }
      remove { }
    }

    /// <inheritdoc />
    public CompareStateExplanation GetStateExplanation()
    {
      Version offlineVersion = GetOrCreateOfflineCompatibilityVersionProviderFromCache()?.GetTargetCompatibilityVersion();
      // The offline version is passed as both sides, so the result is OfflineEqualToOnline when a
      // valid version exists, and Unknown when it is null or its major part is zero.
      return StateExplanationComparer.CalculateCompareStateExplanation(offlineVersion, offlineVersion);
    }

    private ICompatibilityVersionProvider GetOrCreateOfflineCompatibilityVersionProviderFromCache()
    {
      // The product version service is loaded from the working context on every call, not kept.
      return this.m_VersionProviderCache.GetOrCreateOfflineCompatibilityVersionProvider(new DefaultVersionProviderFactory(ProductVersionService));
    }
  }
}
