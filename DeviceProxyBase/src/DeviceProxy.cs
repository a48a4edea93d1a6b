using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>A device's view of one host HMI object.</summary>
    public interface IHmiDeviceProxy
    {
        IHmiObject BaseHmiObject { get; set; }

        IHmiDeviceProxy CreateProxy(IHmiObject hmiObject);
    }

    /// <summary>
    /// Base of the device proxies that forward to typed members of the host object: holds the host object, gives the
    /// declared defaults and maps colours, fonts and values to what the device supports. The host keeps it as the host
    /// object's proxy, an HMI object that answers for the host object.
    /// </summary>
    public abstract class DeviceProxy : IHmiDeviceProxy, IHmiObject
    {
        private IHmiObject m_BaseHmiObject;

        protected DeviceProxy(IHmiObject baseHmiObject)
        {
            m_BaseHmiObject = baseHmiObject;
        }

        public virtual IHmiObject BaseHmiObject
        {
            get { return m_BaseHmiObject; }
            set { m_BaseHmiObject = value; }
        }

        public abstract IHmiDeviceProxy CreateProxy(IHmiObject hmiObject);

        object IHmiObject.Device
        {
            get { return BaseHmiObject.Device; }
        }

        object IHmiObject.Target
        {
            get { return BaseHmiObject.Target; }
        }

        object IHmiObject.CoreObject
        {
            get { return BaseHmiObject.CoreObject; }
        }

        IContext IHmiObject.Context
        {
            get { return BaseHmiObject.Context; }
        }

        /// <summary>The colours the device shows; null for a device that shows every colour.</summary>
        protected virtual IList<Color> ColorPalette
        {
            get { return null; }
        }

        /// <summary>The [DefaultValue] of the proxy's property <paramref name="propertyName"/>, typed as the property.</summary>
        public object GetDefaultValue(string propertyName, out PropertyResults result)
        {
            PropertyInfo property = FindProperty(propertyName);
            DefaultValueAttribute attribute = property == null ? null : (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
            if (attribute == null)
            {
                result = PropertyResults.DefaultValueNotSet;
                return null;
            }
            result = PropertyResults.Ok;
            return ConvertTo(attribute.Value, property.PropertyType);
        }

        /// <summary>The palette colour nearest to <paramref name="currentColor"/>; the colour itself when the device shows every colour.</summary>
        public Color GetNearestColor(Color currentColor)
        {
            IList<Color> palette = ColorPalette;
            if (palette == null || palette.Count == 0 || currentColor.IsEmpty || currentColor.A == 0)
                return currentColor;
            return palette.OrderBy(c => Square(c.R - currentColor.R) + Square(c.G - currentColor.G) + Square(c.B - currentColor.B)).First();
        }

        /// <summary>The device's font nearest to <paramref name="currentFont"/>: the font itself, or the default font when none is set.</summary>
        public Font GetNearestFont(Font currentFont)
        {
            return currentFont ?? SystemFonts.DefaultFont;
        }

        /// <summary>
        /// When the stored value of <paramref name="propertyName"/> lies outside the property's [Range], gives the nearest
        /// limit in <paramref name="value"/> and returns true; otherwise false.
        /// </summary>
        public bool GetNearestPropertyValue(string propertyName, Type type, ref object value)
        {
            PropertyInfo property = FindProperty(propertyName);
            RangeAttribute range = property == null ? null : (RangeAttribute)Attribute.GetCustomAttribute(property, typeof(RangeAttribute));
            IPropertyAccess access = BaseHmiObject as IPropertyAccess;
            object stored = access == null ? null : access[propertyName];
            double number;
            if (range == null || stored == null || !double.TryParse(Convert.ToString(stored, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return false;
            if (number < range.MinValue) value = ConvertTo(range.MinValue, type);
            else if (number > range.MaxValue) value = ConvertTo(range.MaxValue, type);
            else return false;
            return true;
        }

        protected PropertyInfo FindProperty(string propertyName)
        {
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }

        /// <summary>Converts a stored or declared value to exactly <paramref name="type"/>, so that the getters can unbox it.</summary>
        protected static object ConvertTo(object value, Type type)
        {
            if (type == typeof(object) || (value != null && type.IsInstanceOfType(value)))
                return value;
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string && target != typeof(string))
                return TypeDescriptor.GetConverter(target).ConvertFromInvariantString((string)value);
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            return TypeDescriptor.GetConverter(target).ConvertFrom(null, CultureInfo.InvariantCulture, value);
        }

        private static int Square(int x)
        {
            return x * x;
        }
    }

    /// <summary>Base of the device proxies that read and write the host object's properties by name.</summary>
    public abstract class DeviceProxyIPropertyTable : DeviceProxy
    {
        protected DeviceProxyIPropertyTable(IHmiObject baseHmiObject) : base(baseHmiObject)
        {
        }

        /// <summary>The host object's value of <paramref name="propertyName"/> as exactly <paramref name="type"/>; the declared default when none is stored.</summary>
        public object GetIndexedValue(string propertyName, Type type)
        {
            IPropertyAccess access = BaseHmiObject as IPropertyAccess;
            object value = access == null ? null : access[propertyName];
            if (value == null)
            {
                PropertyResults result;
                value = GetDefaultValue(propertyName, out result);
            }
            return ConvertTo(value, type);
        }

    }
}
