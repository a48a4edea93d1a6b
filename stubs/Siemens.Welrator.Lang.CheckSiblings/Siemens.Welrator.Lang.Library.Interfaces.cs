// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Library.Interfaces): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.Interfaces
{
    public partial class TiaProjectState
    {
        public static dynamic Open { get; set; } = "Open";
    }

}
