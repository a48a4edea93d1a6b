// Own types of the part (Siemens.Welrator.Lang.Consistency.Consistency.BlockLogic.Model.Checks): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Consistency.BlockLogic.Model.Checks
{
    public partial interface IIECPLSystemfolderService
    {
        dynamic GetSystemfolder(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, string expectedParentSubtype);
    }

}
