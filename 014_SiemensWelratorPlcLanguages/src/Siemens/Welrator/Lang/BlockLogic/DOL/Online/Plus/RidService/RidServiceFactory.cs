/*
 * Picks the RID service implementation for a controller from its internal feature set. An ES
 * language level with major version below 12 gets RidServiceV1. A level of 12 or higher whose
 * hardware OBs don't use the standard RID gets RidServiceV2, and every other case gets
 * RidServiceV3. The controller overload only resolves the feature-set provider and delegates.
 */
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Online.RidService;

using System;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService
{
  public sealed class RidServiceFactory : IRidServiceFactory
  {
    #region IRidServiceFactory Members

    public IRidService GetRidService (IFeatureSetProvider featureSetProvider)
    {
      if (featureSetProvider == null)
      {
        throw new ArgumentNullException ("featureSetProvider");
      }

      IInternalFeatureSet internalFeatureSet = featureSetProvider.GetFeatureSet<IInternalFeatureSet>();

      int eslangLvlMajor = internalFeatureSet.GetESLanguageLevel().Major;

      if (eslangLvlMajor < 12)
      {
        return (new RidServiceV1());
      }
      else if (internalFeatureSet.HardwareOBsUseStandardRid() == false)
      {
        return (new RidServiceV2());
      }

      return (new RidServiceV3());
    }

    public IRidService GetRidService (ICoreObject controllerTarget)
    {
      // If the target info is null, the provider becomes null here and the other overload throws
      // ArgumentNullException.
      IFeatureSetProvider featureSetProvider = controllerTarget.GetTargetInfo ()?.FeatureSetProvider;
      return GetRidService (featureSetProvider);
    }

    public IGlobalRidService GetGlobalRidService ()
    {
      // The global service is always RidServiceV3, whatever the controller's feature set.
      return (new RidServiceV3());
    }

    #endregion
  }
}
