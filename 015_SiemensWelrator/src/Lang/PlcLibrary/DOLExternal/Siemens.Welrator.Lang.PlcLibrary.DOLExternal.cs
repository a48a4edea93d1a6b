// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOLExternal): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOLExternal
{
    public partial interface ILCSResourceManagerInternal
    {
    }

    public partial interface IPlcLibElement : global::Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums.IPlcLibraryInfo
    {
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject ConcretePart { get; }
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Location Location { get; }
        /// <summary>
        /// The id that IPlcLibVersionManagement.Get and Set take for the version of the element's
        /// instruction group.
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibraryId InstructionGroupId { get; }
        global::Siemens.Welrator.PlcLanguages.Public.BlockInterface.LibBlockRef LibBlockRef { get; }
        /// <summary>
        /// The PLC families the element applies to, the same kind of list ImplementationDetails
        /// copies into its PlcScopes.
        /// </summary>
        global::System.Collections.Generic.List<global::Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums.PlcFamily> PlcScopes { get; }
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IPLCInfo PLC { get; }
        /// <summary>
        /// Needs no argument, unlike IPlcLibInstruction.CopyToPlc, which takes the chosen
        /// implementation.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject CopyToPlc();
    }

    public partial interface IPlcLibMeta
    {
        global::System.Collections.Generic.ICollection<int> GetReservedLibBlockNumbers(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockType);
        /// <summary>
        /// The help file and tooltip are found by the OB's library number, the same kind of number
        /// GetOBCoreObjectFromLib takes.
        /// </summary>
        string GetOBHelpFile(int libraryNumber);
        global::Siemens.Automation.Basics.MultiLanguageString GetOBToolTip(int libraryNumber);
        global::System.Collections.Generic.List<global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject> GetInstancableBasicTypes(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass type);
        global::System.Version RequiredESVersion(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionId);
        /// <summary>
        /// A set of version ids, which compare equal when their GUIDs match.
        /// </summary>
        global::Siemens.Automation.Basics.Collections.Generic.PEHashSet<global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId> DisallowedElements();
    }

    public enum Location
    {
        NoPlc,
        PLC,
        CopyableFromLib,
        InPlclib,
        InPlc,
        PlcCopy,
    }

    public partial class LookupContext
    {
        public dynamic Block { get; set; }
        /// <summary>
        /// Plain flags beside Options, false by default; HasAny does not see them.
        /// </summary>
        public bool OnlyInstancablePart { get; set; }
        public dynamic TypeOfCompiler { get; set; }
        public bool SearchPlcFirst { get; set; }
    }

    public partial class LookupCriteria
    {
        /// <summary>
        /// Set by WithTypeOfCompiler, which stores ToString() of the value, or null for null.
        /// </summary>
        public string TypeOfCompiler { get; set; }
        /// <summary>
        /// Set by WithConcretePartName, which returns the same criteria so calls can be chained.
        /// </summary>
        public string ConcretePartName { get; set; }
    }

    public partial class OBInterfaceType
    {
        public static dynamic Default { get; set; }
    }

}
