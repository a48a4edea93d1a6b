// Stand-in for the sibling folder services (Siemens.Welrator.PlcLanguages.Utilities.XmlUtilities, Siemens.Welrator.Lang.LibraryBlock): the folder of a PLC that objects of a model type are put in, the system folders library parts go to.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.PlcLanguages.Utilities.XmlUtilities
{
    /// <summary>The folder for objects of a model type below a PLC: objects of the block model (blocks, instructions) go to the PLC's program blocks, other objects to a folder named after their type; made on first use.</summary>
    public sealed class StandInFolderService : IFolderService
    {
        public ICoreObject GetAppropriateFolder(ICoreObject controllerTarget, IObjectTypeInfo type, bool create)
        {
            string name = type.FullName.StartsWith("Siemens.Welrator.Lang.Model.Blocks.", System.StringComparison.Ordinal) ? "Program blocks" : type.FullName.Substring(type.FullName.LastIndexOf('.') + 1);
            return new StandInIecplSystemfolderService().GetSystemfolder(controllerTarget, name);
        }

        public dynamic GetAppropriateFolder(ICoreObject scope, dynamic type) { return GetAppropriateFolder(scope.GetTarget() ?? scope, (IObjectTypeInfo)type, true); }
    }
}

namespace Siemens.Welrator.Lang.LibraryBlock
{
    /// <summary>The system folders of a PLC as the library's blocks ask for them (the folder a library part states it goes to): those of the block logic's system folder service.</summary>
    public sealed class StandInLibrarySystemfolderService : IIECPLSystemfolderService
    {
        public ICoreObject GetSystemfolder(ICoreObject controllerTarget, string systemFolderName) { return new StandInIecplSystemfolderService().GetSystemfolder(controllerTarget, systemFolderName); }
    }
}
