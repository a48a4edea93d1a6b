/*
 * Exposes RidServiceFactory through a DlcBase-derived class by forwarding each explicit interface
 * call to a new RidServiceFactory. That class has no fields, so creating one per call gives the
 * same results as sharing one.
 */
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService
{
  internal sealed class RidServiceFactoryDlc : DlcBase, IRidServiceFactory
  {
    private RidServiceFactory Factory
    {
      get
      {
        return new RidServiceFactory ();
      }
    }

    IRidService IRidServiceFactory.GetRidService (IFeatureSetProvider featureSetProvider)
    {
      return Factory.GetRidService (featureSetProvider);
    }

    IGlobalRidService IRidServiceFactory.GetGlobalRidService ()
    {
      return Factory.GetGlobalRidService ();
    }
  }
}
