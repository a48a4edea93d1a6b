// Own types of the part (Siemens.Welrator.PlcLanguages.Consistency): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Consistency
{
    /// <summary>
    /// Members carry no explicit values, so they number from 0 in declaration order: Type is 0,
    /// Offline 3, LibraryType 4, SplTypeClassification 13, Block 20, MasterCopies 25 and Usertype
    /// 26. Inserting or reordering a member shifts every later value.
    /// InternalUtilities.GetTypeCategory returns only Block, Offline, Usertype,
    /// SplTypeClassification, LibraryType or MasterCopies, and throws for any other environment. It
    /// never yields Type, which is the default of a zeroed Category.
    /// </summary>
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

    /// <summary>
    /// ICheckConsistencyService.Mode reports one of these values. With implicit numbering
    /// OnlyLowLevel is 0, so a zero-initialised CheckMode reads as OnlyLowLevel rather than None
    /// (5) or Undefined (7).
    /// </summary>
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
        /// <summary>Reports success below the given node.</summary>
        public void ReportSuccess(global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo parent) { BaseLogger.ReportSuccess(parent); }
    }

    /// <summary>
    /// Each tag is its own power of two, so tags combine with | and are tested with &amp;. For
    /// example, TACheck | IsTransactionCheck is 65, and (65 &amp; IsTransactionCheck) != 0 holds.
    /// None is 0, the empty set, so HasFlag(None) is true for every value.
    /// </summary>
    [global::System.Flags]
    public enum ConsistencyMessageTags
    {
        None = 0,
        TACheck = 1,
        CRTACheck = 2,
        ToBeFixedByCompiler = 4,
        ShowInCheckMarkEditors = 8,
        AvoidableInCurrentModeAndPhase = 16,
        IsCustomerCheck = 32,
        IsTransactionCheck = 64,
        IsMultiObjectTransactionCheck = 128,
    }

    public partial interface ICheckConsistencyInfo
    {
        /// <summary>
        /// CheckAndRepairResult.RootMessage has this type, so a run's result exposes these counts
        /// through its root message node.
        /// </summary>
        int ErrorCount { get; }
        int CriticalWarningCount { get; }
        int WarningCount { get; }
    }

    public partial interface ICheckConsistencyLogger
    {
        /// <summary>
        /// Takes the root info node below which success is reported, the same ICheckConsistencyInfo
        /// type that CheckAndRepairResult.RootMessage holds.
        /// </summary>
        void ReportSuccess(global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyInfo rootInfoObject);
    }

    public partial interface ICheckConsistencyService
    {
        /// <summary>
        /// The logger that checks read and the one SetLogger installs share this type. The
        /// IdentManager and cross-reference loggers are each built from such a logger plus an
        /// IConsistencyMessageProvider.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger Logger { get; }
        /// <summary>
        /// IMakeInformation answers NeedsToBeCompiled directly. It also offers a Try variant that
        /// returns through its bool whether an answer exists and passes the answer out.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.Consistency.Facade.IMakeInformation MakeInformation { get; }
        /// <summary>
        /// CheckAndRepairContext enters ActionContext&lt;CheckAndRepairContext&gt; in its
        /// constructor and leaves it in Dispose, so a run's context is active only between its
        /// creation and its disposal.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.Consistency.Facade.CheckAndRepairContext Context { get; }
        global::Siemens.Welrator.PlcLanguages.Consistency.CheckMode Mode { get; }
        void SetLogger(global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger logger);
    }

    public partial interface ICheckObject : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        /// <summary>
        /// Among the providers with the CanDo, DoLowLevel and Do triple, ICheckObject is the only
        /// one whose DoLowLevel and Do take a repair flag; the ICheckOn providers and
        /// IPeRepairObject have none. Every provider interface derives from IConsistencyProvider,
        /// so each also carries ComponentIdentifier and ComponentShortId.
        /// </summary>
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
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnMake : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnMigrate : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ICheckOnTransaction : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        /// <summary>
        /// ProductId and SupportedTypes appear only on this interface and on
        /// IMultiObjectCheckOnTransaction. SupportedTypes lists ObjectFrame TypeIds.
        /// </summary>
        int ProductId { get; }
        System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Meta.TypeId> SupportedTypes { get; }
    }

    public partial interface ICheckOnUpgrade : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface IConsistencyMessageProvider
    {
        /// <summary>
        /// Returns the messages for one MessageContext. IdentManagerConsistencyLogger and
        /// XRefCheckAndRepairLogger receive such a provider in their constructors and pass it to
        /// ConsistencyLoggerBase.
        /// </summary>
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.IConsistencyMessage> GetMessages(global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext creation);
    }

    public partial interface IConsistencyProvider
    {
    }

    public partial interface IMultiObjectCheckOnTransaction : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        int ProductId { get; }
        System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Meta.TypeId> SupportedTypes { get; }
        /// <summary>
        /// Here CanDo takes the whole set as an IList of the concrete SplObjectInfo and returns
        /// dynamic. DoLowLevel and Do instead take an IEnumerable of ISplObjectInfo and return
        /// bool.
        /// </summary>
        dynamic CanDo(global::System.Collections.Generic.IList<global::Siemens.Welrator.PlcLanguages.Consistency.SplObjectInfo> splObjectInstances, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService consistencyService);
        bool DoLowLevel(global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo> splObjects, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService consistencyService);
        bool Do(global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo> splObjects, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService consistencyService);
    }

    public partial interface IPeRepairObject : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

    public partial interface ISplObjectInfo
    {
        global::System.Version CompatibilityVersion { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject Environment { get; }
        /// <summary>
        /// InternalUtilities.GetTypeCategory derives such a Category from an object's environment.
        /// CoreObj and Environment are ICoreObject values.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.Consistency.Category TypeCategory { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObj { get; }
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject IECPLObject { get; }
    }

    /// <summary>
    /// Members number from 0: CreationCheck 0, Repair 1, Check 2, Debug 5, NotRepaired 7, Repaired
    /// 8. RepairPerformed is declared equal to Repair, so both names are the value 1, compare
    /// equal, and ToString of that value may give either name. The IdentManager logger logs check
    /// errors under Check and repair successes under Repair. The cross-reference logger uses
    /// Repaired or NotRepaired according to its repair flag, and Debug for unsupported objects.
    /// </summary>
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
        /// <summary>The context of a message that tells of a repair done: the one the framework counts repairs by.</summary>
        RepairPerformed = Repair,
    }

    /// <summary>The kind of a message, most severe first (the logging level filters and the error counts compare kinds).</summary>
    public enum MessageKind
    {
        /// <summary>
        /// Values run from 0 in order: Critical 0, Error 1, CriticalWarning 2, Warning 3, Info 4,
        /// Success 5, System 6. The aliases below reuse 6 and 4, so SystemNode, CheckOnUpgrade and
        /// System are one value, and Information equals Info. Comparing kinds by value puts Error
        /// (1) before Warning (3).
        /// </summary>
        Critical,
        Error,
        CriticalWarning,
        Warning,
        Info,
        Success,
        System,
        Root,
        Fatal,
        Query,
        Repaired,
        NoSpecialKind,
        FatalError,
        SubLevelInformation,
        LogAsCollection,
        /// <summary>A heading node of the message tree (a checked object, a check component).</summary>
        SystemNode = System,
        /// <summary>The heading node of a check on upgrade.</summary>
        CheckOnUpgrade = System,
        /// <summary>An information (the check output and the log file name it so; the output window's mapping calls it Info).</summary>
        Information = Info,
    }

}
