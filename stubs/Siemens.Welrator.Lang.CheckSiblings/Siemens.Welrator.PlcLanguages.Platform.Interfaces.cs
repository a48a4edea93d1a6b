// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Platform.Interfaces): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Platform.Interfaces
{
    public partial interface IPLCInfo
    {
    }

}
