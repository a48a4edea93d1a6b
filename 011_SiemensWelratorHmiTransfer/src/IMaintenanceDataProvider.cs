/*
 * Supplies project name, device name and runtime id strings.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IMaintenanceDataProvider
    {
        string GetProjectName();

        string GetDeviceName();

        string GetRuntimeId();
    }
}
