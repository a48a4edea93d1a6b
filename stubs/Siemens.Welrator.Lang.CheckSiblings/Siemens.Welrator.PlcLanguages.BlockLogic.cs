// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.BlockLogic): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public partial class IecplUtilities
    {
        /// <summary>The block logic of an object when it is a T, else null.</summary>
        public static T TryGetBlockBL<T>(global::Siemens.Automation.ObjectFrame.ICoreObject objectToInitialize) { return global::Siemens.Automation.ObjectFrame.IecplCoreObjectExtensions.GetIECPLObject(objectToInitialize) is T logic ? logic : default(T); }
        /// <summary>The scope ("Project", "Library", ...) of the working context an object lives in.</summary>
        public static string GetCoreScope(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { return coreObject.GetWorkingContext().Scope; }
        /// <summary>The target info of the controller target an object belongs to, or null when it has none or no family.</summary>
        public static global::Siemens.Welrator.Lang.Model.Blocks.ITargetInfoContainer GetTargetInfo(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget) { return StandInTargetInfo.Of(controllerTarget); }
        /// <summary>The IEC PL object (block logic) of a block, or null when it has none.</summary>
        public static global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject GetIECPLObject(global::Siemens.Automation.ObjectFrame.ICoreObject codeBlock) { return (global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject)global::Siemens.Automation.ObjectFrame.IecplCoreObjectExtensions.GetIECPLObject(codeBlock); }
        /// <summary>The business logic block of an object (its code block, data block...).</summary>
        public static object GetBusinessLogicBlock(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { return coreObject.GetBusinessLogicBlock(); }
    }

    public partial interface IIECPLObject
    {
        dynamic ObjectState { get; set; }
        dynamic ControllerTarget { get; set; }
        dynamic Blocktype { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; set; }
        dynamic PlcLibraryInfo { get; set; }
        string Name { get; set; }
        dynamic GetExpandoDataRaw(string expandoName, object t);
        dynamic PLC { get; set; }
        dynamic Kind { get; set; }
        dynamic GetAbsoluteName();
        int Number { get; set; }
        dynamic Subtype { get; set; }
        global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.ISplSwType SwType { get; set; }
        dynamic BlockInterface { get; set; }
        dynamic TimeStamps { get; set; }
        dynamic CompileState { get; set; }
    }

    public partial interface IMDDPlusServiceCompile
    {
        bool IsMarsPlc { get; set; }
        long LanguageLevel { get; set; }
    }

    public partial interface IMDDService
    {
        dynamic CompileAttributes { get; set; }
        dynamic EditAttributes { get; set; }
        global::Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult BooleanDirectAccess(string key, out bool value);
        global::Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult IntegerDirectAccess(string key, out int value);
        global::Siemens.Welrator.PlcLanguages.LibraryService.IMDDLibraryAttributes LibraryAttributes { get; set; }
        dynamic OBTypes { get; set; }
    }

    public partial interface IOBType
    {
        dynamic Numbers { get; set; }
        dynamic OBInterfaceTypes { get; set; }
    }

    public partial interface IPLCInfo
    {
        dynamic VersionInfo { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject ControllerTarget { get; set; }
        T TryGetService<T>();
        void AddService(object cache);
        void RemoveService<T>();
        dynamic ProgramBlocksFolder { get; set; }
        dynamic Environment { get; set; }
        bool IsClassicPLC { get; set; }
        dynamic Services { get; set; }
        bool IsOffline { get; set; }
        dynamic FeatureSetProvider { get; set; }
        bool IsPlusPLC { get; set; }
        dynamic PlcLibrary { get; set; }
        dynamic Lookup { get; set; }
        dynamic Factory { get; set; }
        dynamic PlcScope { get; set; }
        dynamic MDD { get; set; }
        dynamic CompatibilityVersion { get; set; }
        dynamic ResolveType(string text);
    }

}
