// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Common.Toolbox): only the members the parts call.
namespace Siemens.Welrator.Lang.Common.Toolbox
{
    public partial class TiaProjectAccess
    {
        public static dynamic ReadWrite { get; set; }
    }

}
