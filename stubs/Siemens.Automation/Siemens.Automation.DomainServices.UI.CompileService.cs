// Stand-in: Siemens.Automation.DomainServices.UI.CompileService, only the members part 011 uses.
namespace Siemens.Automation.DomainServices.UI.CompileService
{
    public partial interface ICompileViewLogic
    {
        object Activate(bool arg0);
    }
}
