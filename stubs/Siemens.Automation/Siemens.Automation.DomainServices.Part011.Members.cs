// Stand-in: Siemens.Automation.DomainServices, only the members part 011 uses.
namespace Siemens.Automation.DomainServices
{
    public partial class ExpandDownload
    {
    }
    public partial interface ICardReaderService
    {
        global::Siemens.Automation.DomainServices.ICardReaderSlotInfo GetSlotInfo(global::Siemens.Automation.ObjectFrame.ICoreObject cardReaderSlot);
        global::Siemens.Automation.OnlineAccess.OnlineInterface.OamMemoryCardState GetSlotState(global::Siemens.Automation.ObjectFrame.ICoreObject cardReaderSlot);
    }
    public partial interface ICardReaderSlotInfo
    {
        global::Siemens.Automation.DomainServices.EpromFileSystemType FileSystemType { get; }
        string DriveLetter { get; }
        bool IsReadOnly { get; }
    }
    public partial interface IConnectionPoint
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject ConnectedSubnet { get; }
        string DeviceName { get; }
        string DeviceType { get; }
        string SlotIdentifier { get; }
        object ID { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject InterfaceModule { get; }
        string SupportedInterfaceTypes { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamAddress Address { get; }
        string ActualInterfaceType { get; }
    }
    public partial interface IConnectionService
    {
        object TryConnect(global::Siemens.Automation.ObjectFrame.ICoreObject dataObject, string arg1, object openByUser, object arg3);
        void DisposeConnection(object arg0);
        global::System.Collections.Generic.IList<global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IRoutingPath> GetRoutingPaths(global::Siemens.Automation.ObjectFrame.ICoreObject device, string arg1, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration configuration, global::Siemens.Automation.ObjectFrame.ICoreObject connectedSubnet, bool arg4);
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.IConnectionPoint> GetDeviceConnectionPoints(global::Siemens.Automation.ObjectFrame.ICoreObject device, string arg1, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration configuration, bool arg3);
    }
    public partial interface ILoadCommonData
    {
    }
    public partial interface ILoadConnection
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IConnection GetConnectionOfConnectionType(string arg0);
        global::Siemens.Automation.DomainServices.IOnlineItemAccess OnlineItemAccess { get; }
        global::System.Collections.Generic.IList<string> ConnectionTypes { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject OfflineTarget { get; }
        object CardReaderSlot { get; }
    }
    public partial interface ILoadData
    {
        string LoadType { get; }
        object BusinessLogicLoadInfo { get; set; }
    }
    public partial interface IMessagePathFactory
    {
        global::Siemens.Automation.CommonServices.DisplayStrategy DisplayStrategy { get; }
        global::Siemens.Automation.CommonServices.IFeedbackContext FeedbackContext { get; }
        global::Siemens.Automation.CommonServices.IMessageCell GetMessageCell(global::Siemens.Automation.Basics.Browsing.IBrowsable arg0);
    }
    public partial interface IOnlineItemAccess
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IConnection Connect(object arg0, global::Siemens.Automation.DomainServices.OnlineConnectionModes none, object arg2);
    }
    public partial class NeedCompile
    {
        public NeedCompile() { }
        public NeedCompile(object coreObject, string arg1) { CoreObject = coreObject; CompileKind = arg1; }
        /// <summary>The object to compile before the download, and what of it.</summary>
        public object CoreObject { get; private set; }
        public string CompileKind { get; private set; }
    }
    public partial class NeededProtectionLevel
    {
        public static global::Siemens.Automation.DomainServices.NeededProtectionLevel ReadWrite { get; set; }
        public static global::Siemens.Automation.DomainServices.NeededProtectionLevel Service { get; set; }
        public static global::Siemens.Automation.DomainServices.NeededProtectionLevel FullAccess { get; set; }
    }
    public partial class SecurePassword
    {
        public static global::Siemens.Automation.DomainServices.SecurePassword Create(string arg0) { return default; }
        public virtual string Password { get; set; }
    }
}
