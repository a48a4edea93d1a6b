// Stand-in (part 014): the match states of same-named objects (three distinct values).
namespace Siemens.Welrator.Safety.Interfaces
{
    public partial class ObjectState
    {
        static ObjectState()
        {
            Mismatch = 0;
            Add = 1;
            Match = 2;
        }
    }
}
