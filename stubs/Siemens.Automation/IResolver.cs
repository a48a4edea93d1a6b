// Stand-in (part 014): the resolver a DLC resolver is: finds a service by its interface.
namespace Siemens.Automation.Basics
{
    public partial interface IResolver
    {
        T Get<T>();
    }

    public partial interface IDlcResolver : IResolver
    {
    }
}
