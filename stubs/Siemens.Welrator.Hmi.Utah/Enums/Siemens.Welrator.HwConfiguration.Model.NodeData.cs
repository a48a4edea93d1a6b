// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.HwConfiguration.Model.NodeData.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public enum NodeData
    {
        Subnet,
    }
}
