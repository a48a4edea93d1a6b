// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.Basics
{
    public enum ClientId
    {
        DetailText,
        Generic,
        App,
    }
}
