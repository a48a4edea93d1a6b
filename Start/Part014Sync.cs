using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Lang.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;

namespace Start
{
    /// <summary>014: sync of compare results whose object stands on one side only (copied, loaded or deleted on the other).</summary>
    public static class Part014Sync
    {
        /// <summary>
        /// Sync of a compare result whose block stands only in the project (left) or only on the PLC device (right), through
        /// the host's command processor: toward the other side it is downloaded or uploaded, toward its own side it is deleted.
        /// The sync command's result, then the host's commands it ran.
        /// </summary>
        public static List<string> SyncOne(string leftText, string rightText, bool leftToRight)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = Part014.NewPlc(coreContext, S7ControllerTargetData.TypeId);
            ICoreObject device = Part014.NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            onlineService.Pair(plc, device);
            ICoreObject left = leftText == null ? null : (ICoreObject)StandInCodeBlock.FromText(leftText, plc).CoreObject;
            ICoreObject right = null;
            if (rightText != null)
            {
                var online = StandInCodeBlock.FromText(rightText, device, OnlineCodeBlockData.TypeId);
                online.Online = true;
                right = online.CoreObject;
                right.GetCoreAttributes().Subtype = online.Blocktype.ToString();
            }

            return Run(workingContext, plc, device, left, right, leftToRight);
        }

        /// <summary>
        /// Sync of a compare result of two PLCs of the project (offline), through the host's command processor: a block standing
        /// on one side only is copied into the other side's program blocks folder, or deleted from its own side; a block on both
        /// sides overwrites its counterpart. The sync command's result, the host's commands it ran and the PLCs' contents after it.
        /// </summary>
        public static List<string> SyncOffline(string leftText, string rightText, bool leftToRight)
        {
            return SyncBetweenPlcs(leftText, rightText, leftToRight, "ProgramBlocksFolder", "Program blocks", (text, folder) => StandInCodeBlock.FromText(text, folder).CoreObject);
        }

