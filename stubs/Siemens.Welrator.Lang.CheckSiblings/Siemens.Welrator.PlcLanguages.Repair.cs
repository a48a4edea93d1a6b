// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Repair): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Repair
{
    public partial interface IClassifier
    {
    }

}
