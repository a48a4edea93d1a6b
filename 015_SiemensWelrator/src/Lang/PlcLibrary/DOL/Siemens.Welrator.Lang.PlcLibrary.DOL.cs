// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOL): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    public partial class BlockLookupUtil
    {
        public static bool TryParseBlockAddress(string typeName, out global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockClass, out ushort blockNumber) { throw new System.NotImplementedException(); }
    }

    /// <summary>Finds the DLCs and common services of one working context for the library services of a PLC.</summary>
    public partial class DlcLocater
    {
        /// <summary>
        /// The working context that every DLC load and common service lookup goes through, fixed at
        /// construction.
        /// </summary>
        private readonly global::Siemens.Automation.Basics.IWorkingContext m_WorkingContext;
        public DlcLocater(global::Siemens.Automation.Basics.IWorkingContext workingContext) { m_WorkingContext = workingContext; }
        /// <summary>
        /// For callers holding the context as object: the cast throws InvalidCastException if it is
        /// not an IWorkingContext, while null passes through as null.
        /// </summary>
        public DlcLocater(object workingContext) : this((global::Siemens.Automation.Basics.IWorkingContext)workingContext) { }
        /// <summary>
        /// Loads the DLC by id through the context's DlcManager. Casting via object lets T be any
        /// type, so a wrong T fails only at run time.
        /// </summary>
        public T LoadDlc<T>(string dlcId) { return (T)(object)m_WorkingContext.DlcManager.Load(dlcId); }
        /// <summary>
        /// Returns object, so callers still cast the service to T.
        /// </summary>
        public object GetCommonService<T>() { return m_WorkingContext.GetCommonService<T>(); }
    }

    public partial interface IBlockLookup
    {
        dynamic FindBlockByName(object arg0, string typeName, object blockClass);
        dynamic FindBlocksByAddress(object bt, int number);
    }

    public partial interface IPlcLibInstruction
    {
        bool HasInstructionProxy { get; }
        global::Siemens.Welrator.Lang.PlcLibrary.Meta.PlcLibInstructionParam[] GenericInterface { get; }
        /// <summary>
        /// Implementations by name; each value holds the part name, PLC scopes, compiler and
        /// template parameters that ImplementationDetails gathers.
        /// </summary>
        global::System.Collections.Generic.IDictionary<string, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta.IImplementationDetails> Implementations { get; }
        bool IsSafetyInstruction { get; }
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject CopyToPlc(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta.IImplementationDetails concreteImplementation);
    }

    public partial interface IPlcLibInstructionTree : System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.PlcLibrary.DOL.ILibTreeNode>
    {
    }

    public partial interface IPlcLibTargetAccess
    {
        /// <summary>
        /// The implicit conversions on LookupCriteria and LookupContext let callers pass a type id
        /// and options directly, e.g. LookupInLibrary(typeId, LookupOption.CheckTimeStamp |
        /// LookupOption.Host).
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement LookupInLibrary(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria criteria, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupContext context);
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibMeta Meta { get; }
        /// <summary>
        /// Takes the same criteria and context as LookupInLibrary, but copies the element found
        /// into the PLC.
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement CopyToPlc(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria criteria, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupContext context);
    }

    public partial interface IPlcLibVersionManagement
    {
        bool ResetAll(bool removeAllLibElements, bool notifyClients);
        void Set(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibraryId instructionGroupId, global::Siemens.Welrator.Lang.PlcLibrary.DOL.LibElementVersion toVersion);
        /// <summary>
        /// Answers with a ValidationResult member such as NodeNotFound, NewerVersion or
        /// OlderVersion rather than a plain bool.
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOL.ValidationResult IsValid(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionId, string partName);
        void Set(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement libElement, global::Siemens.Welrator.Lang.PlcLibrary.DOL.LibElementVersion toVersion, bool useTypeId);
        global::Siemens.Welrator.Lang.PlcLibrary.DOL.LibElementVersion Get(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibraryId instructionGroupId);
    }

    /// <summary>
    /// Default is 0, the value an unset Mnemonic field holds.
    /// </summary>
    public enum Mnemonic
    {
        Default,
        Unknown,
    }

    /// <summary>
    /// Ok (0) and Success (1) are distinct members, so a check against one does not match the
    /// other.
    /// </summary>
    public enum ValidationResult
    {
        Ok,
        Success,
        NodeNotFound,
        NewerVersion,
        OlderVersion,
    }

}
