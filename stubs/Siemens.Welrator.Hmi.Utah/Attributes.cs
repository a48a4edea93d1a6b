// Stand-in for the HMI object model's property attributes that the device proxies put on their properties.
using System;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    /// <summary>The values a property accepts: a numeric range (MinValue..MaxValue) or a list of allowed values.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class RangeAttribute : Attribute
    {
        public RangeAttribute() { MinValue = double.MinValue; MaxValue = double.MaxValue; }

        public RangeAttribute(bool enabled) : this() { Enabled = enabled; }

        public RangeAttribute(params object[] values) : this() { Values = values; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public bool Enabled { get; set; }

        public object[] Values { get; private set; }
    }
}
