// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.EnvironmentKind): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.EnvironmentKind
{
    using Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library;

    public partial class SPLCoreObjectEnvironment
    {
        /// <summary>The environment of an object: a library project's objects are in the library, the others in the project; in
        /// the project library when its environment is a library master copy or a library type's version; a linked library
        /// instruction when it was copied into the program from a library; a code block by its type.</summary>
        public static SPLCoreObjectEnvironmentType GetCoreObjectEnvironmentType(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject)
        {
            var type = BlockLogic.IecplUtilities.GetCoreScope(coreObject) == "Library" ? SPLCoreObjectEnvironmentType.Lib : SPLCoreObjectEnvironmentType.Project;
            global::Siemens.Automation.ObjectFrame.ICoreObject environment = coreObject.GetEnvironment();
            if (environment != null && (environment.IsTypeOf(global::Siemens.Automation.DomainModel.LibraryMasterCopyData.FullName) ||
                                        environment.IsTypeOf(global::Siemens.Welrator.Lang.Model.Libraries.CodeBlockDataByCopyVersionObject.FullName) ||
                                        environment.IsTypeOf(global::Siemens.Welrator.Lang.Model.Libraries.UserTypeDataByCopyVersionObject.FullName)))
                type |= SPLCoreObjectEnvironmentType.ProjectLib;
            if (coreObject.IsLibElement()) type |= SPLCoreObjectEnvironmentType.LinkedLibraryInstruction;
            if (coreObject.IsTypeOf(global::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.FullName)) type |= SPLCoreObjectEnvironmentType.CodeBlock;
            return type;
        }
    }

}
