// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.ProgUnit
{
    public partial class UnitNameExtensionPropertyAdapter : global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter
    {
        public UnitNameExtensionPropertyAdapter(params object[] args) { }
        public UnitNameExtensionPropertyAdapter() { }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Browsable { get => default; }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Enable { get => default; }
        event global::System.EventHandler<global::Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs> global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyChanged { add { } remove { } }
        string global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyName { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyOwner { get => default; }
        global::System.Type global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyType { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyValue { get => default; set { } }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.ReadOnly { get => default; }
        void global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.SetValueWithoutCommand(object value) { }
        global::System.ComponentModel.TypeConverter global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeConverter { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeEditor { get => default; }
        object System.IServiceProvider.GetService(System.Type serviceType) => null;
    }

    public partial class UnitPropertyAdapterExtraIcon : global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter
    {
        public UnitPropertyAdapterExtraIcon(params object[] args) { }
        public UnitPropertyAdapterExtraIcon() { }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Browsable { get => default; }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Enable { get => default; }
        event global::System.EventHandler<global::Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs> global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyChanged { add { } remove { } }
        string global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyName { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyOwner { get => default; }
        global::System.Type global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyType { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyValue { get => default; set { } }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.ReadOnly { get => default; }
        void global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.SetValueWithoutCommand(object value) { }
        global::System.ComponentModel.TypeConverter global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeConverter { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeEditor { get => default; }
        object System.IServiceProvider.GetService(System.Type serviceType) => null;
    }

    public partial class UnitPropertyAdapterOldNamespace : global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter
    {
        public UnitPropertyAdapterOldNamespace(params object[] args) { }
        public UnitPropertyAdapterOldNamespace() { }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Browsable { get => default; }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Enable { get => default; }
        event global::System.EventHandler<global::Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs> global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyChanged { add { } remove { } }
        string global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyName { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyOwner { get => default; }
        global::System.Type global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyType { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyValue { get => default; set { } }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.ReadOnly { get => default; }
        void global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.SetValueWithoutCommand(object value) { }
        global::System.ComponentModel.TypeConverter global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeConverter { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeEditor { get => default; }
        object System.IServiceProvider.GetService(System.Type serviceType) => null;
    }
}
