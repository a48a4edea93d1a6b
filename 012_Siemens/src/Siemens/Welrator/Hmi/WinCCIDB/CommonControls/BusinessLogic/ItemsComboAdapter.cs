/*
 * Offers a fixed list of strings, given at construction, as the choices of a combo cell through
 * its TypeConverter.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    public class ItemsComboAdapter : DefaultAdapter
    {
        /// <summary>
        /// Held as given. A null list makes TypeConverter return a plain TypeConverter with no
        /// fixed choices.
        /// </summary>
        string[] m_Items;

        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        public ItemsComboAdapter(string[] itemList) { m_Items = itemList; }

        /// <summary>
        /// <see cref="IPropertyAdapter.TypeConverter"/>
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                if (m_Items != null)
                {
                    return new ComboTypeConverter(m_Items, false);
                }
                else
                {
                    return new TypeConverter();
                }
            }
        }
    }
}
