// Stand-in: Siemens.Welrator.Hmi.Utah.GraphX, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial interface IHmiScreenAttributes
    {
        int Number { get; }
    }
}
