// Missing own types (Siemens.Welrator.PlcLanguages.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Consistency
{
    public enum Category
    {
        Type,
        Libraries,
        Annotation,
        Offline,
        LibraryType,
        Func,
        Standard,
        StdLibrary,
        CF,
        FE,
        Folder,
        ProjectLibrary,
        SystemLibrary,
        SplTypeClassification,
        Template,
        WELRATOR,
        UserDataType,
        FD,
        OB,
        FC,
        Block,
        SplType,
        SymbolFile,
        VariableTable,
        Struct,
        MasterCopies,
        Usertype,
    }

    public partial class CheckConsistencyLogger
    {
        public static dynamic NullLogger { get; set; }
        public static global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger Create(dynamic resultInfo, object logAction, string coreObject) { throw new System.NotImplementedException(); }
        public dynamic WriteOutput { get; set; }
        public static dynamic Create(object rootInfoObject, object writeOutput) { throw new System.NotImplementedException(); }
        public static dynamic Create(global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo rootInfoObject, object writeOutput, string componentIdentifier, object[] arg3) { throw new System.NotImplementedException(); }
        public static global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger Create(global::System.Action<global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo> logAction, string arg1, dynamic arg2, dynamic arg3, dynamic arg4) { throw new System.NotImplementedException(); }
        public static void AddChildMessageToParent(global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo summaryMessage, object rootMessage) { throw new System.NotImplementedException(); }
    }

    public enum CheckMode
    {
        OnlyLowLevel,
        CustomerChecks,
        Customer,
        Manual,
        Transaction,
        None,
        OnlyBlocksWithGeneratedComparisonCodeAreAnalyzed,
        Undefined,
    }

    public partial class ConsistencyLoggerBase
    {
        public ConsistencyLoggerBase(global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider messageProvider, object logService) { }
        public void ReportSuccess(object arg0) { throw new System.NotImplementedException(); }
        public void Log(int advProg_Unit_General_UnitIDIsNotValid, object check, object param1) { throw new System.NotImplementedException(); }
        public void Log(int advProg_Unit_General_IsNotKnownFromUnitManger, object check) { throw new System.NotImplementedException(); }
        public void Log(int advProg_Unit_General_ConsistencyBetweenCodeElementAndUnit, object check, object name, object arg3, object name4, object arg5) { throw new System.NotImplementedException(); }
        public ConsistencyLoggerBase(global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider messageProvider, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger logService) { }
        public void Log(int arg0, object notRepaired, object arg2, string empty) { throw new System.NotImplementedException(); }
    }

    public partial class ConsistencyMessages
    {
        public static dynamic GetProvider(int arg0, string arg1) { throw new System.NotImplementedException(); }
        public static dynamic GetLogStringForSplObject(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { throw new System.NotImplementedException(); }
    }

    public enum ConsistencyMessageTags
    {
        None,
        TACheck,
        CRTACheck,
        ToBeFixedByCompiler,
        ShowInCheckMarkEditors,
        AvoidableInCurrentModeAndPhase,
        IsCustomerCheck,
        IsTransactionCheck,
        IsMultiObjectTransactionCheck,
    }

    public partial interface ICheckConsistencyInfo
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo> ChildMessages { get; set; }
        dynamic Class { get; set; }
        dynamic Message { get; set; }
        dynamic MessageCode { get; set; }
        dynamic ParentMessage { get; set; }
        bool ContainsRelevantChildMessages { get; set; }
        dynamic GotoNavigator { get; set; }
        bool IsSystemNode { get; set; }
        dynamic UserKHPBlockState { get; set; }
        dynamic ErrorCount { get; set; }
        dynamic CriticalWarningCount { get; set; }
        dynamic WarningCount { get; set; }
    }

    public partial interface ICheckConsistencyLogger
    {
        global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo RootInfoObject { get; set; }
    }

    public partial interface ICheckConsistencyService
    {
        global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger Logger { get; }
        global::Siemens.Welrator.PlcLanguages.Consistency.Facade.IMakeInformation MakeInformation { get; }
        global::Siemens.Welrator.PlcLanguages.Consistency.Facade.CheckAndRepairContext Context { get; }
        global::Siemens.Welrator.PlcLanguages.Consistency.CheckMode Mode { get; }
        void SetLogger(global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger logger);
    }

    public partial interface ICheckObject : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnCompile : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnFlush : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool CanDo(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnMake : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnMigrate : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService checkConsistencyService);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnTransaction : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        int ProductId { get; }
        dynamic ComponentShortId { get; set; }
        dynamic ComponentIdentifier { get; set; }
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Meta.TypeId> SupportedTypes { get; }
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService checkConsistencyService);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnUpgrade : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface IConsistencyMessageProvider
    {
        dynamic GetMessages(object creation);
    }

    public partial interface IMultiObjectCheckOnTransaction : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        dynamic ProductId { get; set; }
        dynamic ComponentShortId { get; set; }
        dynamic ComponentIdentifier { get; set; }
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Meta.TypeId> SupportedTypes { get; set; }
        dynamic CanDo(global::System.Collections.Generic.IList<global::Siemens.Welrator.PlcLanguages.Consistency.SplObjectInfo> splObjectInstances, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService consistencyService);
        bool DoLowLevel(global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo> splObjects, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService consistencyService);
        bool Do(global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo> splObjects, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService consistencyService);
    }

    public partial interface IPeRepairObject : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService checkConsistencyService);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ISplObjectInfo
    {
        global::System.Version CompatibilityVersion { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject Environment { get; }
        global::Siemens.Welrator.PlcLanguages.Consistency.Category TypeCategory { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObj { get; }
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject IECPLObject { get; }
    }

    public enum MessageContext
    {
        CreationCheck,
        Repair,
        Check,
        Error,
        Creation,
        Debug,
        RepairSuccess,
        NotRepaired,
        Repaired,
        CheckConsistency,
        CheckConsistency_Repairing,
        RepairPerformed,
    }

    public enum MessageKind
    {
        CheckOnUpgrade,
        Root,
        Fatal,
        Query,
        Warning,
        Error,
        Success,
        Information,
        Repaired,
        CriticalWarning,
        Info,
        Critical,
        SystemNode,
        NoSpecialKind,
        FatalError,
        SubLevelInformation,
        LogAsCollection,
        System,
    }

}
