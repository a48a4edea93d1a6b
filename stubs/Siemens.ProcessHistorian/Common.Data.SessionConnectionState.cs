// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
namespace Common.Data
{
    public enum SessionConnectionState { Disconnected, Connected }
}
