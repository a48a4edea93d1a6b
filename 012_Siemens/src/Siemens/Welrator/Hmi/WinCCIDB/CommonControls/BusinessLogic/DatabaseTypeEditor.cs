using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Database Option type editor
    /// </summary>
    class DatabaseTypeEditor : UITypeEditorBase
    {
        //The list box
        private Siemens.Automation.UI.Controls.ListBox m_DbList;
        private UITypeEditorEditStyle m_EditorStyle;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbList">Database enumeration</param>
        public DatabaseTypeEditor(String[] dbList)
        {
            // The list box is built once here and reused every time the drop-down opens, so its
            // items and size are set only in this constructor.
            m_DbList = new Siemens.Automation.UI.Controls.ListBox();

            if (dbList != null)
            {
                m_DbList.Items.AddRange(dbList);

                // Height is 24 per item and capped at 216, so more than 12 entries scroll instead
                // of growing the drop-down; for example, 4 entries give a height of 96. A null
                // list leaves the default height.
                if (dbList.Length > 12)
                {
                    m_DbList.Height = 216;
                }
                else
                {
                    m_DbList.Height = dbList.Length * 24;
                }
            }

            m_DbList.Width = 400;

            // The style None is returned by GetEditStyle, so the property grid shows no drop-down
            // button for this editor unless the style is changed.
            m_EditorStyle = UITypeEditorEditStyle.None;
        }

        /// <summary>
        /// Whether the drop down resizable is true or false
        /// </summary>
        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Get whether paint value supported or not
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <returns>True or False</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Get Edit style
        /// </summary>
        /// <param name="context">Type descriptor context</param>
        /// <returns>Returns UI Editor style</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return m_EditorStyle;
        }

        /// <summary>
        /// Whether the acknowledge area is available :True or False
        /// </summary>
        protected override bool HasAcknowledgeArea
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the Hosted control
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Control</returns>
        protected override Control HostedControl(object value)
        {
            // The same list box instance is handed out on every call, and the value argument is
            // not used to preselect an item.
            return m_DbList;
        }

        /// <summary>
        /// Does some additional work to be done before the hosted control is cleared
        /// </summary>
        protected override void PerformCleanUp()
        {
        }

        /// <summary>
        /// Returns the selected database option
        /// </summary>
        protected override Object Value
        {
            get
            {
                // This is null when nothing is selected, so callers must accept a null value.
                return m_DbList.SelectedItem;
            }
        }
    }
}
