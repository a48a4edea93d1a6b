// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Device.DeviceProxies: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Device.DeviceProxies
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DeltaOnlineLoadRelevantAttribute : Attribute
    {
        public DeltaOnlineLoadRelevantAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public bool OnDelete { get; set; }
        public bool OnChange { get; set; }
    }
}
