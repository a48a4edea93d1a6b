// Stand-in (plain) members of Siemens.Welrator.Hmi.WinCCIDB.Common that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public partial class OPCXML_DataAccess
    {
        public dynamic Url { get; set; }
    }
    public partial class ReplyBase
    {
        public dynamic ServerState { get; set; }
    }
    public partial class OpcUaDataAccessClientAPI
    {
        public dynamic BrowseRoot(params object[] args) { return null; }
        public dynamic Disconnect(params object[] args) { return null; }
        public dynamic GetEndpoints(params object[] args) { return null; }
        public static dynamic GetSecurityPolicy(params object[] args) { return null; }
        public static dynamic GetSecurityMode(params object[] args) { return null; }
        public dynamic GetMatchingEndpoint(params object[] args) { return null; }
        public dynamic Session { get; set; }
        public dynamic Connect(params object[] args) { return null; }
        public dynamic BrowseNode(params object[] args) { return null; }
        public dynamic ReadNode(params object[] args) { return null; }
        public dynamic FindServers(params object[] args) { return null; }
    }
}
