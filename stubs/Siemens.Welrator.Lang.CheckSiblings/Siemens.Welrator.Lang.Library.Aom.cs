// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Library.Aom): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.Aom
{
    public partial class LcsDocument
    {
    }

}
