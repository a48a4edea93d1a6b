/*
 * Read-only contract describing a project folder; every property, including creation time and
 * needed licenses, is a string.
 */
namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    internal interface IProjectFolder
    {
        string ProjectName { get; }
        string DeviceVersion { get; }
        string DeviceType { get; }
        string CreationTime { get; }
        string DisplayOrientation { get; }
        string NeededLicenses { get; }
    }
}
