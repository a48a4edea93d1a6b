// Missing sibling helpers (Siemens.Welrator.PlcLanguages.BlockLogic.InternalUtilities) as the consistency checks call them: the category of an object by
// the environment it lives in. Declared here because the category is the consistency framework's own enum (the copy in 015's stand-ins cannot name it).
using System;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public partial class InternalUtilities
    {
        /// <summary>The category of an object by its environment: in a project a block (code or data block) or another offline
        /// object, in a type's version object a user type element, in a system library type or instruction (the library's, or its copy in a
        /// project's library) a system type's element, in a library a library type element, in a master copy a master copy's.</summary>
        public static Category GetTypeCategory(ICoreObject coreObj, bool throwIfUnknown)
        {
            ICoreObject environment = coreObj.GetEnvironment();
            if (environment != null && environment.IsTypeOf(typeof(ProjectData))) return coreObj.IsTypeOf(typeof(Siemens.Welrator.PlcLanguages.Utilities.Toolbox.BlockInterfaceBaseData)) ? Category.Block : Category.Offline;
            if (environment != null && (environment.IsTypeOf(typeof(CodeBlockDataByCopyVersionObject)) || environment.IsTypeOf(typeof(UserTypeDataByCopyVersionObject)))) return Category.Usertype;
            if (environment != null && (environment.IsTypeOf(IECPLLibraryTypeData.FullName) || environment.IsTypeOf(IECPLInstructionData.FullName))) return Category.SplTypeClassification;
            if (environment != null && environment.IsTypeOf(typeof(Siemens.Welrator.Lang.Consistency.Commands.LibraryData))) return Category.LibraryType;
            if (environment != null && environment.IsTypeOf(LibraryMasterCopyData.FullName)) return Category.MasterCopies;
            throw new InvalidOperationException("The object " + coreObj.GetName() + " lives in no project or library.");
        }

        /// <summary>The block's language service of that type (its working context, for instance); none when the block offers none.</summary>
        public static T GetLanguageService<T>(ICodeBlock codeBlock) { return (T)codeBlock.GetLanguageService(typeof(T)); }
        /// <summary>The address of a block: its block type and number (empty for objects that are no blocks).</summary>
        public static dynamic GetAddress(ICoreObject coreObject)
        {
            var block = coreObject.GetBusinessLogicBlock() as ICodeBlock;
            return block == null ? string.Empty : ((IBlock)block).Blocktype + " " + block.Number;
        }
    }
}
