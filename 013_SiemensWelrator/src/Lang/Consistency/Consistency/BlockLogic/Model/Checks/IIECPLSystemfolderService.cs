// Missing own types (Siemens.Welrator.Lang.Consistency.Consistency.BlockLogic.Model.Checks): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Consistency.BlockLogic.Model.Checks
{
    public partial interface IIECPLSystemfolderService
    {
        dynamic GetSystemfolder(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, string expectedParentSubtype);
    }

}
