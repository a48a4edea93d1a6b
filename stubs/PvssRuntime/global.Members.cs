// Stand-in members (loosely typed) of outside types that the engine part calls.
public partial struct Authorization
{
}
