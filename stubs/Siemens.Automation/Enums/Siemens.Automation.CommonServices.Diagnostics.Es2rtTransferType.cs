// Stand-in: enum Siemens.Automation.CommonServices.Diagnostics.Es2rtTransferType.
namespace Siemens.Automation.CommonServices.Diagnostics
{
    public enum Es2rtTransferType
    {
        Unknown,
        Complete,
        Incremental,
    }
}
