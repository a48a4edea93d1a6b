// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Toolbox.ApplicationContext): only the members the parts call.
namespace Siemens.Welrator.Lang.Toolbox.ApplicationContext
{
    public partial class PlcLibraryGeneration
    {
    }

}
