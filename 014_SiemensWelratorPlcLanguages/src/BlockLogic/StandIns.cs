// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Automation.Basics.Diagnostics;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Naming;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.CommonServices.Notification;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.ReleaseManagement;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BL;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Hwcn.ValueObject;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Block.Compiler.Internal.Elements;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;
using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus;
using Siemens.Welrator.Lang.Blocks;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Compare;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;
using Siemens.Welrator.Lang.Compare.Utils;
using Siemens.Welrator.Lang.CoreWrapper;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Documents.DocumentService;
using Siemens.Welrator.Lang.FLDiagram.Workspace.IEC;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.MetaModel.ProgUnit;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.ObjectModel;
using Siemens.Welrator.Lang.ObjectModel.Text;
using Siemens.Welrator.Lang.Online;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.Online.Impl;
using Siemens.Welrator.Lang.Online.RequiredServices;
using Siemens.Welrator.Lang.PLInterface;
using Siemens.Welrator.Lang.PLInterface.Services;
using Siemens.Welrator.Lang.PLInternal;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface.Internal;
using Siemens.Welrator.Lang.PLInternal.CodeObject;
using Siemens.Welrator.Lang.PLInternal.Logging;
using Siemens.Welrator.Lang.Platform.IEC.Target.CodeUnit;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Toolbox.DotNet;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.Lang.Types.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.Lang.Umac.DOLInternal.Util.AcpRootObjectSupport;
using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Internal;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._SCLComparison;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.BlockLogic.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic.Utilities;
using Siemens.Welrator.PlcLanguages.Blocks;
using Siemens.Welrator.PlcLanguages.Common.Toolbox;
using Siemens.Welrator.PlcLanguages.Compare;
using Siemens.Welrator.PlcLanguages.CompareValueExtension.SystemModel;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Diagnostics;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.LibraryTypes;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.PLInterface.BlockLogic.BlockInterface;
using Siemens.Welrator.PlcLanguages.PLInterface.BlockLogic.BlockInterface.Members;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.SCL;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.PlcLanguages.Store;
using Siemens.Welrator.PlcLanguages.TagTable;
using Siemens.Welrator.PlcLanguages.Udt;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Safety.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public partial class AcpOperationInfo
    {
        /// <summary>
        /// Takes any number of arguments and keeps none of them; with the parameterless overload
        /// beside it, a call with no arguments binds to that one, as C# prefers a candidate usable
        /// without params expansion.
        /// </summary>
        public AcpOperationInfo(params object[] args) { }
        public AcpOperationInfo() { }
    }

    public partial class BlockLogicException : System.Exception
    {
        /// <summary>
        /// Neither constructor passes anything to System.Exception, so a thrown instance carries
        /// the base class's default message and no inner exception, whatever arguments it was
        /// given.
        /// </summary>
        public BlockLogicException(params object[] args) { }
        public BlockLogicException() { }
    }

    public partial class CommonObjectId
    {
        /// <summary>
        /// Static and settable, so one value is shared by every caller; it is null until some code
        /// assigns it, and being dynamic, members read from it are bound only at run time.
        /// </summary>
        public static dynamic EmptyId { get; set; }
    }

    /// <summary>
    /// Members take implicit values from 0 in declaration order, so IsSafetyEqual is 0, Interface
    /// is 38 and ModifyTimeStamp is 95; inserting a member anywhere but the end shifts every later
    /// value, which matters wherever these numbers are stored or compared.
    /// </summary>
    public enum ComparedProperty
    {
        IsSafetyEqual,
        IsOfflineBlockNotPresentInOnline,
        IsRuntimeEqual,
        IsCodeTimeStampEqual,
        IsInterfaceTimeStampEqual,
        IsCodeLanguageEqual,
        ObjectContentPath,
        TagType,
        TagTable,
        /// <summary>
        /// Datatype (9) and DataType (84) are separate members that differ only in letter case, so
        /// a case-insensitive name parse cannot tell them apart.
        /// </summary>
        Datatype,
        Value,
        Address,
        HmiSetting,
        /// <summary>
        /// Comment (13) and Comments (35) are separate members; code testing one does not see the
        /// other.
        /// </summary>
        Comment,
        DBSupervision,
        TimestampCode,
        TimestampInterface,
        TimestampCompile,
        TimestampStructure,
        IECCheckResult,
        BlockType,
        ProgrammingLanguage,
        ProgrammingLanguageHLBlock,
        EventId,
        TagTableProperties,
        AnyTOIBehavior,
        IgnoreInconsistentInterface,
        KnowHowProtection,
        IsReadOnly,
        Attributes,
        LibraryType,
        Cultures,
        AlarmUserData,
        Code,
        SimulationModel,
        Comments,
        Event,
        GraphExternalTexts,
        /// <summary>
        /// Interface (38) is also reachable as IsInterfaceEqual, which is declared as this same
        /// value; a switch cannot hold case labels for both, and turning 38 into a string may give
        /// either name.
        /// </summary>
        Interface,
        Runtime,
        Supervision,
        StatusTO,
        SafetyChecksum,
        TableTags,
        TableConstants,
        UnitCodeElementProperties,
        UnitInterface,
        TextualEditorInterfaceContent,
        AlarmVersionInfo,
        /// <summary>
        /// None is 49, not 0: default(ComparedProperty) and an unassigned field read as
        /// IsSafetyEqual, so code must not take 0 as meaning no property.
        /// </summary>
        None,
        CultureEquality,
        RowsUnfilteredEquality,
        Safety,
        PropertiesEquality,
        PropertyNamesEquality,
        TypeOfBlock,
        TypeEquivalence,
        SVersionEquality,
        InterfaceTimestampEquality,
        InterfaceExternalTimestampEquality,
        ProgramCodeTimestampEquality,
        ProgramCodeExternalTimestampEquality,
        ProgramCodeWithoutComments,
        Texts,
        InterfaceEquality,
        Alarms,
        Constants,
        Tags,
        EquivalentTypes,
        ExternSourceRevision,
        ExternSourceFilename,
        ExternSourceTimestampUTC,
        SoftwareVersionMaster,
        UnitCodeElementPropertyEquality,
        UnitInterfaceEquality,
        TextualInterfaceEditor,
        DerivedObject,
        PlcWins,
        ProgramPlcWins,
        TargetPlcWins,
        ObjectWins,
        SymbolComment,
        Name,
        CultureSeparatorReplacementIndependent,
        DataType,
        ParentTable,
        LogicalAddress,
        HmiAttributes,
        NamesAndTypes,
        NamesAndConstants,
        CommentsNamesAndTypes,
        ProcessingLib,
        HmiVisibility,
        InterfaceFingerprint,
        InterfaceModifyTimeStamp,
        ModifyTimeStamp,
        // the monitoring check reads the interface result under this name
        IsInterfaceEqual = Interface,
    }

    public partial class FeedbackBlocklogic
    {
    }

    public partial interface IBaseComparison
    {
        /// <summary>
        /// Takes the other comparison and a classicOnline flag and returns whether the two are
        /// equivalent; the explicit abstract modifier, also on UniqueIdentifier, changes nothing,
        /// since each implementer must still supply both like every other member here.
        /// </summary>
        abstract bool Equivalent(IBaseComparison evaluateTo, bool classicOnline);
        IReportable ConflictReporter { get; }
        IReportable SubConflictReporter { get; }
        bool HasSubConflict { get; }
        abstract object UniqueIdentifier { get; }
        bool IsMinorConflict { get; }
    }

    public partial interface IBlock
    {
        /// <summary>
        /// Most members here are typed dynamic, so member access on what they return is bound at
        /// run time: a misspelt member or wrong type shows up as a RuntimeBinderException when the
        /// line runs, not at compile time.
        /// </summary>
        dynamic Number { get; set; }
        dynamic TimeStamps { get; set; }
        dynamic Header { get; set; }
        dynamic FeedbackContext { get; set; }
        dynamic Blocktype { get; set; }
        dynamic FlushFlag { get; set; }
        dynamic IdentManager { get; set; }
        dynamic PLC { get; set; }
        dynamic CoreObject { get; set; }
        dynamic Language { get; set; }
        dynamic DlcLocater(params object[] args);
        dynamic ControllerTarget { get; set; }
        /// <summary>
        /// IsOnlineBlock and IsClassicTargetContext take params object[], so any argument list
        /// compiles; a mismatch with what an implementation reads only surfaces at run time.
        /// </summary>
        bool IsOnlineBlock(params object[] args);
        bool IsClassicTargetContext(params object[] args);
        dynamic LoadableBinary { get; set; }
        dynamic BlockInterface { get; set; }
        dynamic CompileUnits { get; set; }
        dynamic GetLanguageService(params object[] args);
        /// <summary>
        /// Generic in the service type but untyped in its arguments; the result is already typed T,
        /// so no cast is needed at the call site.
        /// </summary>
        T GetService<T>(params object[] args);
        dynamic WorkingContext { get; set; }
    }

    public partial interface IBlockComparer
    {
        NameObjectCollection ComparisonOptions { get; }
        bool CompareBlocks(IElementFactory source, IElementFactory target, NameObjectCollection comparisonOptions);
        List<INetworkPair> NetworkPairs { get; }
        IBlock SourceBlock { get; }
        IBlock TargetBlock { get; }
        /// <summary>
        /// A call with only a network pair binds to this overload; the one below adds an
        /// IFeedbackContext, as CompareVisibleHeader takes one too.
        /// </summary>
        List<IEditScript> CompareNetworks(INetworkPair networkPair);
        List<IEditScript> CompareInterfaces();
        List<IEditScript> CompareVisibleHeader(IFeedbackContext feedbackContext);
        List<IEditScript> CompareNetworks(INetworkPair networkPair, IFeedbackContext feedbackContext);
    }

    public partial interface ICodeBlock : global::Siemens.Welrator.PlcLanguages.BlockLogic.IBlock
    {
        /// <summary>
        /// These five re-declare IBlock members of the same name and type, hiding them: access
        /// through an ICodeBlock reference uses these, through IBlock the inherited ones, and a
        /// class with one public property of each name fulfils both at once.
        /// </summary>
        dynamic CompileUnits { get; set; }
        dynamic CoreObject { get; set; }
        dynamic Blocktype { get; set; }
        dynamic Language { get; set; }
        dynamic PLC { get; set; }
    }

    public partial interface ICompilerDescriptionService
    {
        /// <summary>
        /// Both hooks come back as dynamic, so callers bind to the hook's members at run time;
        /// nothing in this interface gives them a static type.
        /// </summary>
        dynamic GetCompareHook(params object[] args);
        dynamic GetOnlineExtensionHook(params object[] args);
    }

    public partial interface IElementCommentDictionary
    {
    }

    public partial interface IExternalFeatureSet
    {
        bool IsOnlineTagTableSupported { get; set; }
        /// <summary>The features of the PLC that rows of the detailed compare view may be bound to.</summary>
        BlockCompare.DetailedView.Features SupportedFeatures { get; }
    }

    public partial interface IFingerprintContainerDiscoveryService
    {
        dynamic DiscoverContainer(params object[] args);
    }

    public partial interface IIECPLCompareHook
    {
        dynamic LeafEquals(params object[] args);
    }

    public partial interface IIECPLCompareManager
    {
        /// <summary>
        /// Both later parameters are optional and default to null, so Compare(a) compiles and is
        /// called without a second object or a PLC comparer; what a null second object means is
        /// left to the implementation.
        /// </summary>
        IIECPLCompareResult Compare(ICoreObject coreObject1, ICoreObject coreObject2 = null, IPlcContentRelevantPlcComparer plcContentRelevantPlcComparer = null);
        bool IsSnapshotAllowed(ICoreObject coreObject);
        bool IsMonitoringAllowed(ICoreObject coreObject);
    }

    public partial interface IIECPLOptimizedCompareManager
    {
    }

    public partial interface ILoadCommandExtension
    {
        /// <summary>
        /// Both return dynamic, so using one as an if condition converts the result to bool at run
        /// time and throws if it is null or not convertible.
        /// </summary>
        dynamic UploadEnabled(params object[] args);
        dynamic DownloadEnabled(params object[] args);
    }

    public partial interface INetworkPair
    {
        /// <summary>
        /// Callers through this interface can set the two network indices but only read the two
        /// existence flags, so the flags are never set by way of this interface.
        /// </summary>
        int SourceNetwork { get; set; }
        int TargetNetwork { get; set; }
        bool SourceNetworkExists { get; }
        bool TargetNetworkExists { get; }
    }

    public partial interface IOnlinePropertyAdapterProvider
    {
    }

    public partial interface IPLCInfo
    {
        /// <summary>
        /// The target info container in the document implements this: its VersionInfo starts as a
        /// version info reporting the PLC supported and its IEC languages not disabled.
        /// </summary>
        dynamic VersionInfo { get; set; }
        /// <summary>
        /// The container answers default(T), null for a reference type, when it has no feature-set
        /// provider, so callers must handle that result.
        /// </summary>
        T GetFeatureSet<T>(params object[] args);
        /// <summary>
        /// The facade reads it: when true, the facade's IsClassicPLC answers true and IsPlusPLC
        /// false; when false, the reverse; with no target info, or info that is not an IPLCInfo,
        /// both answer false.
        /// </summary>
        bool IsClassicPLC { get; set; }
    }

    public partial interface IPlcContentRelevantPlcComparer
    {
        dynamic AreCulturesEqual(params object[] args);
        bool IsOnlineProjectVersionSupported(params object[] args);
        bool IsOnlineReadProtected(params object[] args);
    }

    public partial interface IPlcVersionInfo
    {
    }

    public partial interface IPropertyAdapterExtend : Siemens.Automation.Basics.DataBinding.IPropertyAdapter
    {
    }

    public partial interface IReportGenerator
    {
        IList<IEditScript> Generate(IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry> results, IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> source, IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> target);
    }

    public partial interface IReportable
    {
        bool Combine(IReportable target);
        object UniqueIdentifier { get; }
        string ParentIdString { get; set; }
        /// <summary>
        /// msgAttributes is a plain string array, so the number and order of attributes a message
        /// needs are not checked at compile time.
        /// </summary>
        IMessageCell GenerateMessageCell(IFeedbackContext feedbackContext, BlockLogic.EditReason reason, string[] msgAttributes);
    }

    public partial interface ISignatureFacade
    {
        dynamic GetStructureSignature(params object[] args);
    }

    public partial interface ISupervisionsComparator
    {
        bool IsSupervisionConfigurationEqual(params object[] args);
    }

    public partial interface ITargetInfoCache
    {
        /// <summary>
        /// The cache in the document keeps one container per target, resolved from the first
        /// argument: the first call for a target stores a fresh, empty container and every later
        /// call returns that same object.
        /// </summary>
        dynamic GetTargetInfoContainer(params object[] args);
    }

    public partial interface ITargetInfoContainer
    {
        dynamic VersionInfo { get; set; }
        /// <summary>
        /// Setting this property only swaps the value; the document's container raises
        /// TargetInfoChanged only in SetCompatibilityVersion, which wraps the Version, stores it
        /// and then raises the event.
        /// </summary>
        dynamic CompatibilityVersion { get; set; }
        /// <summary>
        /// Handlers run synchronously on the thread that changes the info, and the container raises
        /// it with no arguments and only when at least one handler is attached.
        /// </summary>
        event TargetInfoChanged TargetInfoChanged;
    }

    public partial interface IUserDataType
    {
        /// <summary>
        /// Mirrors part of IBlock's dynamic members without inheriting IBlock, so a data type
        /// cannot be passed where an IBlock is required.
        /// </summary>
        dynamic Header { get; set; }
        dynamic Number { get; set; }
        dynamic TimeStamps { get; set; }
        dynamic Name { get; set; }
        dynamic FeedbackContext { get; set; }
        dynamic CoreObject { get; set; }
    }

    public partial interface IUserDataTypeComparer
    {
        /// <summary>
        /// The data-type comparer has no network comparison, and its CompareVisibleHeader takes no
        /// feedback context, unlike the block comparer's.
        /// </summary>
        bool CompareBlocks(IUserDataType source, IUserDataType target, NameObjectCollection comparisonOptions);
        IUserDataType SourceBlock { get; }
        IUserDataType TargetBlock { get; }
        NameObjectCollection ComparisonOptions { get; }
        List<IEditScript> CompareInterfaces();
        List<IEditScript> CompareVisibleHeader();
    }


    public partial class IecplLibraryTypeHelper
    {
        /// <summary>The object a library version shows (its first visible part), or null.</summary>
        public static ICoreObject GetMainVisiblePartOfVersionCoreObject(ICoreObject version) => GetVisiblePartOfMasterCopy(version);
        /// <summary>The one object a master copy shows (its first visible part), or null.</summary>
        public static ICoreObject GetVisiblePartOfMonoMasterCopy(ICoreObject masterCopy) => GetVisiblePartOfMasterCopy(masterCopy);
        /// <summary>
        /// Null in gives null out; otherwise it reads the forward links under the visible-parts id
        /// and returns the first object, or null when the links are null or empty. Both helpers
        /// above route here, so a library version and a master copy resolve the same way.
        /// </summary>
        public static ICoreObject GetVisiblePartOfMasterCopy(ICoreObject masterCopy)
            => ((System.Collections.Generic.IEnumerable<ICoreObject>)masterCopy?.GetLinkedObjects((object)Siemens.Automation.DomainModel.CoreLibraryObject.VisibleParts.Id, GetLinkedObjectsFlags.LookInForwardLinks))?.FirstOrDefault();
    }

    public partial class IecplUtilities
    {
        /// <summary>The PLC-language business logic (block, data type...) of a core object.</summary>
        public static IIECPLObject GetIECPLObject(ICoreObject coreObject) => coreObject?.GetLogicObject<IIECPLObject>();
        /// <summary>The target info the target info cache of the object's project keeps for its controller target (none outside a PLC).</summary>
        public static dynamic GetTargetInfo(params object[] args)
        {
            // args[0] must exist, else IndexOutOfRangeException; anything but a core object, or an
            // object with no controller target, yields a null target. Callers passing their own
            // object[] hand over that array as it is, since C# does not wrap an array given to
            // params object[], so args[0] stays the caller's object.
            ICoreObject target = (args[0] as ICoreObject)?.GetTarget();
            // Null when the target has no working context or that context offers no target info
            // cache; each null-conditional step stops the chain, so the method returns null rather
            // than throwing.
            var cache = target?.GetWorkingContext()?.GetCommonService<ITargetInfoCache>();
            // Passes the resolved target, not the original object, so objects below the same
            // controller target make the same request to the cache.
            return cache?.GetTargetInfoContainer(target);
        }
    }

    /// <summary>
    /// Declares no members, so only 0, its default, or values cast from integers exist, and none of
    /// them has a name.
    /// </summary>
    public enum Mnemonic
    {
    }
}
