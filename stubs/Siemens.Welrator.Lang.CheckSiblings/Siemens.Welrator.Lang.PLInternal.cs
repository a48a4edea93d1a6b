// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.PLInternal): only the members the parts call.
namespace Siemens.Welrator.Lang.PLInternal
{
    public partial class Blocks
    {
    }

}
