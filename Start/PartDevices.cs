/*
 * Registers device commands that resolve a device name and type key to a proxy class through
 * ProxyManager and print what that proxy exposes. Route, Capabilities, AllowedSystemFunctions and
 * FolderFilter only read the proxy type and its static properties. View, ProxyFactory and
 * FunctionListEvents first create a host object through HostType and CreateProxy, then write
 * values through Assign and Parse and read the proxy back. Show formats every printed value in one
 * culture-independent form, quoting strings and sorting dictionary entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Siemens.Automation.Basics.Events;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Scripting;

namespace Start
{
    /// <summary>
    /// Device parts 001, 005-009: one proxy assembly per panel type and version. The start does the host's part: it makes
    /// the host object, lets the proxy manager route its type key to the device assembly that serves it, and shows the
    /// device's view of the object.
    /// </summary>
    public static class PartDevices
    {
        static void Register()
        {
            Program.Add("device-route", "<device> <typekey>", "devices: device assembly and proxy class that serve a type key", a =>
            {
                Console.WriteLine(Route(a[0], a[1]));
                return 0;
            });
            Program.Add("device-view", "<device> <typekey> [Property=value ...]", "devices: set values through the device proxy and print its view", a =>
            {
                foreach (string line in View(a[0], a[1], a.Skip(2).ToArray())) Console.WriteLine(line);
                return 0;
            });
            Program.Add("device-proxy", "<device> <typekey>", "devices: CreateProxy and GetTargetType (type registration) of a proxy", a =>
            {
                foreach (string line in ProxyFactory(a[0], a[1])) Console.WriteLine(line);
                return 0;
            });
            Program.Add("device-caps", "<device> <typekey>", "devices: static device capabilities of a proxy class", a =>
            {
                foreach (KeyValuePair<string, object> cap in Capabilities(a[0], a[1])) Console.WriteLine(cap.Key + " = " + Show(cap.Value));
                return 0;
            });
            Program.Add("device-functions", "<device> [add-in.dll ...]", "devices: allowed system functions (built-in, then the loaded add-ins' ids)", a =>
            {
                Guid[] ids = AllowedSystemFunctions(a[0], a.Skip(1).ToArray());
                Console.WriteLine(ids.Length + " allowed system functions");
                foreach (Guid id in ids) Console.WriteLine("  " + id.ToString("B").ToUpperInvariant());
                return 0;
            });
            Program.Add("device-function-events", "<device> [Property=value ...]", "devices: the function list's delayed events, subscribed through the proxy, after the values set", a =>
            {
                foreach (string line in FunctionListEvents(a[0], a.Skip(1).ToArray())) Console.WriteLine(line);
                return 0;
            });
            Program.Add("device-folders", "<device>", "devices: the project-tree folder filter of a device", a =>
            {
                foreach (string line in FolderFilter(a[0])) Console.WriteLine(line);
                return 0;
            });
        }

        /// <summary>The routing of a type key: map row, serving device assembly and proxy class.</summary>
        public static string Route(string device, string typeKey)
        {
            string serving;
            // The serving out value names the routing entry that matched; it is printed between
            // the type key and the proxy's assembly.
            Type proxy = ProxyManager.GetProxyType(device, typeKey, out serving);
            return device + ": " + typeKey + " -> " + serving + " -> " + proxy.Assembly.GetName().Name + " -> " + proxy.Name;
        }

        /// <summary>The host type of a type key, from the loaded host and device assemblies.</summary>
        public static Type HostType(string device, string typeKey)
        {
            // The device assembly is loaded first so that its types are among the loaded
            // assemblies searched below.
            ProxyManager.LoadDeviceAssembly(device);
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                // A host type must derive from HmiObject, lie in the host namespace and report the
                // same type key; the first match in the AppDomain's assembly order wins.
                Type found = types.FirstOrDefault(t => typeof(HmiObject).IsAssignableFrom(t) && t.FullName.StartsWith(ProxyManager.HostNamespace, StringComparison.Ordinal) && ProxyManager.GetTypeKey(t) == typeKey);
                if (found != null) return found;
            }
            throw new InvalidOperationException("no host object type for type key " + typeKey);
        }

        /// <summary>A new host object of the type key and its device proxy.</summary>
        public static object CreateProxy(string device, string typeKey, out HmiObject host)
        {
            // Activator needs a public parameterless constructor on the host type; without one it
            // throws MissingMethodException.
            host = (HmiObject)Activator.CreateInstance(HostType(device, typeKey));
            return ProxyManager.CreateProxy(device, host);
        }

        /// <summary>Sets each Property=value through the proxy, then reads the device's view of the given (or all) properties.</summary>
        public static List<string> View(string device, string typeKey, string[] assignments)
        {
            HmiObject host;
            object proxy = CreateProxy(device, typeKey, out host);
            Type type = proxy.GetType();
            // The first output line is always the route of the type key.
            List<string> lines = new List<string> { Route(device, typeKey) };
            List<string> names = Assign(proxy, device, typeKey, assignments);
            // With no assignments, every public, non-indexed instance property is shown, sorted
            // ordinally. Otherwise only the assigned names are shown, in the order given, repeated
            // if assigned twice.
            if (names.Count == 0)
                names = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name).OrderBy(n => n, StringComparer.Ordinal).ToList();
            foreach (string name in names)
            {
                PropertyInfo property = type.GetProperty(name);
                string line = name + " = ";
                try { line += Show(property.GetValue(proxy, null)); }
                catch (TargetInvocationException e) { line += "<" + e.InnerException.GetType().Name + ">"; }
                object stored = host[name];
                MethodInfo isValid = type.GetMethod(name + "_IsValid", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                // The stored host value is checked only when it is non-null and the proxy has a
                // Name_IsValid method with one parameter that accepts it. For example, a stored
                // 100 with Width_IsValid(int) adds "(stored 100, valid True)".
                if (stored != null && isValid != null && isValid.GetParameters().Length == 1 && isValid.GetParameters()[0].ParameterType.IsInstanceOfType(stored))
                    line += " (stored " + Show(stored) + ", valid " + isValid.Invoke(proxy, new[] { stored }) + ")";
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>Sets each Property=value through the proxy; the names set.</summary>
        static List<string> Assign(object proxy, string device, string typeKey, string[] assignments)
        {
            List<string> names = new List<string>();
            foreach (string assignment in assignments)
            {
                // The name is the text before the first '=' and the value the rest, so "Text=a=b"
                // sets Text to "a=b". An assignment without '=' makes Substring throw
                // ArgumentOutOfRangeException.
                int eq = assignment.IndexOf('=');
                string name = assignment.Substring(0, eq);
                PropertyInfo property = proxy.GetType().GetProperty(name);
                // A missing or read-only property stops every remaining assignment with an
                // ArgumentException naming the type key and device.
                if (property == null || !property.CanWrite) throw new ArgumentException(typeKey + " on " + device + " has no settable property " + name);
                property.SetValue(proxy, Parse(property.PropertyType, assignment.Substring(eq + 1)), null);
                names.Add(name);
            }
            return names;
        }

        /// <summary>
        /// Subscribes to the function list's delayed events through the device proxy, as a function list view does, sets
        /// each Property=value through the proxy and ends the host's change record; the lines the handlers wrote.
        /// </summary>
        public static List<string> FunctionListEvents(string device, string[] assignments)
        {
            HmiObject host;
            object proxy = CreateProxy(device, "Scripting_HmiFunctionList", out host);
            List<string> lines = new List<string>();
            foreach (string name in new[] { "DelayedRebuildEvent", "DelayedRedrawEvent" })
            {
                // Each handler captures its own event name for its output line.
                string eventName = name;
                // Both handlers are attached before any value is set, so events raised while
                // assigning or at EndRecord are collected. Each handler casts the sender to
                // HmiFunctionList and checks that it is the proxy's host object.
                proxy.GetType().GetEvent(name).AddEventHandler(proxy, new RecordDelayEventHandler((sender, e) =>
                    lines.Add(eventName + " handled: sender is the proxy's host object " + ReferenceEquals(sender, host) + ", FunctionListString " + Show(((HmiFunctionList)sender).FunctionListString))));
            }
            Assign(proxy, device, "Scripting_HmiFunctionList", assignments);
            ((HmiFunctionList)host).EndRecord();
            // When neither handler ran, a single line says so.
            if (lines.Count == 0) lines.Add("no delayed event: nothing changed");
            return lines;
        }

        /// <summary>CreateProxy on a proxy and type registration through GetTargetType.</summary>
        public static List<string> ProxyFactory(string device, string typeKey)
        {
            HmiObject host;
            object proxy = CreateProxy(device, typeKey, out host);
            Type type = proxy.GetType();
            // The proxy's own CreateProxy is called on the same host, so the output shows whether
            // it returns itself or a new proxy, and whether that proxy's BaseHmiObject is the same
            // host object.
            object second = type.GetMethod("CreateProxy").Invoke(proxy, new object[] { host });
            string hostName = host.GetType().FullName;
            List<string> lines = new List<string>();
            lines.Add("CreateProxy: " + second.GetType().Name + (ReferenceEquals(second, proxy) ? " (same instance)" : " (new instance)") + " on the same host object: " + ReferenceEquals(type.GetProperty("BaseHmiObject").GetValue(second, null), host));
            // Registration is checked by the host type's full name before and after the static
            // GetTargetType call, showing whether that call registers the type.
            lines.Add("registered before GetTargetType: " + TypeResolver.IsRegistered(hostName));
            // GetTargetType must be a public static parameterless method; it is invoked with no
            // instance.
            Type target = (Type)type.GetMethod("GetTargetType", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
            lines.Add("GetTargetType: " + (target == null ? "null" : target.FullName));
            lines.Add("registered after GetTargetType: " + TypeResolver.IsRegistered(hostName));
            return lines;
        }

        /// <summary>The static capabilities of the proxy class that serves a type key, as the host reads them by reflection.</summary>
        public static List<KeyValuePair<string, object>> Capabilities(string device, string typeKey)
        {
            string serving;
            Type proxy = ProxyManager.GetProxyType(device, typeKey, out serving);
            List<KeyValuePair<string, object>> caps = new List<KeyValuePair<string, object>>();
            // Only public static properties are read, each with no instance, and they are sorted
            // ordinally by name.
            foreach (PropertyInfo p in proxy.GetProperties(BindingFlags.Public | BindingFlags.Static).OrderBy(p => p.Name, StringComparer.Ordinal))
                caps.Add(new KeyValuePair<string, object>(p.Name, p.GetValue(null, null)));
            return caps;
        }

        /// <summary>The system functions a device allows: its Scripting_HmiFunctionList proxy's list, after the host loaded the add-in assemblies.</summary>
        public static Guid[] AllowedSystemFunctions(string device, params string[] addIns)
        {
            // The add-in assemblies are loaded before the static list is read.
            foreach (string addIn in addIns) Assembly.LoadFrom(addIn);
            string serving;
            Type proxy = ProxyManager.GetProxyType(device, "Scripting_HmiFunctionList", out serving);
            // The property must return a Guid array, or the cast throws InvalidCastException.
            return (Guid[])proxy.GetProperty("AllowedSystemFunctions", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
        }

        /// <summary>The project-tree folder filter of a device: its type entries (type ~ condition) and the other filter strings.</summary>
        public static List<string> FolderFilter(string device)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> cap in Capabilities(device, "FolderFilter"))
            {
                // Every capability other than CoreTypes is printed as it is.
                if (cap.Key != "CoreTypes") { lines.Add(cap.Key + " = " + Show(cap.Value)); continue; }
                // CoreTypes is a string of entries separated by ';', with empty entries dropped.
                // For example, "A;B~X>1;" gives "CoreTypes: A (every instance)" and "CoreTypes: B
                // where X>1".
                foreach (string entry in ((string)cap.Value).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // The entry is split at the first '~' only; an entry without one applies to
                    // every instance.
                    int tilde = entry.IndexOf('~');
                    string condition = tilde < 0 ? "" : entry.Substring(tilde + 1);
                    lines.Add("CoreTypes: " + (tilde < 0 ? entry : entry.Substring(0, tilde)) + (condition.Length == 0 ? " (every instance)" : " where " + condition));
                }
            }
            return lines;
        }

        static object Parse(Type type, string text)
        {
            if (type == typeof(string)) return text;
            if (type == typeof(object)) return text;
            // Strings and object-typed properties get the raw text. Every other type goes through
            // its TypeDescriptor converter with the invariant culture, so "1.5" reads the same
            // under any culture, and text the converter cannot read throws.
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        static string Show(object value)
        {
            // Tests run in this order because a string is also enumerable and a dictionary is also
            // enumerable. Dictionary entries are sorted by their rendered text, so {b:1, a:2}
            // prints as {"a": 2, "b": 1}; other sequences keep their own order.
            if (value == null) return "null";
            if (value is string) return "\"" + value + "\"";
            if (value is IDictionary)
            {
                List<string> entries = new List<string>();
                foreach (DictionaryEntry e in (IDictionary)value) entries.Add(Show(e.Key) + ": " + Show(e.Value));
                return "{" + string.Join(", ", entries.OrderBy(s => s, StringComparer.Ordinal)) + "}";
            }
            if (value is IEnumerable)
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }
    }
}
