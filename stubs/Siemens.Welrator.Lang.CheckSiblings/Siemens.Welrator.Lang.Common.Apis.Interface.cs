// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Common.Apis.Interface): only the members the parts call.
namespace Siemens.Welrator.Lang.Common.Apis.Interface
{
    public partial interface IBlockLogicExtractionInterface
    {
    }

    /// <summary>The DLC that serves the extraction of a block's logic; the checks only hand it on.</summary>
    public sealed class StandInBlockLogicExtraction : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IBlockLogicExtractionInterface
    {
    }

}