        /// <summary>
        /// Sync of a compare result of two PLCs of the project (offline) whose tag table stands on one side only: it is copied into
        /// the other side's PLC tags folder (beside that PLC's default tag table) or deleted from its own side as tags are.
        /// </summary>
        public static List<string> SyncTagTable(string leftText, string rightText, bool leftToRight)
        {
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.EAMTZTagTableData.TypeId, typeof(Siemens.Automation.DomainModel.EAMTZTagTableData));
            return SyncBetweenPlcs(leftText, rightText, leftToRight, "ControllerTagsFolder", "PLC tags", (text, folder) =>
            {
                ICoreObject defaultTable = StandInTagTable.FromText("Default tag table", folder).CoreObject;
                defaultTable.GetCoreAttributes().IsUndeletable = true;
                return text == null ? null : StandInTagTable.FromText(text, folder).CoreObject;
            }, true);
        }

        /// <summary>
        /// Sync of a compare result of two PLCs of the project that support software units, whose block stands only in a unit of
        /// the first (left) PLC: toward the second it is copied into the unit of the same name there (made when missing), toward
        /// its own side it is deleted. With another unit's text, the second PLC holds that unit with a block of the same name.
        /// With wholeUnit, the unit itself is synced (copied into the second PLC's program units folder, or deleted).
        /// </summary>
        public static List<string> SyncUnit(string unitText, string blockText, bool leftToRight, string otherUnitText = null, bool wholeUnit = false)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            var plcs = new List<ICoreObject>();
            var managers = new List<StandInUnitManager>();
            for (int i = 1; i <= 2; i++)
            {
                ICoreObject plc = Part014.NewPlc(coreContext, S7ControllerTargetData.TypeId);
                plc.SetName("PLC_" + i);
                plcs.Add(plc);
                managers.Add(StandInUnitManager.For(plc));
            }
            ICoreObject unit = managers[0].AddUnit(unitText).CoreObject;
            if (otherUnitText != null)
                StandInCodeBlock.FromText(blockText, ((IEnumerable<ICoreObject>)managers[1].AddUnit(otherUnitText).CoreObject.GetChildren()).First());
            ICoreObject block = StandInCodeBlock.FromText(blockText, ((IEnumerable<ICoreObject>)unit.GetChildren()).First()).CoreObject;
            return Run(workingContext, plcs[0], plcs[1], wholeUnit ? unit : block, null, leftToRight);
        }

        /// <summary>
        /// Sync of a compare result of a PLC of the project (left) with the project library (right) whose library type (of a block)
        /// is synced to the PLC: it is instantiated into the PLC's program blocks through the library (its default version's
        /// block), replacing the PLC's block of that name when one is given.
        /// </summary>
        public static List<string> SyncLibraryType(string typeBlockText, string leftText)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject folder;
            ICoreObject plc = AddPlc(coreContext, "PLC_1", "ProgramBlocksFolder", "Program blocks", out folder);
            ICoreObject left = leftText == null ? null : StandInCodeBlock.FromText(leftText, folder).CoreObject;
            ICoreObject library = Siemens.Welrator.Lang.Model.OOP.StandInLibrary.Create(coreContext, "Project library");
            ICoreObject type = Siemens.Welrator.Lang.Model.Libraries.StandInLibraryType.Add(library, "V1.0.0", parent => StandInCodeBlock.FromText(typeBlockText, parent).CoreObject);
            workingContext.RegisterDlc("Siemens.Automation.CommonServices.Library.LibraryBrowserDlc", () => new Siemens.Welrator.Lang.Model.Libraries.StandInLibraryBrowser(library),
                DlcMode.Singleton, typeof(Siemens.Automation.CommonServices.Library.ILibraryBrowser));
            return Run(workingContext, plc, library, left, type, false, new Siemens.Welrator.Lang.Model.Libraries.StandInLibraryInstantiateCommand());
        }

        /// <summary>
        /// Sync toward the project (right to left) of a compare result of a tag table of the project with its counterpart on the PLC
        /// device, whose tag of the name the device holds as an online tag (no object of the store): the tag table's online tags are
        /// updated into the offline tag table.
        /// </summary>
        public static List<string> SyncOnlineTag(string tableText, string tagName)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = Part014.NewPlc(coreContext, S7ControllerTargetData.TypeId);
            ICoreObject device = Part014.NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            onlineService.Pair(plc, device);
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.EAMTZTagTableData.TypeId, typeof(Siemens.Automation.DomainModel.EAMTZTagTableData));
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.EAMTZTagData.TypeId, typeof(Siemens.Automation.DomainModel.EAMTZTagData));
            // the device's table holds its tags online (no objects of the store)
            ICoreObject offlineTable = StandInTagTable.FromText(tableText, plc).CoreObject, onlineTable = StandInTagTable.FromText(tableText.Split('\n')[0], device).CoreObject;
            onlineService.Pair(offlineTable, onlineTable);
            ICoreObject offlineTag = ((IEnumerable<ICoreObject>)offlineTable.GetChildren()).First(tag => tag.GetName() == tagName);
            return Run(workingContext, offlineTable, onlineTable, offlineTag, Siemens.Automation.DomainServices.StandInOnlineTag.Browse(tagName), false);
        }

        /// <summary>Two PLCs of the project, each with the system folder of the given kind holding the object made from its text.</summary>
        private static List<string> SyncBetweenPlcs(string leftText, string rightText, bool leftToRight, string folderKind, string folderName,
            Func<string, ICoreObject, ICoreObject> make, bool makeWithoutText = false)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            var plcs = new List<ICoreObject>();
            var objects = new List<ICoreObject>();
            foreach (string text in new[] { leftText, rightText })
            {
                ICoreObject folder;
                plcs.Add(AddPlc(coreContext, "PLC_" + (plcs.Count + 1), folderKind, folderName, out folder));
                objects.Add(text == null && !makeWithoutText ? null : make(text, folder));
            }
            return Run(workingContext, plcs[0], plcs[1], objects[0], objects[1], leftToRight);
        }

        /// <summary>A PLC of the project with a system folder of the given kind.</summary>
        private static ICoreObject AddPlc(ICoreContext coreContext, string name, string folderKind, string folderName, out ICoreObject folder)
        {
            ICoreObject plc = Part014.NewPlc(coreContext, S7ControllerTargetData.TypeId);
            plc.SetName(name);
            folder = GeneratedCodeHelper.CreateInstance(coreContext, Siemens.Automation.DomainModel.FolderData.TypeId, plc);
            folder.GetCoreAttributes().Subtype = folderKind;
            folder.SetName(folderName);
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).AddLink(Siemens.Automation.DomainModel.ControllerTargetData.Folders, folder);
            return plc;
        }

        /// <summary>Runs a sync command on one selected pair as the compare editor does: roots and selection as its arguments.</summary>
        private static List<string> Run(WorkingContext workingContext, ICoreObject leftRoot, ICoreObject rightRoot, ICoreObject left, IBrowsable right,
            bool leftToRight, Siemens.Welrator.Lang.Model.Libraries.StandInLibraryInstantiateCommand instantiate = null)
        {
            var processor = new CommandProcessor(workingContext);
            workingContext.AddCommonService<ICommandProcessor>(processor);
            workingContext.RegisterDlc("Siemens.Automation.CommonServices.CommandProcessor", () => processor, DlcMode.Singleton, typeof(ICommandProcessor));
            StandInCoreObject.DlcLocaterOf = o => new Siemens.Welrator.Lang.Toolbox.DlcLocater(o.GetWorkingContext());
            var sync = (IDlc)Activator.CreateInstance(typeof(LeftRightSync), true);
            sync.Attach(workingContext);
            sync.PostAttach();
            processor.AddTarget((ICommandTarget)sync);
            var feedback = new StandInFeedbackService();
            workingContext.RegisterDlc("Siemens.Automation.CommonServices.FeedbackService", feedback.AsDlc, DlcMode.Singleton, typeof(IFeedbackService));
            workingContext.RegisterDlc("Siemens.Automation.ObjectFrame.NameService", () => new Siemens.Automation.ObjectFrame.NameService.StandInNameService(), DlcMode.Singleton,
                typeof(Siemens.Automation.ObjectFrame.NameService.INameService));
            var persistence = new StandInCorePersistence { ProjectContext = leftRoot.Context, Meta = StandInProxy.Create<Siemens.Automation.ObjectFrame.Meta.IPersistenceMetaInfo>(new StandInMetaInfo()) };
            workingContext.RegisterDlc("Siemens.Automation.ObjectFrame.CorePersistence", () => persistence, DlcMode.Singleton);
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.SplTagService", () => new Siemens.Welrator.PlcLanguages.SplTagService.StandInSplTagService(), DlcMode.Singleton,
                typeof(Siemens.Welrator.PlcLanguages.SplTagService.ISplTagService));
            workingContext.AddCommonService<IIECPLSystemfolderService>(new StandInSystemfolderService());
            var load = new StandInHostCommands("Application.DownloadEx", "Application.Upload", "IECPL.BlockLogic.UpdateOnlineTagsToOffline");
            processor.AddTarget(load);
            var delete = new StandInDeleteCommands();
            processor.AddTarget(delete);
            if (instantiate != null)
                processor.AddTarget(instantiate);
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare.DeleteBlocksService", () => new StandInDeleteBlocksService(),
                DlcMode.Singleton, typeof(IDeleteBlocksCommandAccess));

            var arguments = new NameObjectCollection();
            arguments["LeftRoot"] = leftRoot;
            arguments["RightRoot"] = rightRoot;
            arguments["Selection"] = new List<Pair<IBrowsable, IBrowsable>> { new Pair<IBrowsable, IBrowsable>(left, right) };
            string commandId = leftToRight ? LeftRightSync.LeftToRight : LeftRightSync.RightToLeft;
            ICommand command = processor.Execute(processor.CreateCommand(commandId, new List<object> { left ?? right }, arguments));
            var lines = new List<string> { commandId + " " + (left ?? (ICoreObject)right).GetName() + ": " + ((CommandResult)command.CommandResult).ReturnCode };
            lines.AddRange(load.Executed);
            lines.AddRange(delete.Executed);
            if (instantiate != null)
                lines.AddRange(instantiate.Executed);
            foreach (var message in feedback.Messages)
                lines.Add("message: " + message.Text);
            lines.Add("left: " + Contents(leftRoot));
            lines.Add("right: " + Contents(rightRoot));
            return lines;
        }

        /// <summary>The names of the objects below a root (their own children in brackets), "-" for none.</summary>
        private static string Contents(ICoreObject root)
        {
            var names = new List<string>();
            foreach (ICoreObject child in root.GetChildren())
                names.Add(child.GetChildren().Count == 0 ? child.GetName() : child.GetName() + " (" + Contents(child) + ")");
            return names.Count == 0 ? "-" : string.Join(", ", names);
        }

        private static string ReadOrNone(string path)
        {
            return path == "-" ? null : System.IO.File.ReadAllText(path);
        }

        static void Register()
        {
            Program.Add("p014-sync-one", "<left block file|-> <right block file|-> <left|right>",
                "014: sync of a compare result whose block stands only in the project (left) or only on the PLC device (right; - for the missing side), synced to the named side (to the other side: download or upload; to its own side: delete); command result and the host commands run", a =>
            {
                foreach (var line in SyncOne(ReadOrNone(a[0]), ReadOrNone(a[1]), a[2] == "right"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-sync-tagtable", "<left tag table file|-> <right tag table file|-> <left|right>",
                "014: sync of a compare result of two PLCs of the project whose tag table stands on one side only (- for the missing side), synced to the named side (copied into the other PLC's tags beside its default tag table, or deleted from its own); command result, host commands run and the PLCs' contents", a =>
            {
                foreach (var line in SyncTagTable(ReadOrNone(a[0]), ReadOrNone(a[1]), a[2] == "right"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-sync-unit", "<unit file> <block file> <left|right> [<other unit file>]",
                "014: sync of a compare result of two PLCs of the project that support software units (PLC_1 left, PLC_2 right) whose block stands only in a unit of PLC_1, synced to the named side (copied into the unit of the same name on PLC_2, made when missing, or deleted from its own; refused when PLC_2 holds the other unit given, with a block of the same name); command result, host commands run, messages and the PLCs' contents", a =>
            {
                foreach (var line in SyncUnit(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a[2] == "right", a.Length > 3 ? System.IO.File.ReadAllText(a[3]) : null))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-sync-wholeunit", "<unit file> <block file> <left|right> [<other unit file>]",
                "014: as p014-sync-unit, but the unit itself is synced (copied with its blocks into PLC_2's program units folder, or deleted from its own side; refused when a block name of the unit stands in the other unit given on PLC_2)", a =>
            {
                foreach (var line in SyncUnit(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a[2] == "right", a.Length > 3 ? System.IO.File.ReadAllText(a[3]) : null, true))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-sync-librarytype", "<type block file> [<left block file>]",
                "014: sync of a compare result of PLC_1 (left) with the project library (right) whose library type, made from the block given, is synced to PLC_1: instantiated into its program blocks (replacing the left block given); command result, host commands run and the contents of PLC_1 and the library", a =>
            {
                foreach (var line in SyncLibraryType(System.IO.File.ReadAllText(a[0]), a.Length > 1 ? System.IO.File.ReadAllText(a[1]) : null))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-sync-onlinetag", "<tag table file> <tag name>",
                "014: sync toward the project of a compare result of a project tag table (left) with its counterpart on the PLC device (right) whose tag of the name is an online tag of the device: the online tags are updated into the offline tag table; command result, host commands run and both tag tables' contents", a =>
            {
                foreach (var line in SyncOnlineTag(System.IO.File.ReadAllText(a[0]), a[1]))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-sync-offline", "<left block file|-> <right block file|-> <left|right>",
                "014: sync of a compare result of two PLCs of the project (PLC_1 left, PLC_2 right; - for a missing side), synced to the named side (a block on one side is copied into the other or deleted from its own; on both sides it overwrites its counterpart); command result, host commands run and the PLCs' contents", a =>
            {
                foreach (var line in SyncOffline(ReadOrNone(a[0]), ReadOrNone(a[1]), a[2] == "right"))
                    Console.WriteLine(line);
                return 0;
            });
        }
    }
}
