// Stand-in for the host framework types of Siemens.Automation.Basics.DataBinding used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.Basics.DataBinding
{
    public partial interface IPropertyAdapter { }
    public partial class PropertyAdapterUpdateEventArgs : EventArgs { }
    public partial interface IPropertyContainer { }
    public partial interface IErrorInfo { }
    public partial interface IPropertyValidateValue { }
    public abstract partial class UITypeEditorBase : System.Drawing.Design.UITypeEditor
    {
        /// <summary>Shows the hosted control as a drop-down below the edited value and returns the chosen value.</summary>
        protected abstract bool HasAcknowledgeArea { get; }
        protected abstract System.Windows.Forms.Control HostedControl(object value);
        protected abstract void PerformCleanUp();
        protected abstract object Value { get; }
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) { return System.Drawing.Design.UITypeEditorEditStyle.DropDown; }
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var service = provider?.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;
            if (service == null) return value;
            service.DropDownControl(HostedControl(value));
            object result = Value ?? value;
            PerformCleanUp();
            return result;
        }
    }
    public partial interface IPropertyContainerExtender { }
    public partial interface IPropertyContainerForwarder { }
    public partial class ViewAdapter { }
    public partial class TextBoxFacade { }
    public partial class CheckBoxFacade { }
    public partial class ComboBoxFacade { }
}
