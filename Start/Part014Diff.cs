using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;

namespace Start
{
    /// <summary>014: code-level compare of two data blocks / two user data types (their declared members).</summary>
    public static class Part014Diff
    {
        private const string InterfaceComparer = "BlockInterface.InterfaceComparer";

        /// <summary>
        /// A data block or user data type as its editor saves it as text: a first line "&lt;block class&gt; &lt;number&gt; &lt;language&gt;
        /// &lt;modified&gt;" (the modification of its declarations as well), then declaration lines "[RETAIN] name : type [:= initial value];".
        /// </summary>
        public static StandInCodeBlock DeclarationBlock(string text, ICoreObject plc, IFeedbackContext feedback)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            StandInCodeBlock block = StandInCodeBlock.FromText(lines[0], plc);
            block.TimeStamps.InterfaceModified = block.TimeStamps.CodeModified;
            block.TimeStamps.Modified = block.TimeStamps.CodeModified;
            block.FeedbackContext = feedback;
            var declarations = new StandInBlockDeclarations();
            declarations.Members.AddRange(lines.Skip(1).Select(StandInInterfaceMember.Parse).Where(member => member != null));
            block.BlockInterface = declarations;
            return block;
        }

        /// <summary>A project working context that offers the block interface comparer.</summary>
        private static WorkingContext Project(out ICoreObject plc, out IFeedbackContext feedback)
        {
            var workingContext = new WorkingContext(true, WorkingContextEnvironment.Offline, "Project");
            workingContext.RegisterDlc(InterfaceComparer, () => new StandInInterfaceCompare(), DlcMode.Singleton,
                typeof(Siemens.Welrator.Lang.PLInternal.BlockInterface.IInterfaceCompare));
            plc = Part014.Project("en-US");
            feedback = new StandInFeedbackService().DefaultContext;
            return workingContext;
        }

        /// <summary>Compares two data blocks through 014's data block comparer: headers, then visible header and members as edit scripts.</summary>
        public static List<string> DataDiff(string sourceText, string targetText, params string[] options)
        {
            ICoreObject plc;
            IFeedbackContext feedback;
            WorkingContext workingContext = Project(out plc, out feedback);
            IBlockComparer comparer = new S7DataBlockComparer();
            ((IDlc)comparer).Attach(workingContext);
            bool equal = comparer.CompareBlocks(new StandInElementFactory(DeclarationBlock(sourceText, plc, feedback)),
                new StandInElementFactory(DeclarationBlock(targetText, plc, feedback)), Options(options));
            return Lines(equal, comparer.CompareVisibleHeader(feedback).Concat(comparer.CompareInterfaces()));
        }

        /// <summary>Compares two user data types through 014's user data type comparer (retain settings are not compared).</summary>
        public static List<string> UserDataTypeDiff(string sourceText, string targetText, params string[] options)
        {
            ICoreObject plc;
            IFeedbackContext feedback;
            WorkingContext workingContext = Project(out plc, out feedback);
            IUserDataTypeComparer comparer = new S7UserDataTypeComparer();
            ((IDlc)comparer).Attach(workingContext);
            bool equal = comparer.CompareBlocks(new StandInUserDataType(DeclarationBlock(sourceText, plc, feedback)) { FeedbackContext = feedback },
                new StandInUserDataType(DeclarationBlock(targetText, plc, feedback)) { FeedbackContext = feedback }, Options(options));
            return Lines(equal, comparer.CompareVisibleHeader().Concat(comparer.CompareInterfaces()));
        }

