// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.CHA.Exceptions): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL.CHA.Exceptions
{
    public partial class GlobalAccessConsistencyChecks
    {
        public static dynamic DBAccessWithoutPosition { get; set; }
    }

}
