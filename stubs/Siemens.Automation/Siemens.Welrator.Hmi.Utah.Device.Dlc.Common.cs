// Stand-in: Siemens.Welrator.Hmi.Utah.Device.Dlc.Common, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Device.Dlc.Common
{
    public partial interface IRoutingPath
    {
        global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.ITargetConnectionPoint TargetConnectionPoint { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamAddress Address { get; }
    }
    public partial interface ITargetConnectionPoint
    {
        string ActualInterfaceType { get; }
    }
}
