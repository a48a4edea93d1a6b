using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Options TypeConverter
    /// </summary>
    public class OptionsTypeConverter : TypeConverter
    {
        //List of items
        private List<String> m_RadioItems;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="items">string items</param>
        public OptionsTypeConverter(String[] items)
            : base()
        {
            // A null items array throws here, because the List constructor rejects a null
            // collection.
            m_RadioItems = new List<String>(items);
        }

        /// <summary>
        /// Whether the standard values are set or not
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <returns>True</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns whether this converter can convert an object of the given
        /// type to the type of this converter, using the specified context
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <param name="sourceType">Source type</param>
        /// <returns>True</returns>
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // This claims that every source type can be converted, so ConvertFrom receives
            // whatever the grid passes, including typed text.
            return true;
        }

        /// <summary>
        /// Converts from the converter specific object type to the value 
        /// expected in the property
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <param name="culture">Culture info</param>
        /// <param name="value">Value to be converted</param>
        /// <returns>Object</returns>
        public override object ConvertFrom(ITypeDescriptorContext context,
                CultureInfo culture, Object value)
        {
            // A null context, culture or value throws, so a call from a grid without a context
            // fails here.
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            if (culture == null)
            {
                throw new ArgumentNullException("culture");
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // The result is the value's text and is not checked against the radio items; the check
            // against the enum happens later, when the adapter parses it.
            return value.ToString();
        }

        /// <summary>
        /// Get the standard values supported by the converter
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <returns>Standard value collection</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_RadioItems);
        }

        /// <summary>
        /// Determines whether a value is a valid by using the current type converter and context
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <param name="value">Value</param>
        /// <returns>Returns whether the given value object is valid for this type and for the specified context</returns>
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            // Validation uses only the base behaviour and does not restrict values to the radio
            // items.
            return base.IsValid(context, value);
        }

        /// <summary>
        /// Determines whether the type to i=which the converter converts the type is a valid destination 
        /// by using the current type converter and context
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <param name="destinationType">Destination type</param>
        /// <returns>Returns whether the type is a valid destination or not</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }
    }
}
