// Missing own types (Siemens.Welrator.Lang.Consistency.Graph): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Graph
{
    public partial interface IGraphSplConsistencyAdapter
    {
        void CheckBlock(object coreObj, object logger, bool repair, bool arg3);
    }

}
