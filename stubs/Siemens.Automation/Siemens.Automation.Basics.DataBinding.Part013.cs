// Stand-in for the engineering host framework (Siemens.Automation.Basics.DataBinding): only the members the parts call.
namespace Siemens.Automation.Basics.DataBinding
{
    public partial class CoreExtensionFacade
    {
        public static object Instance { get; set; }
    }

    public partial interface ICoreExtensionNotificationFacade
    {
        global::Siemens.Automation.ObjectFrame.Notification.INotificationService GetNotificationService(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject);
    }

    public partial interface IPropertyAdapter
    {
        event global::System.EventHandler<global::Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs> PropertyChanged;
        global::System.Type PropertyType { get; }
        bool Browsable { get; }
        bool Enable { get; }
        object PropertyOwner { get; }
        global::System.ComponentModel.TypeConverter TypeConverter { get; }
        object TypeEditor { get; }
        void SetValueWithoutCommand(object value);
        bool ReadOnly { get; }
        string PropertyName { get; }
        object PropertyValue { get; set; }
    }

    public partial interface IPropertyContainer
    {
        global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter this[string fqname] { get; }
    }

    public partial interface IPropertyContainerExtender
    {
        event global::System.EventHandler ObjectChanged;
        global::System.Collections.Generic.IList<string> Properties { get; }
        global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter this[string name] { get; }
    }

}
