// Stand-in (plain) members of OpcCom that part 012 calls.
namespace OpcCom
{
    public partial class ServerEnumerator
    {
        public dynamic EnumerateHosts(params object[] args) { return null; }
        public dynamic GetAvailableServers(params object[] args) { return null; }
    }
}
