// Own types of the part (Siemens.Welrator.PlcLanguages.BlockLogic): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public partial class BlockLocation
    {
    }

    [System.Serializable]
    public partial class BlockLogicException : System.Exception
    {
        public BlockLogicException(string message) : base(message) { }
        /// <summary>
        /// Takes any object and turns it into the message with Convert.ToString; a null argument
        /// gives an empty message rather than an error, and any other value gives its ToString
        /// text.
        /// </summary>
        public BlockLogicException(object message) : base(System.Convert.ToString(message)) { }
        /// <summary>
        /// Deserialization constructor that [Serializable] needs: it restores the message and the
        /// rest of the base state from the SerializationInfo, and without it a serialized instance
        /// could not be rebuilt.
        /// </summary>
        protected BlockLogicException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    public partial interface IBlock
    {
        string GetAbsoluteName();
        object LoadableBinary { get; set; }
        /// <summary>
        /// TimeStamps and CompileUnits are dynamic, so members used on them are bound only at run
        /// time; a misspelt member still compiles and fails with a RuntimeBinderException when
        /// reached.
        /// </summary>
        dynamic TimeStamps { get; set; }
        dynamic CompileUnits { get; set; }
        /// <summary>
        /// Blocktype and Language are object here, while ICodeBlock declares members of the same
        /// names typed as BlockClass and ProgrammingLanguage; code holding an IBlock must cast what
        /// it reads.
        /// </summary>
        object Blocktype { get; set; }
        object Language { get; set; }
    }

    public partial interface ICodeBlock : global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject
    {
        /// <summary>
        /// PLC, Name and CompileUnits are dynamic: calls on them are resolved at run time, and
        /// assignments accept any value without a compile-time check.
        /// </summary>
        dynamic PLC { get; set; }
        dynamic GetWorkingContext();
        bool IsKnowHowProtected { get; set; }
        bool IsKnowHowProtectionActive(bool arg0);
        global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.IIdentManagerExternal IdentManager { get; set; }
        dynamic CompileUnits { get; set; }
        bool IsSupported(bool useExtendedSupport);
        /// <summary>
        /// Returns object, unlike the generic GetService&lt;T&gt; below, so callers must cast the
        /// result themselves.
        /// </summary>
        object GetLanguageService(global::System.Type iIecplObjectProtection);
        dynamic Name { get; set; }
        T GetService<T>();
        int Number { get; set; }
        void SetAbsoluteName(string number);
        bool AutoNumber { get; set; }
        global::Siemens.Automation.UserProjectManagement.DL.IBlockHeader Header { get; set; }
        void SetBlockAttribute(dynamic attribute, bool value);
        void SetExpandoBlockAttribute(string name, object value);
        void ExecuteCreateHook(dynamic none);
        global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass Blocktype { get; set; }
        object Subtype { get; set; }
        global::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage Language { get; set; }
    }

    public partial interface IInstructionElement
    {
        object ReferenceGuiNode { get; set; }
        /// <summary>
        /// Uses the Windows Forms CheckState, which has three states (Unchecked, Checked,
        /// Indeterminate), so reading code must handle the mixed state and not treat it as a bool.
        /// </summary>
        global::System.Windows.Forms.CheckState IsChecked { get; set; }
    }

    public partial interface ILibraryContentService
    {
        global::Siemens.Welrator.PlcLanguages.BlockLogic.ILibraryInfoElement GetLibraryInfoElement(global::System.Guid versionGuid);
        /// <summary>
        /// The filterCallBack decides per element what goes into the returned array; the answers it
        /// can give are the values of LCSFilterResults.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IGuiNode[] GetBasicTree(global::Siemens.Welrator.PlcLanguages.BlockLogic.LCSDefines.FilterCallBack filterCallBack, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        global::System.Collections.Generic.List<global::System.Guid> RetrieveAllVersions(global::System.Guid typeGuid, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        /// <summary>
        /// Returns a two-level map in which an outer string key leads to an inner map from string
        /// to Guid; the result depends on the libNamespace argument.
        /// </summary>
        global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IDictionary<string, global::System.Guid>> PlcClassicNameHtTypeGuidHt(global::Siemens.Welrator.PlcLanguages.BlockLogic.LibraryElementNamespace libNamespace);
    }

    public partial interface ILibraryInfoElement
    {
        global::Siemens.Automation.Basics.MultiLanguageString GetDBDefaultName(string s7CodeBlockName);
    }

    public partial interface ILibraryVersionService
    {
        /// <summary>
        /// The same signature appears on ILibraryVersionServiceInternal, so one public method of a
        /// class implementing both interfaces serves both.
        /// </summary>
        string GetVisualizationLibDisplayVersionByLibGuid(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, global::System.Guid libGuid);
    }

    public partial interface ILibraryVersionServiceInternal
    {
        string GetVisualizationLibDisplayVersionByLibGuid(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, global::System.Guid libGuid);
        string GetVisualizationElementDisplayVersionByTypeGuid(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, global::System.Guid typeGuid, string libDisplayVersion);
    }

    internal partial class InternalElementNode
    {
    }

    internal partial class InternalElementPart
    {
    }

    internal partial class InternalElementPLCSpezifica
    {
        /// <summary>
        /// ForbidFurthermoreUse is dynamic; the three version ints beside it start at 0 and stay 0
        /// until a setter runs, so an unset version reads as all zeros.
        /// </summary>
        public dynamic ForbidFurthermoreUse { get; set; }
        public int ForbidFurthermoreUseEsMajorVersion { get; set; }
        public int ForbidFurthermoreUseEsMinorVersion { get; set; }
        public int ForbidFurthermoreUseEsSpVersion { get; set; }
    }

    public partial class InternalUtilities
    {
        public static T GetLanguageService<T>(global::Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock) { throw new System.NotImplementedException(); }
        public static dynamic GetTypeCategory(global::Siemens.Automation.ObjectFrame.ICoreObject coreObj, bool throwIfUnknown) { throw new System.NotImplementedException(); }
        public static dynamic GetAddress(global::Siemens.Automation.ObjectFrame.ICoreObject command) { throw new System.NotImplementedException(); }
        /// <summary>
        /// Returns bt.ToString() unchanged and adds no formatting of its own.
        /// </summary>
        public static string AsString(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass bt) { return bt.ToString(); }
    }

    public partial interface IPLCLibraryElement
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject Datatype { get; }
        /// <summary>
        /// Both members are get-only, so a caller can read the element's objects but cannot replace
        /// them through this interface.
        /// </summary>
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
    }

    public partial interface IPLCLibraryService
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject FindBlock(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockType, int number, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        /// <summary>
        /// undertakeVersion has no default here, while IPLCLibraryServiceInternal declares it with
        /// default false; C# takes defaults from the static type used at the call, so a call
        /// through this interface must pass it.
        /// </summary>
        global::Siemens.Automation.ObjectFrame.ICoreObject CopyPlcLibraryObjectToProject(global::Siemens.Welrator.PlcLanguages.BlockLogic.IPLCLibraryElement libraryElement, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, bool undertakeVersion);
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IPLCLibraryElement FindPlcLibraryElement(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockType, int number, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        /// <summary>
        /// Same signature as FindPlcTypeByVersionGuid on IPLCLibraryServiceInternal, so one public
        /// method can implement both.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IPLCLibraryElement FindPlcTypeByVersionGuid(global::System.Guid versionGuid, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        global::Siemens.Automation.ObjectFrame.ICoreObject GetPartFromIECPLInstruction(global::Siemens.Automation.ObjectFrame.ICoreObject projectLibraryType, string originalPartName, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
    }

    public partial interface IUpdatePlcToLatestVersionNotification
    {
        global::Siemens.Automation.Basics.CommandResult NotifyUpdatePlcToLatestVersion(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
    }

    /// <summary>
    /// Only three distinct values exist (NeutralResult 0, NotAllowed 1, CheckMDD 2), and every
    /// other name is an alias. So ok == All == AddElemToTree, a switch cannot list two aliases as
    /// separate cases, and ToString of a shared value may print any of its names.
    /// </summary>
    public enum LCSFilterResults
    {
        /// <summary>
        /// Value 0, so default(LCSFilterResults) and an unassigned field read as NeutralResult, and
        /// thus also as ok and All.
        /// </summary>
        NeutralResult,
        NotAllowed,
        CheckMDD,
        // The device data check (LibraryContentService.CheckMddAttributes) answers NeutralResult when the PLC meets every
        // requirement and CheckMDD when it does not; its callers read these under the names ok and MDDSchlecht, and an
        // element the PLC does not support is RemoveElemFromTree, shown disabled (Hidden).
        MDDSchlecht = CheckMDD,
        ok = NeutralResult,
        RemoveElemFromTree = CheckMDD,
        Hidden = CheckMDD,
        // Filter callbacks keep an element (All, AddElemToTree) or drop it (NotVisible, RemoveElemAndChildFromTree); the content
        // service drops what a callback answers NotAllowed.
        All = NeutralResult,
        AddElemToTree = NeutralResult,
        NotVisible = NotAllowed,
        RemoveElemAndChildFromTree = NotAllowed,
    }

    /// <summary>
    /// Members take the values 0 to 8 in order, so Default is 2 and
    /// default(LibraryElementNamespace) is UserAwareLibraryLookup; inserting or reordering members
    /// changes the number of every later member.
    /// </summary>
    public enum LibraryElementNamespace
    {
        UserAwareLibraryLookup,
        LibraryElements,
        Default,
        Failsafe,
        Logic_Legacy,
        Library,
        RootLibraries,
        ProjectLibrary,
        FB,
    }

    public partial class LookupByClassicHeader : global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria
    {
        /// <summary>
        /// Passed to IPlcLibraryLookup.Find together with a LookupContext; the strings start as
        /// null and InterfaceModified starts at DateTime.MinValue until set.
        /// </summary>
        public long InterfaceModifiedId { get; set; }
        public global::System.DateTime InterfaceModified { get; set; }
        public string Family { get; set; }
        public string Name { get; set; }
        public string Author { get; set; }
        public string Version { get; set; }
        public dynamic ProjectVersion { get; set; }
    }

    public partial class LookupOrganizationBlock
    {
        /// <summary>
        /// Taken by a Find overload of IPlcLibraryLookup that has no LookupContext; the ints start
        /// at 0 and the strings at null.
        /// </summary>
        public int LibraryNumber { get; set; }
        public dynamic FoundOBSubtype { get; set; }
        public dynamic LanguageAfterCopy { get; set; }
        /// <summary>
        /// Pip is a uint, the same type as the pip argument of
        /// IPLCLibraryServiceInternal.CopyOrganisationblock.
        /// </summary>
        public uint Pip { get; set; }
        public int NumberAfterCopy { get; set; }
        public string NameAfterCopy { get; set; }
        public dynamic ParentFolder { get; set; }
        public dynamic OBType { get; set; }
        public string OBTypeName { get; set; }
        public dynamic OBKind { get; set; }
        public dynamic InterfaceType { get; set; }
        public bool OnlySymbolicAccess { get; set; }
    }

    public partial class OBInterfaceType
    {
        public int librarynumber { get; set; }
        public string displayname { get; set; }
        public string typename { get; set; }
    }

    public partial class ObjectFrameTypeSystem
    {
    }

}
