/*
 * Contract exposing a version string and a supported-devices string.
 */
namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    internal interface IFileParser
    {
        string Version { get; }
        string SupportedDevices { get; }        
    }
}
