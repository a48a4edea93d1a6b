// Stand-in (generated from the callers in part 011): Siemens.Automation.OnlineAccess.OnlineInterface, only the members part 011 uses.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public partial interface IConnection
    {
        object Node { get; }
        void Disconnect();
        void Dispose();
        object State { get; }
        string Id { get; }
    }
    public partial interface IHmiPpiUsbAddress
    {
    }
    public partial interface IHmiUsbAddress
    {
    }
    public partial interface IMediumAddress
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.OamProtocolType ProtocolType { get; }
        byte[] SubnetId { get; }
    }
    public partial interface INode
    {
        object Address { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration Configuration { get; }
        object Source { get; }
    }
    public partial interface IOamAddress
    {
        string FamilyName { get; }
        string Identifier { get; }
    }
    public partial interface IOamAddressExtension
    {
        global::System.Collections.Generic.List<string> ExtraAddressData { get; }
    }
    public partial interface IOamBoardExtension
    {
        event global::Siemens.Automation.OnlineAccess.OnlineInterface.OamChangeDelegate<object, global::Siemens.Automation.OnlineAccess.OnlineInterface.OamLocalBoardStateEventArgs> StateChanged;
        string[] Attributes { get; }
        string BoardType { get; }
        string Name { get; }
        int Number { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.OamLocalBoardState State { get; }
        global::System.Collections.Generic.IEnumerable<string> SupportedNetTypeNames { get; }
        bool GetAttributeValue(string attribute);
    }
    public partial interface IOamConfiguration
    {
        string Name { get; }
        object ParameterControl { get; }
        string ConfigurationType { get; }
        string DisplayName { get; }
        global::System.Collections.Generic.IList<string> SupportedProtocolTypes { get; }
        object Nodes { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamLocalBoard Board { get; }
    }
    public partial interface IOamConfigurationExtension
    {
        string[] Attributes { get; }
        string ConfigurationType { get; }
        string DisplayName { get; }
        string Name { get; }
        string ProtocolTypeName { get; }
        bool GetAttributeValue(string attribute);
    }
    public partial interface IOamConfigurationExtensionProvider
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfigurationExtension> ScanConfigurationExtensions(string extensionId, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamLocalBoard context);
    }
    public partial interface IOamConnectionAbortNotificationExtension
    {
    }
    public partial interface IOamConnectionExtension
    {
        string ConnectionTypeName { get; }
        int Connect();
        int Disconnect();
    }
    public partial interface IOamConnectionExtensionProvider
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConnectionExtension CreateConnectionExtension(string extensionId, global::Siemens.Automation.OnlineAccess.OnlineInterface.INode context);
    }
    public partial interface IOamInternetProtocolAddress
    {
        object InternetProtocolAddress { get; }
    }
    public partial interface IOamLocalBoard
    {
        object Name { get; }
        object Number { get; }
        object BoardType { get; }
        object Configurations { get; }
    }
    public partial interface IOamMpiAddress
    {
        object MpiAddress { get; }
    }
    public partial interface IOamParameterProxy
    {
        string Value { get; }
    }
    public partial interface IOamProfibusAddress
    {
        object ProfibusAddress { get; }
    }
    public partial interface IOamS7USBAddress
    {
        object DeviceAddress { get; }
        string SerialNumber { get; }
        int ProductId { get; }
    }
    public partial interface IOamSoftbusAddress
    {
        object SoftbusAddress { get; }
    }
    public partial interface IOMSConnection
    {
        global::Siemens.Automation.OMSPlus.Managed.ClientSession ClientSession { get; }
        object State { get; }
    }
    public partial interface IPeripheralBase
    {
    }
    public partial interface ISPS7Address
    {
        bool S7Routing { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IMediumAddress RemoteStationAddress { get; }
        object NextS7GatewayAddress { get; }
        char Slot { get; }
        char Rack { get; }
    }
    public partial class OamConfigurationState
    {
    }
    public partial class OamConnectionState
    {
        public static object Opened { get; set; }
        public static object Online { get; set; }
    }
    public partial class OamLocalBoardStateEventArgs
    {
    }
    public partial class OamMemoryCardState
    {
        public static global::Siemens.Automation.OnlineAccess.OnlineInterface.OamMemoryCardState None { get; set; }
        public static object SAMNotPLCAccessible { get; set; }
        public static object Present { get; set; }
    }
    public partial class S7otbxdxWrapper
    {
        public static object GetS7UsbDeviceAddress(global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamS7USBAddress mS7USBStationAddress, string logDevice) { return default; }
    }
}
