// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.EnvironmentKind): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.EnvironmentKind
{
    using Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library;

    public partial class SPLCoreObjectEnvironment
    {
        /// <summary>The environment of an object, from where it lies: in the project when its store holds a project (its project
        /// library included), in a library when it lies below a library root; in the project library when its environment is a
        /// library master copy or a library type's version; a linked library instruction when it was copied from a library; a code
        /// block by its type.</summary>
        public static SPLCoreObjectEnvironmentType GetCoreObjectEnvironmentType(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject)
        {
            var top = coreObject;
            while (top.GetParent() != null) top = top.GetParent();
            var type = coreObject.Context.RootObjects.GetObject("Project", false) != null ? SPLCoreObjectEnvironmentType.Project : SPLCoreObjectEnvironmentType.None;
            if (Equals(top, coreObject.Context.RootObjects.GetObject("Library", false))) type |= SPLCoreObjectEnvironmentType.Lib;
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
