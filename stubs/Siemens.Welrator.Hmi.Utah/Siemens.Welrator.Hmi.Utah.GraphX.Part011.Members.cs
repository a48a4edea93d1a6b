// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Utah.GraphX, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial interface IHmiScreenAttributes
    {
        int Number { get; }
    }
}
