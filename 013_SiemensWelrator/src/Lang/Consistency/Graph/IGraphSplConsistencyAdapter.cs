// Own types of the part (Siemens.Welrator.Lang.Consistency.Graph): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Graph
{
    public partial interface IGraphSplConsistencyAdapter
    {
        void CheckBlock(object coreObj, object logger, bool repair, bool arg3);
    }

}
