// Own types of the part (Siemens.Welrator.Lang.Consistency.AdvProg.Checks): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.AdvProg.Checks
{
    public partial interface ICoreExtensionFacade
    {
        T GetUnitService<T>(global::Siemens.Automation.ObjectFrame.ICoreObject targetUnit);
    }

}
