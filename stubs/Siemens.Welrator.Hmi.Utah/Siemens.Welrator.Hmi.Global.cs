// Stand-in: Siemens.Welrator.Hmi.Global, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Global
{
    public partial interface IHmiDeviceSimulator
    {
    }
}
