// Stand-in declarations for outside types that the engine part names (std); members live in the hand-written files beside.
namespace std
{
    public unsafe partial struct CnsNodeVector { }
}
