// Stand-in for the online access path's connection mode (HMI object model): the member part 011 reads.
namespace Siemens.Welrator.Hmi.Utah.Device.Dlc.Common
{
    public partial interface IConnectionMode
    {
        string DisplayName { get; }
    }
}
