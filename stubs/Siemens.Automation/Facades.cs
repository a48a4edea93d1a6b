// Stand-in for the host's control facades and view adapter: each facade binds one control to a property adapter, showing
// its value (and, for a combo box, the values its type converter offers), writing edits back and following the adapter's
// changes; the view adapter binds each control of a view whose Tag names a property of the container ("<property>##<value>"
// for a radio button that stands for one value).
using System;
using System.Collections.Generic;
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
            set { m_Adapter = value; Show(); if (value != null) value.PropertyChanged += (s, e) => Show(); }
        }
        private void Show() { m_Control.Text = Convert.ToString(m_Adapter?.PropertyValue); }
    }

    public partial class CheckBoxFacade
    {
        private readonly System.Windows.Forms.CheckBox m_Control;
        private IPropertyAdapter m_Adapter;
        public CheckBoxFacade(System.Windows.Forms.CheckBox control)
        {
            m_Control = control;
            m_Control.CheckedChanged += (s, e) => { if (m_Adapter != null && !m_Adapter.ReadOnly && !Equals(m_Adapter.PropertyValue, m_Control.Checked)) m_Adapter.PropertyValue = m_Control.Checked; };
        }
        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set { m_Adapter = value; Show(); if (value != null) value.PropertyChanged += (s, e) => Show(); }
        }
        private void Show() { m_Control.Checked = m_Adapter?.PropertyValue is bool && (bool)m_Adapter.PropertyValue; }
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
            set { m_Adapter = value; Show(); if (value != null) value.PropertyChanged += (s, e) => Show(); }
        }
        private void Show()
        {
            m_Control.Items.Clear();
            System.ComponentModel.TypeConverter converter = m_Adapter?.TypeConverter;
            if (converter != null && converter.GetStandardValuesSupported())
                foreach (object v in converter.GetStandardValues() ?? new object[0]) m_Control.Items.Add(Convert.ToString(v));
            m_Control.Text = Convert.ToString(m_Adapter?.PropertyValue);
        }
    }

    public partial class ViewAdapter : IDisposable
    {
        private readonly List<Action> m_Detach = new List<Action>();

        public void CreateFacades(Control view, IPropertyContainer container)
        {
            foreach (Control c in view.Controls)
            {
                string[] tag = (c.Tag as string ?? string.Empty).Split(new[] { "##" }, StringSplitOptions.None);
                IPropertyAdapter adapter = tag[0].Length == 0 ? null : container[tag[0]];
                if (adapter != null && tag.Length > 1 && c is System.Windows.Forms.RadioButton) Bind((System.Windows.Forms.RadioButton)c, adapter, tag[1]);
                else if (adapter != null && c is System.Windows.Forms.TextBox) new TextBoxFacade((System.Windows.Forms.TextBox)c).Adapter = adapter;
                else if (adapter != null && c is System.Windows.Forms.ComboBox) new ComboBoxFacade((System.Windows.Forms.ComboBox)c).Adapter = adapter;
                else if (adapter != null && c is System.Windows.Forms.CheckBox) new CheckBoxFacade((System.Windows.Forms.CheckBox)c).Adapter = adapter;
                CreateFacades(c, container);
            }
        }

        /// <summary>A radio button is checked while the property holds its value, and checking it sets that value.</summary>
        private void Bind(System.Windows.Forms.RadioButton button, IPropertyAdapter adapter, string value)
        {
            EventHandler<PropertyAdapterUpdateEventArgs> show = (s, e) => button.Checked = Convert.ToString(adapter.PropertyValue) == value;
            show(null, null);
            adapter.PropertyChanged += show;
            button.CheckedChanged += (s, e) =>
            {
                if (button.Checked && !adapter.ReadOnly && Convert.ToString(adapter.PropertyValue) != value)
                    adapter.PropertyValue = adapter.PropertyType != null && adapter.PropertyType.IsEnum ? Enum.Parse(adapter.PropertyType, value) : value;
            };
            m_Detach.Add(() => adapter.PropertyChanged -= show);
        }

        public void Dispose()
        {
            foreach (Action detach in m_Detach) detach();
            m_Detach.Clear();
        }
    }
}
