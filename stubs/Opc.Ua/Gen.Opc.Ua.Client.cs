// Stand-in (plain) members of Opc.Ua.Client that part 012 calls, generated from its build errors.
using System;

namespace Opc.Ua.Client
{
    public partial class Session
    {
        public dynamic Disposed { get; set; }
        public dynamic Reconnect(params object[] args) { return null; }
    }
    public partial class Subscription
    {
        public dynamic Delete(params object[] args) { return null; }
    }
    public partial class KeepAliveEventArgs
    {
        public dynamic Status { get; set; }
    }
}
