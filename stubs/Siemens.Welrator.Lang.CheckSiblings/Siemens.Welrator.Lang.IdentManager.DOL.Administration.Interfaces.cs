// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces
{
    public partial class IdentCheckResult
    {
    }

}
