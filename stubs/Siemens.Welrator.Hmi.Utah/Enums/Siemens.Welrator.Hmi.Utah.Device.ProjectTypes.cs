// Stand-in (HMI object model, part 011): the kinds of project a newer runtime holds, compared by value and by name.
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public enum ProjectTypes
    {
        Undefined,
        Runtime,
        Simulation,
        SimulatorOnly,
        StorageCard,
        SingleStationProject,
    }
}
