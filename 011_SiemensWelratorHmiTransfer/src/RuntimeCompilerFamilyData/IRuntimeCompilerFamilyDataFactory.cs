/*
 * Resolves a runtime compiler family name to the IRuntimeCompilerFamilyData serving it, so callers
 * get per-family behaviour from the name alone.
 */
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.DeviceDlc;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData
{
    internal interface IRuntimeCompilerFamilyDataFactory
    {
        IRuntimeCompilerFamilyData GetRuntimeCompilerFamilyData(string runtimeCompilerFamily);
    }
}
