// Stand-in: Siemens.Automation.CommonServices.Diagnostics, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.Diagnostics
{
}
