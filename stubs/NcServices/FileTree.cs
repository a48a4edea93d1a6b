// Stands for the NC device's file service: the NC's file tree with access masks, and the devices (drives) it can mount;
// its card keeps the HMI's files and the compile cycles.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly FileTree Files = new FileTree();
    }

    /// <summary>One file or directory of the NC's file tree.</summary>
    public class FileNode
    {
        public string Path;
        public bool IsDirectory;
        public byte[] Data = new byte[0];
        /// <summary>Access level per right: read, write, execute, list, delete (0 highest, 7 lowest).</summary>
        public string AccessMask = "77777";
        public DateTime Created = DateTime.Now;
        public DateTime LastWrite = DateTime.Now;
    }

    /// <summary>A storage device of the NC.</summary>
    public class DeviceInfo
    {
        public string Name;
        /// <summary>0 unknown, 1 fixed, 2 removable, 3 remote, 4 cdrom, 5 ramdisk.</summary>
        public int Type;
        public bool Mounted;
        public long Capacity;
    }

    /// <summary>The file tree: paths like //NC/MPF.DIR/PART1.MPF or //USB/data.txt; names are case-insensitive.</summary>
    public class FileTree
    {
        /// <summary>Where the card keeps the HMI's files and the NC's compile cycles.</summary>
        public const string HmiDir = "//CF_CARD/HMI", CompileCycleDir = "//CF_CARD/CC";
        private readonly Dictionary<string, FileNode> m_Nodes = new Dictionary<string, FileNode>(StringComparer.OrdinalIgnoreCase);
        private readonly List<KeyValuePair<string, Action<string, bool>>> m_MountListeners = new List<KeyValuePair<string, Action<string, bool>>>();
        public readonly List<DeviceInfo> Devices = new List<DeviceInfo>
        {
            new DeviceInfo { Name = "NC", Type = 1, Mounted = true, Capacity = 8L << 20 },
            new DeviceInfo { Name = "CF_CARD", Type = 1, Mounted = true, Capacity = 1L << 30 },
            new DeviceInfo { Name = "USB", Type = 2, Mounted = false, Capacity = 4L << 30 },
            new DeviceInfo { Name = "NETWORK", Type = 3, Mounted = true, Capacity = 100L << 30 },
        };

        public FileTree()
        {
            foreach (string dir in new[] { "//NC", "//NC/MPF.DIR", "//NC/SPF.DIR", "//NC/WKS.DIR", "//CF_CARD", HmiDir, CompileCycleDir, "//USB", "//NETWORK" })
                m_Nodes[dir] = new FileNode { Path = dir, IsDirectory = true };
            m_Nodes["//NC/MPF.DIR"].AccessMask = "77777";
            Put("//NC/MPF.DIR/MAIN.MPF", System.Text.Encoding.ASCII.GetBytes("G0 X0 Y0\nM30\n"));
            Put(HmiDir + "/SETTINGS.INI", System.Text.Encoding.ASCII.GetBytes("[Global]\nStartArea=AreaMachine\n"));
            Put(CompileCycleDir + "/CC1.ELF", new byte[] { 0x7F, (byte)'E', (byte)'L', (byte)'F', 1, 1, 1, 0 });
        }

        /// <summary>Turns a domain path (/_N_MPF_DIR/_N_PART1_MPF) into a logical one (//NC/MPF.DIR/PART1.MPF).</summary>
        public static string Normalize(string path)
        {
            if (path == null) return "";
            path = path.Replace('\\', '/').TrimEnd('/');
            if (path.StartsWith("/_N_", StringComparison.OrdinalIgnoreCase) || path.StartsWith("/NC/_N_", StringComparison.OrdinalIgnoreCase))
            {
                var parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Where(p => p != "NC")
                    .Select(p => p.StartsWith("_N_") ? p.Substring(3) : p)
                    .Select(p => { int i = p.LastIndexOf('_'); return i > 0 ? p.Substring(0, i) + "." + p.Substring(i + 1) : p; });
                return "//NC/" + string.Join("/", parts);
            }
            return path;
        }

        private static string Parent(string path)
        {
            int i = path.LastIndexOf('/');
            return i > 1 ? path.Substring(0, i) : "";
        }

        private DeviceInfo DeviceOf(string path)
        {
            string name = path.StartsWith("//") ? path.Substring(2).Split('/')[0] : "";
            return Devices.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public FileNode Find(string path)
        {
            path = Normalize(path);
            lock (m_Nodes)
            {
                FileNode node;
                DeviceInfo dev = DeviceOf(path);
                if (dev != null && !dev.Mounted)
                    return null;
                return m_Nodes.TryGetValue(path, out node) ? node : null;
            }
        }

        /// <summary>The nodes directly below a directory.</summary>
        public FileNode[] List(string dir)
        {
            dir = Normalize(dir);
            if (Find(dir) == null) return null;
            lock (m_Nodes)
                return m_Nodes.Values.Where(n => string.Equals(Parent(n.Path), dir, StringComparison.OrdinalIgnoreCase)).OrderBy(n => n.Path).ToArray();
        }

        /// <summary>Writes a file; the directory must exist and allow writing at the current access level.</summary>
        public int Put(string path, byte[] data)
        {
            path = Normalize(path);
            FileNode parent = Find(Parent(path));
            if (parent == null || !parent.IsDirectory)
                return NcError.NotFound;
            FileNode node = Find(path);
            if (node != null && (node.IsDirectory || !Allowed(node, 1)))
                return NcError.AccessDenied;
            lock (m_Nodes)
            {
                if (node == null)
                    m_Nodes[path] = node = new FileNode { Path = path, AccessMask = parent.AccessMask };
                node.Data = data ?? new byte[0];
                node.LastWrite = DateTime.Now;
            }
            return NcError.None;
        }

        public int Get(string path, out byte[] data)
        {
            data = null;
            FileNode node = Find(path);
            if (node == null || node.IsDirectory)
                return NcError.NotFound;
            if (!Allowed(node, 0))
                return NcError.AccessDenied;
            data = node.Data;
            return NcError.None;
        }

        public int Delete(string path)
        {
            FileNode node = Find(path);
            if (node == null)
                return NcError.NotFound;
            if (!Allowed(node, 4) || (node.IsDirectory && List(node.Path).Length > 0))
                return NcError.AccessDenied;
            lock (m_Nodes)
                m_Nodes.Remove(node.Path);
            return NcError.None;
        }

        /// <summary>Sets the access mask; needs at least the access level the node's write right asks for.</summary>
        public int SetAccessMask(string path, string mask)
        {
            FileNode node = Find(path);
            if (node == null)
                return NcError.NotFound;
            if (mask == null || mask.Length != 5 || mask.Any(c => c < '0' || c > '7') || !Allowed(node, 1))
                return NcError.AccessDenied;
            node.AccessMask = mask;
            return NcError.None;
        }

        /// <summary>True when the device's current access level is at least the level the right needs.</summary>
        public bool Allowed(FileNode node, int right)
        {
            object level;
            NcDevice.Variables.Read("/Nck/Configuration/accessLevel", out level);
            return Convert.ToInt32(level) <= node.AccessMask[right] - '0';
        }

        public long UsedSpace(DeviceInfo dev)
        {
            lock (m_Nodes)
                return m_Nodes.Values.Where(n => DeviceOf(n.Path) == dev).Sum(n => (long)n.Data.Length);
        }

        public DeviceInfo Device(string name)
        {
            name = (name ?? "").Trim('/');
            return Devices.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Plugs a device in or out and tells the listeners of that device.</summary>
        public void SetMounted(string name, bool mounted)
        {
            DeviceInfo dev = Device(name);
            if (dev == null || dev.Mounted == mounted) return;
            dev.Mounted = mounted;
            List<Action<string, bool>> listeners;
            lock (m_MountListeners)
                listeners = m_MountListeners.Where(l => string.Equals(l.Key, dev.Name, StringComparison.OrdinalIgnoreCase)).Select(l => l.Value).ToList();
            foreach (var l in listeners)
                l("//" + dev.Name, mounted);
        }

        public void AdviseMount(string name, Action<string, bool> listener)
        {
            lock (m_MountListeners)
                m_MountListeners.Add(new KeyValuePair<string, Action<string, bool>>(Device(name) != null ? Device(name).Name : name, listener));
        }

        public void UnadviseMount(Action<string, bool> listener)
        {
            lock (m_MountListeners)
                m_MountListeners.RemoveAll(l => l.Value == listener);
        }
    }
}
