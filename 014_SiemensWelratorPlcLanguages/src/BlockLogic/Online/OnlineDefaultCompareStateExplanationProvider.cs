/*
 * Builds the comparison explanation for the online target by taking two compatibility versions,
 * one through the cache's offline provider and one through its online provider, and passing both
 * to StateExplanationComparer. The offline provider comes from a DefaultVersionProviderFactory fed
 * with the product version service loaded from the online target's working context. The online
 * provider is built from the online target itself. The change event takes no handlers, so the
 * result only changes when GetStateExplanation is called again.
 */
using System;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  ///   Implementation of <see cref="ICompareStateExplanationProvider" /> suppling the online/offline comparison state
  ///   explanation by comparing the compatibility versions.
  /// </summary>
  internal sealed class OnlineDefaultCompareStateExplanationProvider : ICompareStateExplanationProvider
  {
    private readonly ICoreObject m_OnlineTarget;
    private readonly ICompatibilityVersionProviderCache m_VersionProviderCache;

    /// <summary>
    ///   The <see cref="IProductVersionService" /> instance.
    /// </summary>
    private IProductVersionService ProductVersionService =>
      this.m_OnlineTarget.GetWorkingContext().DlcManager.LoadByDlcId<IProductVersionService>(
                                                                                            DlcIds.Platform.CommonServices
                                                                                                  .ReleaseManagement
                                                                                                  .ProductVersionService);

    /// <summary>
    ///   Initializes a new instance of the class.
    /// </summary>
    /// <param name="onlineTarget">The <see cref="ICoreObject" /> representing the online target (mandatory).</param>
    /// <param name="versionProviderCache">
    ///   A <see cref="ICompatibilityVersionProviderCache" /> that allows caching of
    ///   <see cref="ICompatibilityVersionProvider"/> for improved performance (optional).
    /// </param>
    public OnlineDefaultCompareStateExplanationProvider(ICoreObject onlineTarget,
                                                 ICompatibilityVersionProviderCache versionProviderCache = null)
    {
      // The target is mandatory because every version lookup and the service loading go through
      // it.
      if (onlineTarget == null)
      {
        throw new ArgumentNullException(nameof(onlineTarget));
      }
      
      this.m_OnlineTarget = onlineTarget;
      // Without a supplied cache each instance gets its own, and the handler passed to it ignores
      // every call.
      this.m_VersionProviderCache = versionProviderCache ?? new CompatibilityVersionProviderCache((o,args) => {});
    }

    /// <inheritdoc />
    event EventHandler ICompareStateExplanationProvider.OnCompatibilityVersionChanged
    {
      // Handlers are dropped, so subscribers are never notified.
      add { }
      remove { }
    }

    /// <inheritdoc />
    public CompareStateExplanation GetStateExplanation()
    {
      // A null provider or version turns into null through ?. and makes the comparer return
      // Unknown, as does a major version of 0; for example offline 2.1 against online 2.1.3
      // compares 2.1.0 with 2.1.3 and gives OfflineLessThanOnline.
      return StateExplanationComparer.CalculateCompareStateExplanation(
               GetOrCreateOfflineCompatibilityVersionProviderFromCache()?.GetTargetCompatibilityVersion(),
               TryGetOrCreateOnlineCompatibilityVersionProviderFromCache()
                 ?.GetTargetCompatibilityVersion());
    }

    private ICompatibilityVersionProvider GetOrCreateOfflineCompatibilityVersionProviderFromCache()
    {
      // A new factory is built on each call, and reading ProductVersionService loads the service
      // again through the DlcManager.
      return this.m_VersionProviderCache.GetOrCreateOfflineCompatibilityVersionProvider(new DefaultVersionProviderFactory(ProductVersionService));
    }

    private ICompatibilityVersionProvider TryGetOrCreateOnlineCompatibilityVersionProviderFromCache()
    {
      // The online factory gets the online target directly, while the offline side only gets the
      // product version service.
      return this.m_VersionProviderCache.GetOrCreateOnlineCompatibilityVersionProvider(new CompatibilityVersionProviderFactory(m_OnlineTarget));
    }
  }
}
