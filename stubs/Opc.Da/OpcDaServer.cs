// Stand-in for the OPC DA client API: servers of an in-process address space (items registered by the caller) that answer browse requests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Da
{
    public partial class Server
    {
        /// <summary>The address space the stand-in server answers from: item id to data type.</summary>
        public static readonly SortedDictionary<string, Type> AddressSpace = new SortedDictionary<string, Type>(StringComparer.Ordinal);

        public BrowseElement[] Browse(ItemIdentifier itemId, BrowseFilters filters, out BrowsePosition position)
        {
            position = null;
            string prefix = itemId == null || string.IsNullOrEmpty(itemId.ItemName) ? string.Empty : itemId.ItemName + ".";
            var result = new List<BrowseElement>();
            foreach (string name in AddressSpace.Keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal)))
            {
                string rest = name.Substring(prefix.Length);
                int dot = rest.IndexOf('.');
                bool branch = dot >= 0;
                string child = branch ? rest.Substring(0, dot) : rest;
                if (result.Any(r => r.Name == child)) continue;
                if (filters != null && filters.BrowseFilter is browseFilter)
                {
                    var f = (browseFilter)filters.BrowseFilter;
                    if ((f == browseFilter.branch && !branch) || (f == browseFilter.item && branch)) continue;
                }
                result.Add(new BrowseElement { Name = child, ItemName = prefix + child, HasChildren = branch, IsItem = !branch,
                                               Properties = branch ? new ItemProperty[0] : new[] { new ItemProperty { ID = Property.DATATYPE, Value = AddressSpace[name] } } });
            }
            return result.ToArray();
        }
    }
}

namespace Opc
{
    public partial class ItemIdentifier
    {
        public ItemIdentifier() { }
        public ItemIdentifier(string itemName) { ItemName = itemName; }
        public string ItemName { get; set; }
    }
}

namespace Opc.Da
{
    public partial class BrowseElement
    {
        public bool IsItem { get; set; }
    }
}
