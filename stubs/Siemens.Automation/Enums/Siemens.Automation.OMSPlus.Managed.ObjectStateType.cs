// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.OMSPlus.Managed
{
    public enum ObjectStateType
    {
        OST_PERM,
        OST_TEMP,
    }
}
