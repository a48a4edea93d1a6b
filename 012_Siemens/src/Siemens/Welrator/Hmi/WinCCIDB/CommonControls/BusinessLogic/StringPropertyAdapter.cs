using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Adapter class for string
    /// </summary>
    public class StringPropertyAdapter : DefaultAdapter
    {
        //Object reference for propeorty name
        private String m_PropertyName;
        
        //Object reference for property value
        private String m_PropertyValue;
        
        //Object reference for property adapter
        private IPropertyAdapter m_CoreObjectAttributeAdapter;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyName">Property name</param>
        public StringPropertyAdapter(string propertyName)
        {
            m_PropertyName = propertyName;
            m_PropertyValue = string.Empty;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyName">Property name</param>
        /// <param name="coreObjectAttributeAdap">IPropertyAdapter specifying the 
        /// <see cref="IPropertyAdapter"/> to be associated with this Property Adapter</param>
        public StringPropertyAdapter(string propertyName, IPropertyAdapter coreObjectAttributeAdap)
        {
            m_PropertyName = propertyName;
            m_PropertyValue = string.Empty;
            m_CoreObjectAttributeAdapter = coreObjectAttributeAdap;
        }

        /// <summary>
        /// This event fires when the value is updated
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>
        /// Returns the Property name
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return m_PropertyName;
            }
        }

        /// <summary>
        /// Sets and Returns the Property value
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                return m_PropertyValue;
            }
            set
            {
                // The value is stored as a string using the shared format culture, and a null
                // value becomes an empty string.
                m_PropertyValue = Convert.ToString(value, CommonConstants.FormatProviderCultureInfo);

                // The wrapped adapter is written only when its text differs, which avoids a write
                // when nothing changed.
                if ((m_CoreObjectAttributeAdapter != null) &&
                    (Convert.ToString(m_CoreObjectAttributeAdapter.PropertyValue, 
                    CommonConstants.FormatProviderCultureInfo) != m_PropertyValue))
                {
                    // The original value is passed on, not the converted string, so the wrapped
                    // adapter receives the caller's type.
                    m_CoreObjectAttributeAdapter.PropertyValue = value;
                }

                // PropertyChanged is raised on every set, even when the wrapped adapter was not
                // written.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyAdapterUpdateEventArgs());
                }
            }
        }
    }
}
