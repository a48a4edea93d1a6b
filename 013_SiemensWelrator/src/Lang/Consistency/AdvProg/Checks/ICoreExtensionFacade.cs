// Missing own types (Siemens.Welrator.Lang.Consistency.AdvProg.Checks): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.AdvProg.Checks
{
    public partial interface ICoreExtensionFacade
    {
        T GetUnitService<T>(global::Siemens.Automation.ObjectFrame.ICoreObject targetUnit);
    }

}
