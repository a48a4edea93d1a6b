// Stand-in (part 014): the host's folder service: the system folder below a PLC that holds objects of a model type.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration
{
    public sealed class StandInFolderService : IFolderService
    {
        /// <summary>Folder subtype by the type name of the objects it holds.</summary>
        private static readonly Dictionary<string, string> FolderSubtypes = new Dictionary<string, string>
        {
            { "Siemens.Automation.DomainModel.EAMTZTagTableData", "ControllerTagsFolder" },
            { "Siemens.Automation.DomainModel.OnlineEAMTZTagTableData", "ControllerTagsFolder" },
            { "Siemens.Welrator.Lang.Model.Blocks.CodeBlockData", "ProgramBlocksFolder" },
            { "Siemens.Welrator.Lang.Model.Blocks.DataBlockData", "ProgramBlocksFolder" },
        };

        /// <summary>The folder of the container for objects of the type (none where the container has no such folder).</summary>
        public dynamic FindAppropriateFolder(params object[] args)
        {
            var container = (ICoreObject)args[0];
            string subtype;
            if (container == null || !FolderSubtypes.TryGetValue((string)args[1] ?? "", out subtype))
                return null;
            return ((IEnumerable<ICoreObject>)container.GetChildren()).FirstOrDefault(child => (string)child.GetCoreAttributes().Subtype == subtype);
        }

        public dynamic CanCreateFolderByTypeName(params object[] args) { return false; }

        public dynamic CreateFolderByTypeName(params object[] args) { return null; }
    }
}
