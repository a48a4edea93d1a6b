// Stand-in for the host's proxy manager: finds the device proxy of a host object by the naming convention
// (type key -> row of the device's DeviceConsts.s_TypeToAssemblyMap -> device assembly -> DeviceProxy_ class).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public static partial class ProxyManager
    {
        public const string HostNamespace = "Siemens.Welrator.Hmi.Utah.";
        public const string DeviceAssemblyPrefix = "Siemens.Welrator.Hmi.Device.";
        public const string ProxyPrefix = "Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_";

        /// <summary>The map key of a host type: its full name less "Siemens.Welrator.Hmi.Utah.", dots to underscores.</summary>
        public static string GetTypeKey(Type hostType)
        {
            string name = hostType.FullName;
            if (name.StartsWith(HostNamespace, StringComparison.Ordinal)) name = name.Substring(HostNamespace.Length);
            return name.Replace('.', '_');
        }

        /// <summary>The proxy assembly of a device; null when it is not in the build.</summary>
        public static Assembly LoadDeviceAssembly(string deviceName)
        {
            string assemblyName = DeviceAssemblyPrefix + deviceName;
            Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
            if (loaded != null) return loaded;
            try { return Assembly.Load(new AssemblyName(assemblyName)); }
            catch (FileNotFoundException) { }
            string file = Path.Combine(Path.GetDirectoryName(typeof(ProxyManager).Assembly.Location), assemblyName + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }

        /// <summary>The device whose assembly serves <paramref name="typeKey"/> for <paramref name="deviceName"/>, read from that device's map; null without a row.</summary>
        public static string GetServingDevice(string deviceName, string typeKey)
        {
            Assembly device = LoadDeviceAssembly(deviceName);
            if (device == null)
                throw new InvalidOperationException("device " + deviceName + ": its assembly " + DeviceAssemblyPrefix + deviceName + " is not in the build");
            Type consts = device.GetType("Siemens.Welrator.Hmi.Utah.Device.DeviceConsts", true);
            string[,] map = (string[,])consts.GetField("s_TypeToAssemblyMap").GetValue(null);
            for (int row = 0; row < map.GetLength(0); row++)
                if (map[row, 0] == typeKey) return map[row, 1];
            return null;
        }

        /// <summary>The proxy class that device <paramref name="deviceName"/> uses for <paramref name="typeKey"/>.</summary>
        public static Type GetProxyType(string deviceName, string typeKey, out string servingDevice)
        {
            servingDevice = GetServingDevice(deviceName, typeKey);
            if (servingDevice == null)
                throw new InvalidOperationException("device " + deviceName + ": type key " + typeKey + " has no row in its type map");
            Assembly assembly = LoadDeviceAssembly(servingDevice);
            if (assembly == null)
                throw new InvalidOperationException("device " + deviceName + ": type key " + typeKey + " is served by " + servingDevice + ", whose assembly " + DeviceAssemblyPrefix + servingDevice + " is not in the build");
            Type proxy = assembly.GetType(ProxyPrefix + typeKey, false);
            if (proxy == null)
                throw new InvalidOperationException("device " + deviceName + ": assembly " + DeviceAssemblyPrefix + servingDevice + " holds no class " + ProxyPrefix + typeKey);
            return proxy;
        }

        /// <summary>Creates the device proxy of <paramref name="hostObject"/> for device <paramref name="deviceName"/>.</summary>
        public static object CreateProxy(string deviceName, IHmiObject hostObject)
        {
            string servingDevice;
            Type proxy = GetProxyType(deviceName, GetTypeKey(hostObject.GetType()), out servingDevice);
            object instance = Activator.CreateInstance(proxy, hostObject);
            HmiObject bag = hostObject as HmiObject;
            if (bag != null) bag.Proxy = instance as IHmiObject;
            return instance;
        }

        /// <summary>
        /// The loaded add-in types of a device: classes named <paramref name="className"/> with a static property
        /// <paramref name="propertyName"/> in the loaded assemblies named after the device (Siemens.Welrator.Hmi.Device.&lt;device&gt;*).
        /// </summary>
        public static List<Type> GetLoadedTypeList(string deviceName, string className, string propertyName)
        {
            string prefix = DeviceAssemblyPrefix + deviceName;
            List<Type> types = new List<Type>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!a.GetName().Name.StartsWith(prefix, StringComparison.Ordinal)) continue;
                Type[] candidates;
                try { candidates = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { candidates = e.Types.Where(t => t != null).ToArray(); }
                types.AddRange(candidates.Where(t => t.Name == className && t.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Static) != null));
            }
            return types;
        }
    }
}
