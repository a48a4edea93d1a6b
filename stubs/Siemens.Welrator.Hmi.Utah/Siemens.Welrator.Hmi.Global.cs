// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Global, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Global
{
    public partial interface IHmiDeviceSimulator
    {
    }
}
