// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Portal.BusinessLogic): only the members the parts call.
namespace Siemens.Welrator.Lang.Portal.BusinessLogic
{
    public partial interface IDeclarationStorage
    {
        dynamic CoreObject { get; set; }
        dynamic WorkingContext { get; set; }
    }

}
