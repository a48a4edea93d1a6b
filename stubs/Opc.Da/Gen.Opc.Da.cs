// Stand-in (plain) members of Opc.Da that part 012 calls, generated from its build errors.
using System;

namespace Opc.Da
{
    public partial class BrowseElement
    {
        public dynamic HasChildren { get; set; }
        public dynamic Name { get; set; }
        public dynamic ItemName { get; set; }
        public dynamic Properties { get; set; }
        public dynamic ItemPath { get; set; }
    }
    public partial class Server
    {
        public dynamic IsConnected { get; set; }
        public dynamic Connect(params object[] args) { return null; }
        public dynamic Name { get; set; }
        public dynamic Url { get; set; }
    }
    public partial class BrowseFilters
    {
        public dynamic BrowseFilter { get; set; }
        public dynamic ReturnAllProperties { get; set; }
        public dynamic ReturnPropertyValues { get; set; }
    }
    public partial class Server
    {
        public Server(params object[] args) { }
    }
    public partial class BrowseElement
    {
    }
    public partial class ItemProperty
    {
        public dynamic ID { get; set; }
        public dynamic Value { get; set; }
    }
    public partial class Property
    {
        public static dynamic ACCESSRIGHTS { get; set; }
        public static dynamic DATATYPE { get; set; }
    }
    public partial class BrowseElement
    {
    }
    public partial class Server
    {
    }
    public partial class BrowseElement
    {
    }
    public partial class Server
    {
    }
    public partial class Server
    {
    }
}
