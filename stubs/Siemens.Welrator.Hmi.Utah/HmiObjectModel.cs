// Stand-in for the HMI object model core (host objects as plain property bags, handles, type resolver) used by the device proxies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    /// <summary>A host HMI object.</summary>
    public partial interface IHmiObject
    {
    }

    /// <summary>Property access by name on a host object.</summary>
    public partial interface IPropertyAccess : IHmiObject
    {
        object this[string propertyName] { get; set; }
    }

    /// <summary>A table object whose properties are read and written by name.</summary>
    public partial interface IPropertyTable : IPropertyAccess
    {
    }

    /// <summary>A host object: its properties are kept by name.</summary>
    public partial class HmiObject : IPropertyTable
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        public virtual object this[string propertyName]
        {
            get { object value; return m_Properties.TryGetValue(propertyName, out value) ? value : null; }
            set { m_Properties[propertyName] = value; }
        }

        /// <summary>Names of the properties that hold a value.</summary>
        public ICollection Names
        {
            get { return m_Properties.Keys.ToList(); }
        }

        /// <summary>The device the object belongs to.</summary>
        public IHmiObject Device
        {
            get { return this["Device"] as IHmiObject; }
            set { this["Device"] = value; }
        }

        object IHmiObject.Device
        {
            get { return Device; }
        }

        object IHmiObject.Target
        {
            get { return this["Target"]; }
        }

        object IHmiObject.CoreObject
        {
            get { return this["CoreObject"]; }
        }

        IContext IHmiObject.Context
        {
            get { return this["Context"] as IContext; }
        }

        /// <summary>The device proxy the host put in front of this object.</summary>
        public IHmiObject Proxy { get; set; }

        protected T Get<T>(string propertyName)
        {
            object value = this[propertyName];
            return value is T ? (T)value : default(T);
        }
    }

    /// <summary>A reference to a host object.</summary>
    public partial class HmiObjectHandle
    {
    }

    /// <summary>Host type names, registered with the assembly that holds them, resolved to the host types.</summary>
    public static partial class TypeResolver
    {
        private static readonly Dictionary<string, string> s_Registered = new Dictionary<string, string>();

        public static void RegisterType(string typeName, string assemblyName)
        {
            lock (s_Registered) s_Registered[typeName] = assemblyName;
        }

        public static bool IsRegistered(string typeName)
        {
            lock (s_Registered) return s_Registered.ContainsKey(typeName);
        }

        /// <summary>The host type of a registered name; null when the name was never registered or no loaded assembly holds it.</summary>
        public static Type Resolve(string typeName)
        {
            if (!IsRegistered(typeName)) return null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(typeName, false);
                if (t != null) return t;
            }
            return null;
        }
    }
}
