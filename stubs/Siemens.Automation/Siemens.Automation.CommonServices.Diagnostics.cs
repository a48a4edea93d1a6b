// Stand-in (generated from the callers in part 011): Siemens.Automation.CommonServices.Diagnostics, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.Diagnostics
{
}
