// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Common.Apis.Interface): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Common.Apis.Interface
{
    public partial interface IBlockLogicExtractionInterface
    {
    }

}
