// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainServices, only the members part 011 uses.
namespace Siemens.Automation.DomainServices
{
    public partial class CheckAgain
    {
        public CheckAgain() { }
        public CheckAgain(object checkAgain) { }
    }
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
        object FileSystemType { get; }
        string DriveLetter { get; }
        bool IsReadOnly { get; }
    }
    public partial interface ICheckBeforeDownload
    {
        void Init(int id, global::Siemens.Automation.Basics.ICommand command, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadConnection loadConnection, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.ILoadCommonData loadCommonData);
        bool CheckForNeedCompile(int id, global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.NeedCompile> objectsToCompileList);
        bool ExpandDownload(int id, global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.ExpandDownload> additionalObjectsToDownloadList);
        void CheckBeforeDownload(int id);
        void Dispose();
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
        object GetRoutingPaths(global::Siemens.Automation.ObjectFrame.ICoreObject device, string arg1, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration configuration, global::Siemens.Automation.ObjectFrame.ICoreObject connectedSubnet, bool arg4);
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.IConnectionPoint> GetDeviceConnectionPoints(global::Siemens.Automation.ObjectFrame.ICoreObject device, string arg1, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration configuration, bool arg3);
        object TryConnect(global::Siemens.Automation.ObjectFrame.ICoreObject dataObject, string arg1, object openByUser, object arg3);
        void DisposeConnection(object arg0);
    }
    public partial interface IDomainServiceProcessState
    {
        event global::System.Action ProcessStateChangedEvent;
        void IncreaseProgressValue(global::Siemens.Automation.DomainServices.IDownload downloadBL, long arg1);
        string ActionInfo { get; set; }
        global::Siemens.Automation.Basics.Browsing.ProcessState ActualProcessState { get; }
    }
    public partial interface IDownload
    {
        void Init(int id, global::Siemens.Automation.Basics.ICommand command, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadConnection loadConnection, global::Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.ILoadCommonData loadCommonData);
        bool CanCalculateTotalDownloadSize(int id);
        long CalculateTotalDownloadSize(int id);
        bool PreDeviceDownload(int id);
        bool PreTargetDownload(int id);
        bool Download(int id);
        bool PostTargetDownload(int id);
        bool PostDeviceDownload(int id);
        void Dispose();
    }
    public partial interface ILoadCommonData
    {
    }
    public partial interface ILoadConnection
    {
        object OnlineItemAccess { get; }
        object ConnectionTypes { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject OfflineTarget { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IConnection GetConnectionOfConnectionType(string arg0);
        object CardReaderSlot { get; }
    }
    public partial interface ILoadData
    {
        object LoadType { get; }
        object BusinessLogicLoadInfo { get; }
    }
    public partial interface ILoadMessage
    {
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.ILoadMessage> LoadMessageList { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject Target { get; }
        object InputType { get; }
        string InputValue { get; }
        string MessageId { get; }
        object ReadyForLoad { get; set; }
        object Parent { get; }
        object MessageText { get; }
        object SelectedComboBoxItem { get; }
        string TargetText { get; }
        void SetInputValue(string inputValue, bool arg1);
        void SelectComboBoxItem(int arg0, bool arg1);
        object ServiceId { get; }
    }
    public partial interface ILoadMessageCategoryLine
    {
        global::Siemens.Automation.DomainServices.ILoadMessage AddMessage(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, string arg1, string arg2, object arg3);
        global::Siemens.Automation.DomainServices.ILoadMessage AddMessage(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, string arg1, string arg2, string[] arg3, global::Siemens.Automation.DomainServices.CheckAgain arg4);
        void AddMessage(global::Siemens.Automation.DomainServices.ILoadMessage pwlLoadMessage);
        global::Siemens.Automation.DomainServices.ILoadMessage LookForMessage(global::Siemens.Automation.ObjectFrame.ICoreObject messageTarget, string s_ServiceId, string messageId);
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.ILoadMessage> LoadMessageList { get; }
    }
    public partial interface ILoadMessageHeadline
    {
        global::Siemens.Automation.DomainServices.ILoadMessageCategoryLine LookForCategoryLine(string arg0);
        global::Siemens.Automation.DomainServices.ILoadMessageCategoryLine AddCategoryLine(string arg0, object arg1, string arg2, object arg3);
        global::Siemens.Automation.DomainServices.ILoadMessage LookForMessage(object coreObject, string arg1, string arg2);
        global::Siemens.Automation.DomainServices.ILoadMessageCategoryLine AddCategoryLine(string categoryName, string s_ServiceId, string messageCategoryId);
        void RemoveCategoryLine(object categoryLine);
        object CategoryNames { get; }
    }
    public partial interface IMessagePathFactory
    {
        global::Siemens.Automation.CommonServices.DisplayStrategy DisplayStrategy { get; }
        global::Siemens.Automation.CommonServices.IFeedbackContext FeedbackContext { get; }
        global::Siemens.Automation.CommonServices.IMessageCell GetMessageCell(global::Siemens.Automation.Basics.Browsing.IBrowsable arg0);
    }
    public partial interface IPostDownload
    {
        void Init(int id, global::Siemens.Automation.Basics.ICommand command, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadConnection loadConnection, global::Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.ILoadCommonData loadCommonData);
        bool Check(int id);
        bool DoAction(int id);
        void Dispose();
    }
    public partial class NeedCompile
    {
        public NeedCompile() { }
        public NeedCompile(object coreObject, string arg1) { }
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
