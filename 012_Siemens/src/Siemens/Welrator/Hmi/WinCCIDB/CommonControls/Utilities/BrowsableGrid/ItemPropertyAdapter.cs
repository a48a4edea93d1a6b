/*
 * Holds one cell value and its column's data type for data binding. Setting the value stores it
 * and then raises PropertyChanged with a fixed pair of flags.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    internal class ItemPropertyAdapter : Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.DefaultAdapter
    {
        /// <summary>
        /// The type is fixed here and reported as PropertyType whatever value is assigned later.
        /// </summary>
        public ItemPropertyAdapter(Type itemDataType)
        {
            m_DataType = itemDataType;
        }
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public override Type PropertyType
        {
            get
            {
                return m_DataType;
            }
        }

        public override object PropertyValue
        {
            get { return m_PropertyValue; }
            set
            {
                m_PropertyValue = value;
                // With no subscribers the set is silent. The event is raised even when the new
                // value equals the old one.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }
        }

        private Object m_PropertyValue;
        private Type m_DataType;
    }
}
