using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Combo Typwe Converter
    /// </summary>
    public class ComboTypeConverter : TypeConverter
    {
        //string items
        private List<string> m_ComboItems;

        //Retrieves a value indicating the property has to be standard values exclusive
        private bool m_StandardValuesExclusive;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="itemList">Items</param>
        /// <param name="standardValuesExclusive">Standard values exclusive or not</param>
        public ComboTypeConverter(String[] itemList, bool standardValuesExclusive)
            : base()
        {
            m_ComboItems = new List<String>();
            // A null or empty list is replaced by a single empty string, so GetStandardValues
            // always returns at least one entry.
            if (itemList == null || 0 == itemList.Length)
            {
                itemList = new String[] { String.Empty };
            }
            m_ComboItems.AddRange(itemList);
            // When this is true the grid allows only the listed items; when false the user may
            // also type free text.
            m_StandardValuesExclusive = standardValuesExclusive;
        }

        /// <summary>
        /// Whether the Standard values has to be exclusive or not
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <returns>True or False</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return m_StandardValuesExclusive;
        }

        /// <summary>
        /// Whether the standard values are set or not
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <returns>true</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns whether this converter can convert an object of the given 
        /// type to the type of this converter, using the specified context.
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <param name="sourceType">Type of the source or destination object to be converted into</param>
        /// <returns>False</returns>
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Because this returns false, the grid does not route typed text through ConvertFrom,
            // so the null checks below are reached only by direct callers.
            return false;
        }
        /// <summary>
        /// Convert from the converter specific object type to the value expected in the property
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <param name="culture">Culture info</param>
        /// <param name="value">Value to be converted from</param>
        /// <returns>Object</returns>
        public override object ConvertFrom(ITypeDescriptorContext context,
                CultureInfo culture, Object value)
        {
            // A null context, culture or value throws instead of converting, so callers must pass
            // all three.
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
            // Any non-null value becomes its ToString text with no check against the item list.
            return value.ToString();
        }

        /// <summary>
        /// Get the standard values supported by the converter
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <returns>Standard values collection</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // A new collection wraps the same list on every call, so the items stay as fixed at
            // construction.
            return new StandardValuesCollection(m_ComboItems);
        }
    }
}