        /// <summary>
        /// Compares two tag tables of the project through 014's compare manager (loaded into the project's working context as the
        /// host does): the result per compared property (by the fingerprints of the tables' content, constants and comments).
        /// </summary>
        public static List<string> TagTableCompare(string leftText, string rightText, bool onDeviceUnderOpenness = false)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.EAMTZTagTableData.TypeId, typeof(Siemens.Automation.DomainModel.EAMTZTagTableData));
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.EAMTZTagData.TypeId, typeof(Siemens.Automation.DomainModel.EAMTZTagData));
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.WelratorConstantTagData.TypeId, typeof(Siemens.Automation.DomainModel.WelratorConstantTagData));
            ICoreObject plc = Part014.NewPlc(coreContext, Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerTargetData.TypeId), rightParent = plc;
            if (onDeviceUnderOpenness)
            {
                // the right table is the left one's counterpart on the PLC device; the project was opened through the automation interface
                rightParent = Part014.NewPlc(coreContext, Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerOnlineTargetData.TypeId);
                ((StandInCoreObject)StandInProxy.TargetOf(rightParent)).ReadFromDevice = true;
                onlineService.Pair(plc, rightParent);
                workingContext.OpennessModeActive = true;
            }
            ICoreObject left = StandInTagTable.FromText(leftText, plc).CoreObject, right = StandInTagTable.FromText(rightText, rightParent).CoreObject;
            if (onDeviceUnderOpenness)
                onlineService.Pair(left, right);

            var manager = workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
            IIECPLCompareResult result = manager.Compare(left, right);
            var lines = new List<string> { "scenario: " + result.Scenario, "equal: " + ((IECPLCompareResult)result).IsEqual };
            foreach (var property in result.Results)
                lines.Add(property.Key + ": " + (property.Value ? "equal" : "different"));
            return lines;
        }

        /// <summary>
        /// Compares two software units of the project's PLC through 014's compare manager (as for tag tables): the result per
        /// compared property, by the fingerprints of the units' attributes, code elements and comments.
        /// </summary>
        public static List<string> UnitCompare(string leftText, string rightText)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = Part014.NewPlc(coreContext, Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerTargetData.TypeId);

            var manager = workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
            return Lines(manager.Compare(StandInUnit.FromText(leftText, plc).CoreObject, StandInUnit.FromText(rightText, plc).CoreObject));
        }

        /// <summary>
        /// Compares two documents of the project's PLC through 014's compare manager (as for units): the result per compared property,
        /// by the fingerprints of the documents' names and contents.
        /// </summary>
        public static List<string> DocumentCompare(string leftText, string rightText)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = Part014.NewPlc(coreContext, Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerTargetData.TypeId);

            var manager = workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
            return Lines(manager.Compare(StandInDocument.FromText(leftText, plc).CoreObject, StandInDocument.FromText(rightText, plc).CoreObject));
        }

        /// <summary>
        /// Compares a block of the project's PLC with a library type of the project library (made from the type block's text, its
        /// default version showing that block) through 014's compare manager, as the compare editor does for a PLC with a library.
        /// </summary>
        public static List<string> LibraryTypeCompare(string blockText, string typeBlockText)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = Part014.NewPlc(coreContext, Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerTargetData.TypeId);
            ICoreObject library = Siemens.Welrator.Lang.Model.OOP.StandInLibrary.Create(coreContext, "Project library");
            ICoreObject type = Siemens.Welrator.Lang.Model.Libraries.StandInLibraryType.Add(library, "V1.0.0", parent => StandInCodeBlock.FromText(typeBlockText, parent).CoreObject);

            var manager = workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
            return Lines(manager.Compare(StandInCodeBlock.FromText(blockText, plc).CoreObject, type));
        }

        /// <summary>
        /// Compares the PLC tags folders of two PLCs of the project (or, online, of the project's PLC and the PLC device it is paired
        /// with) through 014's compare manager: the result per compared property, by the folders' retentive memory bytes.
        /// </summary>
        public static List<string> TagsFolderCompare(int leftRetentiveBytes, int rightRetentiveBytes, bool online = false)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = Part014.NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject left = Part014.NewPlc(coreContext, Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerTargetData.TypeId);
            ICoreObject right = Part014.NewPlc(coreContext, online ? Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerOnlineTargetData.TypeId
                : Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerTargetData.TypeId);
            ICoreObject leftFolder = StandInTagsFolder.Add(left, leftRetentiveBytes).CoreObject, rightFolder = StandInTagsFolder.Add(right, rightRetentiveBytes).CoreObject;
            if (online)
            {
                ((StandInCoreObject)StandInProxy.TargetOf(right)).ReadFromDevice = true;
                onlineService.Pair(left, right);
                onlineService.Pair(leftFolder, rightFolder);
            }

            var manager = workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
            IIECPLCompareResult result = manager.Compare(leftFolder, rightFolder);
            List<string> lines = Lines(result);
            lines.Insert(2, "state: " + Part014.FirstName(result.OnlineCompareState));
            return lines;
        }

        /// <summary>The scenario and equality of a compare result, then its result per compared property.</summary>
        private static List<string> Lines(IIECPLCompareResult result)
        {
            var lines = new List<string> { "scenario: " + result.Scenario, "equal: " + ((IECPLCompareResult)result).IsEqual };
            foreach (var property in result.Results)
                lines.Add(property.Key + ": " + (property.Value ? "equal" : "different"));
            return lines;
        }

        private static NameObjectCollection Options(string[] options)
        {
            if (options.Length == 0)
                return null;
            var comparison = new NameObjectCollection();
            foreach (var option in options)
                comparison.Add(option, true);
            return comparison;
        }

        private static List<string> Lines(bool equal, IEnumerable<IEditScript> scripts)
        {
            var lines = new List<string> { "equal: " + equal };
            foreach (dynamic script in scripts)
                lines.Add(script.Reason + " source " + (script.SourceObject ?? "-") + " target " + (script.TargetObject ?? "-")
                    + ": " + (script.Description == null ? "" : script.Description.Text));
            return lines;
        }

        public static void Register()
        {
            Program.Add("p014-tagtablecompare", "<left tag table file> <right tag table file> [openness]",
                "014: compare two tag tables of the project (first line the table name, then tags name : type %address [// comment] "
                + "and constants name : type := value [// comment]): the result per compared property; openness: the right table is "
                + "the left's counterpart on the PLC device, in a project opened through the automation interface (compared tag by tag)", a =>
            {
                foreach (var line in TagTableCompare(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a.Length > 2 && a[2] == "openness"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-unitcompare", "<left unit file> <right unit file>",
                "014: compare two software units of the project (first line the unit name, then author <name>, comment <text> and "
                + "element <block name> <access> lines): the result per compared property", a =>
            {
                foreach (var line in UnitCompare(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1])))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-librarytypecompare", "<block file> <library type block file>",
                "014: compare a block of the project with a library type of the project library whose default version shows the block of the second file (files as for p014-codediff): the result per compared property", a =>
            {
                foreach (var line in LibraryTypeCompare(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1])))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-tagsfoldercompare", "<left retentive memory bytes> <right retentive memory bytes> [online]",
                "014: compare the PLC tags folders of two PLCs of the project, each with the retentive memory bytes given (online: the right one is the folder on the PLC device paired with the project's PLC): the compare state and the result per compared property", a =>
            {
                foreach (var line in TagsFolderCompare(int.Parse(a[0]), int.Parse(a[1]), a.Length > 2 && a[2] == "online"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-documentcompare", "<left document file> <right document file>",
                "014: compare two documents of the project (first line the document name, then its content): the result per compared property", a =>
            {
                foreach (var line in DocumentCompare(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1])))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-datadiff", "<source data block file> <target data block file> [comparison option...]",
                "014: code-level compare of two data blocks (first line <class> <number> <language> <modified>, then declarations "
                + "[RETAIN] name : type [:= value];): members matched by name, changes as edit scripts", a =>
            {
                foreach (var line in DataDiff(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a.Skip(2).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-udtdiff", "<source user data type file> <target user data type file> [comparison option...]",
                "014: code-level compare of two user data types (files as for p014-datadiff): members matched by name, changes as edit scripts", a =>
            {
                foreach (var line in UserDataTypeDiff(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a.Skip(2).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });
        }
    }
}
