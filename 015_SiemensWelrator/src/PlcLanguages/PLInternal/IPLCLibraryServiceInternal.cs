// Own types of the part (Siemens.Welrator.PlcLanguages.PLInternal): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.PLInternal
{
    public partial interface IPLCLibraryServiceInternal
    {
        /// <summary>
        /// A settable flag, unlike every other member here, each of which is a method taking its
        /// inputs per call.
        /// </summary>
        bool DisableInvalidVersionIdLookup { get; set; }
        /// <summary>
        /// Takes both the typeGuid and the versionGuid of an element plus a part name, and answers
        /// with an LVSDefines.VersionCheckResult rather than a bool.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.LVSDefines.VersionCheckResult CheckElementVersion(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, global::System.Guid typeGuid, global::System.Guid versionGuid, string partname);
        global::Siemens.Automation.Basics.CommandResult UpdatePlcToLatestVersion(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        /// <summary>
        /// Returns an ICoreObject, not a bool, so the caller gets an object back rather than a yes
        /// or no.
        /// </summary>
        global::Siemens.Automation.ObjectFrame.ICoreObject LibraryTypeAlreadyExists(global::Siemens.Automation.ObjectFrame.ICoreObject scope, global::Siemens.Automation.ObjectFrame.ICoreObject projectLibraryType);
        /// <summary>
        /// pip is a uint like LookupOrganizationBlock.Pip, and LookupOrganizationBlock also has
        /// ParentFolder and LanguageAfterCopy, which match this method's parentFolder and language
        /// parameters by name.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock CopyOrganisationblock(global::Siemens.Automation.ObjectFrame.ICoreObject parentFolder, global::Siemens.Automation.ObjectFrame.ICoreObject libraryOB, global::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage language, uint pip, global::Siemens.Automation.Basics.NameObjectCollection initialValues);
        /// <summary>
        /// Both list methods return a Dictionary keyed by int, and Dictionary rejects duplicate
        /// keys, so each int maps to exactly one ICoreObject.
        /// </summary>
        global::System.Collections.Generic.Dictionary<int, global::Siemens.Automation.ObjectFrame.ICoreObject> GetSFCList(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        global::System.Collections.Generic.Dictionary<int, global::Siemens.Automation.ObjectFrame.ICoreObject> GetSFBList(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        /// <summary>
        /// Returns a List&lt;string&gt;, while typeOfCompiler is a single string parameter of
        /// GetTemplateParameterTypes, GetTemplateCardinality and GetTemplateOperations.
        /// </summary>
        global::System.Collections.Generic.List<string> GetTypeOfCompilerForCodeBlock(string codeBlockName, global::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData genIf, string versionGuid, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        bool GetEnEno(global::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData genIf, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.ISplSwType> GetTemplateParameterTypes(global::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData genIf, string templateParameterName1, string templateParameterName2, string templateParameterTyp2, string filterCodeBlock, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, string typeOfCompiler, global::Siemens.Automation.ObjectFrame.ICoreObject libraryElement);
        /// <summary>
        /// paramName and paramType are separate lists of types List&lt;string&gt; and
        /// List&lt;ISplSwType&gt;; the latter is the type GetTemplateParameterTypes returns.
        /// operationName accepts, as IList&lt;string&gt;, a List&lt;string&gt; such as
        /// GetTemplateOperations returns.
        /// </summary>
        int GetTemplateCardinality(global::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData genIf, string templateCardinalityName, global::System.Collections.Generic.List<string> paramName, global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.ISplSwType> paramType, global::System.Collections.Generic.IList<string> operationName, global::System.Collections.Generic.IList<string> operationType, string typeOfCompiler, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        bool IsPartAvailableForPLC(global::Siemens.Automation.ObjectFrame.ICoreObject instructionProxy, global::Siemens.Automation.ObjectFrame.ICoreObject part, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        bool GetIsEnoDeactivateableFromPLCArray(global::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData genIf, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        global::System.Collections.Generic.List<string> GetTemplateOperations(global::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData genIf, string templateOperationName, string codeBlockName, string typeOfCompiler, string versionGuid, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        global::System.Collections.Generic.List<string> GetPrivateCompiler(global::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData genIf, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        bool MatchesImportInformation(global::Siemens.Automation.ObjectFrame.ICoreObject libraryBlock, global::Siemens.Welrator.Lang.Model.Blocks.DatablockType datablockType, int number, string targetContext, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        /// <summary>
        /// Same signature as FindPlcTypeByVersionGuid on IPLCLibraryService, so one public method
        /// can implement both.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IPLCLibraryElement FindPlcTypeByVersionGuid(global::System.Guid versionGuid, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
        /// <summary>
        /// The default false applies only to calls made through this interface; IPLCLibraryService
        /// declares the same method without a default, so callers there must pass undertakeVersion.
        /// </summary>
        global::Siemens.Automation.ObjectFrame.ICoreObject CopyPlcLibraryObjectToProject(global::Siemens.Welrator.PlcLanguages.BlockLogic.IPLCLibraryElement libraryElement, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, bool undertakeVersion = false);
        /// <summary>
        /// Returns a bool and takes the new number as an int, matching the int Number property of
        /// ICodeBlock.
        /// </summary>
        bool PerformRenumberingInPnv(global::Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock blockInPnv, int newNum);
    }

}
