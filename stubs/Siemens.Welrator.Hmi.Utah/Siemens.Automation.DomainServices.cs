// Stand-in: Siemens.Automation.DomainServices, only the members part 011 uses.
namespace Siemens.Automation.DomainServices
{
    public partial interface ICheckBeforeDownload
    {
        void Init(int id, global::Siemens.Automation.Basics.ICommand command, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadConnection loadConnection, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.ILoadCommonData loadCommonData);
        bool CheckForNeedCompile(int id, global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.NeedCompile> objectsToCompileList);
        bool ExpandDownload(int id, global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.ExpandDownload> additionalObjectsToDownloadList);
        void CheckBeforeDownload(int id);
        void Dispose();
    }
    public partial interface ILoadMessage
    {
        string InputValue { get; }
        string MessageId { get; }
        global::Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageStatus ReadyForLoad { get; set; }
        global::Siemens.Welrator.Hmi.Utah.Device.IParent Parent { get; }
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.ILoadMessage> LoadMessageList { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject Target { get; }
        global::Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageInputType InputType { get; }
        object MessageText { get; }
        string TargetText { get; }
        int SelectedComboBoxItem { get; }
        void SetInputValue(string inputValue, bool arg1);
        void SelectComboBoxItem(int arg0, bool arg1);
        string ServiceId { get; }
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
        global::System.Collections.Generic.List<string> CategoryNames { get; }
    }
}
