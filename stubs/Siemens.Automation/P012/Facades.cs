// Stand-in for the host's control facades: each binds one control to a property adapter, showing its value and writing edits back.
using System;
using System.Windows.Forms;

namespace Siemens.Automation.Basics.DataBinding
{
    public partial class TextBoxFacade
    {
        private readonly System.Windows.Forms.TextBox m_Control;
        private IPropertyAdapter m_Adapter;
        public TextBoxFacade(System.Windows.Forms.TextBox control)
        {
            m_Control = control;
            m_Control.Validated += (s, e) => { if (m_Adapter != null && !m_Adapter.ReadOnly) m_Adapter.PropertyValue = m_Control.Text; };
        }
        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set { m_Adapter = value; m_Control.Text = Convert.ToString(value?.PropertyValue); }
        }
    }

    public partial class CheckBoxFacade
    {
        private readonly System.Windows.Forms.CheckBox m_Control;
        private IPropertyAdapter m_Adapter;
        public CheckBoxFacade(System.Windows.Forms.CheckBox control)
        {
            m_Control = control;
            m_Control.CheckedChanged += (s, e) => { if (m_Adapter != null && !m_Adapter.ReadOnly) m_Adapter.PropertyValue = m_Control.Checked; };
        }
        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set { m_Adapter = value; m_Control.Checked = value?.PropertyValue is bool && (bool)value.PropertyValue; }
        }
    }

    public partial class ComboBoxFacade
    {
        private readonly System.Windows.Forms.ComboBox m_Control;
        private IPropertyAdapter m_Adapter;
        public ComboBoxFacade(System.Windows.Forms.ComboBox control)
        {
            m_Control = control;
            m_Control.SelectionChangeCommitted += (s, e) => { if (m_Adapter != null && !m_Adapter.ReadOnly) m_Adapter.PropertyValue = m_Control.Text; };
        }
        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set { m_Adapter = value; m_Control.Text = Convert.ToString(value?.PropertyValue); }
        }
    }
}
