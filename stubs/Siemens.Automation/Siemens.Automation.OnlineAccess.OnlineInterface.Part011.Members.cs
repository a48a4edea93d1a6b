// Stand-in: Siemens.Automation.OnlineAccess.OnlineInterface, only the members part 011 uses.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public partial class FilterResult
    {
        public virtual global::System.Collections.Generic.IList<global::Siemens.Automation.OnlineAccess.OnlineInterface.INode> FindAll(global::System.Delegate arg0) { return default; }
    }
    public partial interface IAddress : global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamAddress
    {
        string FamilyName { get; }
    }
    public partial interface IConnection
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.INode Node { get; }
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
    public partial interface IInternetProtocolAddress
    {
        byte[] GetAddressBytes();
    }
    public partial interface IMediumAddress
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.OamProtocolType ProtocolType { get; }
        byte[] SubnetId { get; }
    }
    public partial interface INextS7GatewayAddress : global::Siemens.Automation.OnlineAccess.OnlineInterface.IMediumAddress
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.OamProtocolType ProtocolType { get; }
    }
    public partial interface INode
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IAddress Address { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration Configuration { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.OamSourceType Source { get; }
        global::System.Collections.Generic.List<object> SupportedConnectionTypes { get; }
    }
    public partial interface INodes : global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.OnlineAccess.OnlineInterface.INode>
    {
        global::System.Collections.Generic.List<global::Siemens.Automation.OnlineAccess.OnlineInterface.INode> Filter(global::Siemens.Automation.OnlineAccess.OnlineInterface.OamSourceType arg0);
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
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IParameterControl ParameterControl { get; }
        string ConfigurationType { get; }
        string DisplayName { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.INodes Nodes { get; }
        global::System.Collections.Generic.IList<string> SupportedProtocolTypes { get; }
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
    public partial interface IOamConnectionAbortNotificationExtension
    {
    }
    public partial interface IOamConnectionExtension
    {
        string ConnectionTypeName { get; }
        int Connect();
        int Disconnect();
    }
    public partial interface IOamInternetProtocolAddress
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IInternetProtocolAddress InternetProtocolAddress { get; }
    }
    public partial interface IOamLocalBoard
    {
        string Name { get; }
        int Number { get; }
        string BoardType { get; }
        global::System.Collections.Generic.List<global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration> Configurations { get; }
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
        int ProductId { get; }
        string SerialNumber { get; }
    }
    public partial interface IOamSoftbusAddress
    {
        object SoftbusAddress { get; }
    }
    public partial interface IOMSConnection
    {
        object State { get; }
        global::Siemens.Automation.OMSPlus.Managed.ClientSession ClientSession { get; }
    }
    public partial interface IParameterControl
    {
        void Read();
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamParameterProxy GetParameter(string arg0);
    }
    public partial interface IPeripheralBase
    {
    }
    public partial interface ISPS7Address
    {
        bool S7Routing { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IMediumAddress RemoteStationAddress { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.INextS7GatewayAddress NextS7GatewayAddress { get; }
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
        public static global::Siemens.Automation.OnlineAccess.OnlineInterface.OamMemoryCardState None { get; set; } = new OamMemoryCardState();
        public static object SAMNotPLCAccessible { get; set; } = new OamMemoryCardState();
        public static object Present { get; set; } = new OamMemoryCardState();
    }
    public partial class S7otbxdxWrapper
    {
        public static object GetS7UsbDeviceAddress(global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamS7USBAddress mS7USBStationAddress, string logDevice) { return default; }
    }
}
