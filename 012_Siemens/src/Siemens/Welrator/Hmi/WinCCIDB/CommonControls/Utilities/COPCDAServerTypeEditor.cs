/*
 * Lets a user pick an OPC DA server in a modal browser and feeds the choice back through property
 * adapters. TPOPCServerAdapter holds a server-name string and owns one OpcdaTypeEditor, built with
 * the node-name and class-id adapters passed to it. When editing starts, HostedControl creates an
 * OpcdaServerBrowser once and registers OpcBrowserInfo as its click callback, which stores server
 * name, node name and class id. Reading Value then returns the server name and writes the node
 * name and class id into the two adapters. PerformCleanUp disposes the browser so the next edit
 * builds a new one.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using Siemens.Automation.Basics.DataBinding;
using System.ComponentModel;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    #region HostControl Connection

    /// <summary>
    /// Holds a node name as a plain string and tells the connected control whenever it is assigned.
    /// </summary>
    internal class TPNodeNameTextBoxAdapter : DefaultAdapter
    {
        #region ---------------- data members --------------------
        string   m_NodeName;

        #endregion

        #region ----------------- event handler -------------------

        public override event System.EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        #endregion

        #region ------------------ properties--------------------

        public override object PropertyValue
        {
            get 
            {
                return m_NodeName;
            }

            set 
            {
                // A non-string value throws InvalidCastException here; null is accepted and
                // stored.
                m_NodeName = (String)value;
                //inform the connected control

                PropertyAdapterUpdateEventArgs e = new PropertyAdapterUpdateEventArgs(true, false);
                e.PropertyChangedReason = PropertyChangedReason.ValueChanged;
                // The event fires on every assignment, even when the new name equals the old one;
                // the null check skips raising it when nobody has subscribed.
                if (PropertyChanged != null) PropertyChanged(this, e);
            }
        }
        #endregion

    }
    #endregion

    internal class OpcdaTypeEditor : UITypeEditorBase
    {

        #region ----------- variables ---------------
        private UserControl m_HostedControl;
        private OpcdaServerBrowser m_OpcServerBrowser;

        private IPropertyAdapter m_NodeNamePropAda;
        private IPropertyAdapter m_ClsidAdap;

        /// <summary>
        /// These three stay null until the browser calls OpcBrowserInfo, so a null server name
        /// means no selection has been reported yet.
        /// </summary>
        string m_OpcServerName = null;
        string m_OpcNodeName = null;
        string m_ClassId = null;
        /// <summary>
        /// Kept so Value can hand back the original value unchanged when the user picked nothing.
        /// </summary>
        object m_EditValue = null;

        #endregion

        #region ------------------- Construction and Destruction ------------

        public OpcdaTypeEditor(IPropertyAdapter nodeNamePropAdap, IPropertyAdapter clsidAdap)
            : base()
        {
            m_HostedControl = null;
            m_NodeNamePropAda = nodeNamePropAdap;
            m_ClsidAdap = clsidAdap;
        }

        /// <summary>
        /// Invoked by the browser through the delegate registered in HostedControl; each call
        /// overwrites all three fields, including with nulls.
        /// </summary>
        public void OpcBrowserInfo(string opcServerName, string opcNodeName, string opcClassId)
        {
            m_OpcServerName = opcServerName;
            m_OpcNodeName = opcNodeName;
            m_ClassId = opcClassId;
        }
        #endregion

        #region ------------------ methods ----------------------

        protected override Control HostedControl(object value)
        {
            m_EditValue = value;
            // The browser is reused for later calls until PerformCleanUp clears the reference, so
            // the callback is registered only once per browser.
            if (m_HostedControl == null)
            {
                m_OpcServerBrowser = new OpcdaServerBrowser();
                m_OpcServerBrowser.RegisterCallback(new OpcdaServerBrowser.OpcServerBrowserClickCallback(OpcBrowserInfo));
                m_HostedControl = m_OpcServerBrowser;
            }
            return m_HostedControl;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        protected override void PerformCleanUp()
        {
            try
            {
                // The finally block clears the reference even if Dispose throws, which forces
                // HostedControl to build a fresh browser next time.
                m_HostedControl.Dispose();
            }
            finally
            {
                m_HostedControl = null;
            }
        }
        #endregion

        #region ------------------ properties --------------------
        protected override object Value
        {
            get
            {
                string txtString = string.Empty;
                // If HostedControl has never run, the browser is null and the result is an empty
                // string rather than the edited value.
                if (m_OpcServerBrowser != null)
                {
                    // If the browser never reported a selection, the value being edited is kept.
                    if (m_OpcServerName == null)
                        return m_EditValue;
                    txtString = m_OpcServerName;

                    if (m_NodeNamePropAda != null)
                        m_NodeNamePropAda.PropertyValue = (m_OpcNodeName == null ? "localhost" : m_OpcNodeName);
                    if (m_ClsidAdap != null)
                        m_ClsidAdap.PropertyValue = m_ClassId;
                    //We do not need to update the Opc Progid property. 
                }
                return txtString;
                
            }
        }
        protected override bool HasAcknowledgeArea
        {
            get
            {
                return false;
            }
        }
        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether or not the <see cref="UITypeEditor"/> supports this object's 
        /// paint method using the specified context. 
        /// </summary>
        /// <param name="context">The context in which the editor was invoked.</param>
        /// <returns>The editor style used for the <see cref="UITypeEditor.PaintValue(PaintValueEventArgs)"/> method.</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }


    }

    #region HostControl Connection

    /// <summary>
    /// Exposes the OPC server name as a string property and supplies the browsing editor that fills
    /// it and its two related adapters.
    /// </summary>
    internal class TPOPCServerAdapter : DefaultAdapter
    {
        #region ---------------- data members --------------------
        string m_OPCServerName;
        
        // OPCServerName TypeConvert's TypeEditor
        OpcdaTypeEditor m_OPCDAServerTypeEditor;

        #endregion

        #region ----------------- event handler -------------------

        public override event System.EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public TPOPCServerAdapter(IPropertyAdapter nodeNamePropAdap, IPropertyAdapter clsidAdap)
            : base()
        {
            // One editor per adapter, so its stored browser selection carries over between edits
            // of this property.
            m_OPCDAServerTypeEditor = new OpcdaTypeEditor(nodeNamePropAdap, clsidAdap);
        }

        #endregion

        #region ------------------ properties--------------------

        public override object PropertyValue
        {
            get 
            {
                return m_OPCServerName;
            }

            set 
            {
                // Same rule as the node-name adapter: only strings or null can be assigned without
                // an InvalidCastException.
                m_OPCServerName = (String)value;
                //inform the connected control

                PropertyAdapterUpdateEventArgs e = new PropertyAdapterUpdateEventArgs(true, false);
                e.PropertyChangedReason = PropertyChangedReason.ValueChanged;
                if (PropertyChanged != null) PropertyChanged(this, e);
            }
        }

        public override object TypeEditor
        {
            get
            {
                return m_OPCDAServerTypeEditor;
            }
        }
        public override Type PropertyType
        {
            get
            {
                // Reports string, matching the cast in the PropertyValue setter and the string
                // returned by the editor's Value.
                return typeof(string);
            }
        }
        #endregion

    }
    #endregion

}
