// Stand-in for the OPC DA .NET client API (Opc, Opc.Da, OpcCom): servers that live in this process (registered by the caller, as a machine
// has them installed) with an address space of items; the enumerator lists them and each server answers connect and browse requests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc
{
    public partial class Server
    {
        public string Name { get; set; }
        public URL Url { get; set; }
    }

    public partial struct Specification
    {
        public string ID { get; private set; }
        public static readonly Specification COM_DA_10 = new Specification { ID = "DA1.0" };
        public static readonly Specification COM_DA_20 = new Specification { ID = "DA2.0" };
        public static readonly Specification COM_DA_30 = new Specification { ID = "DA3.0" };
        public override string ToString() { return ID; }
    }

    public partial class URL
    {
        public string Scheme { get; set; }
        public string HostName { get; set; }
        public string Path { get; set; }
        public override string ToString() { return Scheme + "://" + HostName + "/" + Path; }
    }

    public partial class ItemIdentifier
    {
        public ItemIdentifier() { }
        public ItemIdentifier(string itemName) { ItemName = itemName; }
        public ItemIdentifier(string itemPath, string itemName) { ItemPath = itemPath; ItemName = itemName; }
        public string ItemPath { get; set; }
        public string ItemName { get; set; }
    }

    public partial class ConnectFailedException : Exception
    {
        public ConnectFailedException(string message) : base(message) { }
    }

    public partial interface IDiscovery
    {
        string[] EnumerateHosts();
        Server[] GetAvailableServers(Specification specification, string host, object connectData);
    }
}

namespace Opc.Da
{
    public partial class Server : Opc.Server
    {
        /// <summary>The servers installed on this machine: program id, the specifications it serves, item id to data type.</summary>
        public static readonly Dictionary<string, KeyValuePair<Specification[], SortedDictionary<string, Type>>> Installed =
            new Dictionary<string, KeyValuePair<Specification[], SortedDictionary<string, Type>>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The class id each installed server is registered with.</summary>
        public static readonly Dictionary<string, Guid> ClassIds = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase);

        public static void Install(string progId, Specification[] specifications, IDictionary<string, Type> items)
        {
            Installed[progId] = new KeyValuePair<Specification[], SortedDictionary<string, Type>>(specifications, new SortedDictionary<string, Type>(items, StringComparer.Ordinal));
            if (!ClassIds.ContainsKey(progId)) ClassIds[progId] = Guid.NewGuid();
        }

        private SortedDictionary<string, Type> m_Items;

        public Server() { }
        public Server(OpcCom.Factory factory, URL url) { Url = url; Name = url?.Path; }

        public bool IsConnected { get { return m_Items != null; } }

        public void Connect()
        {
            KeyValuePair<Specification[], SortedDictionary<string, Type>> server;
            // The path is the program id, optionally followed by "/{class id}".
            if (Url == null || !Installed.TryGetValue((Url.Path ?? string.Empty).Split('/')[0], out server))
                throw new ConnectFailedException("No OPC DA server " + Url + " on this machine.");
            m_Items = server.Value;
        }

        public void Disconnect() { m_Items = null; }

        /// <summary>The children of a branch (or of the root): sub-branches and items, filtered as asked.</summary>
        public BrowseElement[] Browse(ItemIdentifier itemId, BrowseFilters filters, out BrowsePosition position)
        {
            if (!IsConnected) throw new InvalidOperationException("The server is not connected.");
            // No continuation point is ever returned, so every child comes back in one call; with
            // the real OPC DA client a server may hand back a BrowsePosition, and the rest is
            // fetched with BrowseNext.
            position = null;
            string prefix = itemId == null || string.IsNullOrEmpty(itemId.ItemName) ? string.Empty : itemId.ItemName + ".";
            var result = new List<BrowseElement>();
            foreach (string name in m_Items.Keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal)))
            {
                string rest = name.Substring(prefix.Length);
                int dot = rest.IndexOf('.');
                bool branch = dot >= 0;
                string child = branch ? rest.Substring(0, dot) : rest;
                if (result.Any(r => r.Name == child)) continue;
                browseFilter filter = filters == null ? browseFilter.all : filters.BrowseFilter;
                if ((filter == browseFilter.branch && !branch) || (filter == browseFilter.item && branch)) continue;
                var element = new BrowseElement { Name = child, ItemName = prefix + child, HasChildren = branch, IsItem = !branch };
                element.Properties = branch || filters == null || !filters.ReturnAllProperties ? new ItemProperty[0] : new[]
                {
                    new ItemProperty { ID = Property.DATATYPE, Value = filters.ReturnPropertyValues ? m_Items[name] : null },
                    new ItemProperty { ID = Property.ACCESSRIGHTS, Value = filters.ReturnPropertyValues ? (object)accessRights.readWritable : null },
                };
                result.Add(element);
            }
            return result.ToArray();
        }
    }

    public partial class BrowseElement
    {
        public string Name { get; set; }
        public string ItemName { get; set; }
        public string ItemPath { get; set; }
        public bool HasChildren { get; set; }
        public bool IsItem { get; set; }
        public ItemProperty[] Properties { get; set; }
    }

    public partial class BrowseFilters
    {
        public browseFilter BrowseFilter { get; set; }
        public bool ReturnAllProperties { get; set; }
        public bool ReturnPropertyValues { get; set; }
    }

    public partial class BrowsePosition { }

    public partial class ItemProperty
    {
        public PropertyID ID { get; set; }
        public object Value { get; set; }
    }

    public partial struct PropertyID
    {
        public int Code { get; private set; }
        public PropertyID(int code) { Code = code; }
        public override bool Equals(object o) { return o is PropertyID && ((PropertyID)o).Code == Code; }
        public override int GetHashCode() { return Code; }
        public static bool operator ==(PropertyID a, PropertyID b) { return a.Code == b.Code; }
        public static bool operator !=(PropertyID a, PropertyID b) { return a.Code != b.Code; }
    }

    public static partial class Property
    {
        public static readonly PropertyID DATATYPE = new PropertyID(1);
        public static readonly PropertyID ACCESSRIGHTS = new PropertyID(5);
    }
}

namespace OpcCom
{
    public partial class Factory { }

    /// <summary>Lists this machine (the only host it knows) and the installed servers that serve a specification.</summary>
    public partial class ServerEnumerator : Opc.IDiscovery
    {
        /// <summary>
        /// Only the local machine name is returned, whereas the real OpcCom enumerator lists the
        /// hosts it finds on the network.
        /// </summary>
        public string[] EnumerateHosts() { return new[] { Environment.MachineName }; }

        /// <summary>
        /// Servers come from the in-process Installed table, and connectData is ignored; the real
        /// enumerator asks the OPC enumeration service on the given host for its registered
        /// servers.
        /// </summary>
        public Opc.Server[] GetAvailableServers(Opc.Specification specification, string host, object connectData)
        {
            return Opc.Da.Server.Installed.Where(s => s.Value.Key.Contains(specification))
                .Select(s => (Opc.Server)new Opc.Da.Server(new Factory(), new Opc.URL { Scheme = "opcda", HostName = host ?? "localhost", Path = s.Key + "/{" + Opc.Da.Server.ClassIds[s.Key].ToString().ToUpperInvariant() + "}" }) { Name = s.Key })
                .ToArray();
        }
    }
}
