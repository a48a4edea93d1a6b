// Stand-in (plain) members of Opc that part 012 calls, generated from its build errors.
using System;

namespace Opc
{
    public partial interface IDiscovery
    {
        dynamic EnumerateHosts(params object[] args);
        dynamic GetAvailableServers(params object[] args);
    }
    public partial struct Specification
    {
        public static dynamic COM_DA_30 { get; set; }
        public static dynamic COM_DA_20 { get; set; }
        public static dynamic COM_DA_10 { get; set; }
    }
    public partial class URL
    {
        public dynamic Path { get; set; }
        public dynamic Scheme { get; set; }
        public dynamic HostName { get; set; }
    }
    public partial class ItemIdentifier
    {
        public ItemIdentifier(params object[] args) { }
    }
}
