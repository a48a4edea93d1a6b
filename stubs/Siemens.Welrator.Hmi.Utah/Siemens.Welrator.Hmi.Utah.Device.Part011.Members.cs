// Stand-in: Siemens.Welrator.Hmi.Utah.Device, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public static partial class DeviceData
    {
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId DeviceItems { get; set; }
        public static string FullName { get; set; }
    }
    public partial class HmiDeviceData
    {
        public static object FullName { get; set; }
        public static string HmiApplication { get; set; }
    }
    public partial interface IHmiControlableDevice
    {
    }
    public partial interface IParent : global::Siemens.Automation.DomainServices.ILoadMessage
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
        global::Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageInputType InputType { get; }
        void SelectComboBoxItem(int arg0, bool arg1);
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.ILoadMessage> LoadMessageList { get; }
        int SelectedComboBoxItem { get; }
    }
}
