/*
 * Runs the consistency commands end to end on projects built by Part013Project. Each test creates
 * a project file under a new temporary folder and runs a command by id on named objects. It then
 * inspects the ICheckConsistencyInfo tree in the CheckAndRepairResult, the output cells, or the
 * log file written beside the project. Test plug-ins derived from BaseConsistencyProviderDlc are
 * registered as singleton DLCs in the project context before a command runs, so the command runs
 * them together with the built-in checks. Repair tests set Output.Answer to ConfirmationResult.Ok;
 * the declined-disclaimer test leaves it unset. Further tests cover the compile, upload and
 * upgrade hooks, the system library command, the program's start arguments and the settings
 * dialog.
 */
using System;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Automation.ObjectFrame.CheckRepair;
using Siemens.Welrator.PlcLanguages.Consistency;
using Start;
using Xunit;

namespace Tests.Part013
{
    /// <summary>013: the consistency commands on the selected objects of a project, through the consistency target.</summary>
    public class ConsistencyCommandTests
    {
        /// <summary>
        /// Builds the path only. The project file lies two levels below a new GUID folder, in
        /// Plant, so each test works apart and the log written beside the project folder lands in
        /// that GUID folder.
        /// </summary>
        private static string NewProjectFile()
        {
            return Path.Combine(Path.GetTempPath(), "p013-" + Guid.NewGuid().ToString("N"), "Plant", "Plant.ap15");
        }

        [Fact]
        public void CheckOfPlcChecksItsProgramAndTagsAndWritesTheLogBesideTheProject()
        {
            string projectFile = NewProjectFile();
            var project = new Part013Project(projectFile);

            // Checks PLC_1 alone; the command id selects the check-only mode.
            CommandResult result = project.Execute("IECPL.Consistency.IECPLCheckConsistency", "PLC_1").CommandResult;

            Assert.Equal(CommandReturnCodes.Successful, result.ReturnCode);
            ICheckConsistencyInfo root = ((CheckAndRepairResult)result.ReturnValue).RootMessage;
            Assert.Equal("Check Consistency (PLC_1)", root.Message);
            // Each child message ends with its object's name, so taking the last word gives the
            // traversal order: the PLC, its blocks Main, FB1 and DB1, then Tags and Level.
            Assert.Equal(new[] { "PLC_1", "Main", "FB1", "DB1", "Tags", "Level" }, root.ChildMessages.Select(m => m.Message.Split(' ').Last()));
            // GetDirectoryName twice goes from .../guid/Plant/Plant.ap15 to .../guid, where
            // exactly one log named after the project must exist.
            string log = Assert.Single(Directory.GetFiles(Path.GetDirectoryName(Path.GetDirectoryName(projectFile)), "Plant_SPL_check_*.txt"));
            Assert.Contains("Project Path: " + projectFile, File.ReadAllText(log));
        }

        [Fact]
        public void EachCheckPlugInRunsOnTheObjectsItAppliesTo()
        {
            var project = new Part013Project(NewProjectFile());
            // A BEL character (U+0007) in the name of Tags gives the invalid-character check a
            // finding; the lookups below use the new name as the key.
            project.Get("Tags").SetName("Ta\u0007gs");

            ICheckConsistencyInfo root = ((CheckAndRepairResult)project.Execute("IECPL.Consistency.IECPLCheckConsistency", "PLC_1").CommandResult.ReturnValue).RootMessage;

            // Only objects with child messages are kept, keyed by the last word of their message;
            // two objects ending in the same word would make ToDictionary throw.
            var checks = root.ChildMessages.Where(o => o.ChildMessages.Count > 0).ToDictionary(o => o.Message.Split(' ').Last(), o => o.ChildMessages);
            // Maps each object to the names of the check components that ran on it, for asserting
            // which plug-ins did not apply.
            var components = checks.ToDictionary(o => o.Key, o => o.Value.Select(c => c.Message).ToList());
            // The PLC's model checks read its package containers: a new PLC has none assigned; an S7-1500 needs the S7Plus one.
            ICheckConsistencyInfo missing = checks["PLC_1"].Single(c => c.Message == "Model Checks").ChildMessages.Single();
            Assert.Equal("MX025", missing.MessageCode.ToString());
            Assert.Equal("S7 software package container missing (PLC_1, Siemens.Welrator.Lang.S7Plus)", missing.Message);
            Assert.Equal("No inconsistencies found", checks["Main"].Single(c => c.Message == "Model Checks").ChildMessages.Single().Message);
            Assert.Equal("No inconsistencies found", checks["DB1"].Single(c => c.Message == "Model Checks").ChildMessages.Single().Message);
            // The invalid-character check does not run on the PLC itself, while on Main it runs
            // and succeeds.
            Assert.DoesNotContain("Find invalid characters", components["PLC_1"]);
            Assert.Equal("No inconsistencies found", checks["Main"].Single(c => c.Message == "BlockInterface").ChildMessages.Single().Message);
            Assert.Equal(MessageKind.Success, checks["Main"].Single(c => c.Message == "Find invalid characters").Class);
            Assert.Equal("The Name of Ta\u0007gs holds the invalid character U+0007 at position 2: TaU+0007gs", checks["Ta\u0007gs"].Single(c => c.Message == "Find invalid characters").ChildMessages.Single().Message);
            Assert.Equal("No inconsistencies found", checks["Ta\u0007gs"].Single(c => c.Message == "Model Checks").ChildMessages.Single().Message);
            // This component's name carries ids in parentheses, and the whole name must match.
            Assert.Equal("No inconsistencies found", checks["Main"].Single(c => c.Message == "GlobalAccess Check (C0022:CP:0034)").ChildMessages.Single().Message);
            Assert.Equal(MessageKind.Success, checks["Main"].Single(c => c.Message.StartsWith("STL Check Version in XML", StringComparison.Ordinal)).Class);
            // The STL and IdentManager checks run on the block Main but not on Tags.
            Assert.DoesNotContain(components["Ta\u0007gs"], c => c.StartsWith("STL", StringComparison.Ordinal));
            Assert.Equal("No inconsistencies found", checks["Main"].Single(c => c.Message == "IdentManager").ChildMessages.Single().Message);
            Assert.DoesNotContain("IdentManager", components["Ta\u0007gs"]);

            // The repair assigns the PLC the container of its scope.
            var repaired = new Part013Project(NewProjectFile());
            // Answering Ok lets the repair go past its confirmation; a separate project keeps the
            // check results above untouched.
            repaired.Output.Answer = ConfirmationResult.Ok;
            repaired.Execute("IECPL.Consistency.IECPLCheckConsistencyAndRepair", "PLC_1");
            // After the repair the PLC holds exactly one package container, named as in the MX025
            // message.
            Assert.Equal("Siemens.Welrator.Lang.S7Plus", (string)Assert.Single(repaired.Get("PLC_1").GetService<Siemens.Welrator.HwConfiguration.IPI.Core.Model.IPackageContainerSupport>()).Name);
        }

        [Fact]
        public void IdentManagerCheckFindsAMissingBackReferenceAndTheRepairAddsIt()
        {
            // An access ident (2) refers to the declared member's ident (1), which lacks the back reference to it.
            Func<Part013Project, Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInIdent> newProject = project =>
            {
                // Reaches Main's ident manager by unwrapping the business logic block proxy to its
                // target and casting to types whose Idents list can be edited directly.
                var identManager = (Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager)((Siemens.Automation.ObjectFrame.Private.StandInBlockLogic)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(project.Get("Main").GetBusinessLogicBlock())).IdentManager;
                var member = new Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInIdent(1, "Count");
                // Ident 2 is built referring to member, but member's BackReferences stays empty,
                // which is the state the check must report.
                identManager.Idents.AddRange(new[] { member, new Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInIdent(2, "Count", member) });
                return member;
            };
            // Check and repair use separate projects, each with its own idents, so the repair
            // cannot change the state the check asserts on.
            var checkedProject = new Part013Project(NewProjectFile());
            var unrepaired = newProject(checkedProject);

            ICheckConsistencyInfo root = ((CheckAndRepairResult)checkedProject.Execute("IECPL.Consistency.IECPLCheckConsistency", "Main").CommandResult.ReturnValue).RootMessage;
            // The first child is Main, the only selected object.
            ICheckConsistencyInfo finding = root.ChildMessages.First().ChildMessages.Single(c => c.Message == "IdentManager").ChildMessages.Single();
            Assert.Equal("LS092", finding.MessageCode.ToString());
            Assert.Empty(unrepaired.BackReferences);

            var repairedProject = new Part013Project(NewProjectFile());
            var repaired = newProject(repairedProject);
            repairedProject.Output.Answer = ConfirmationResult.Ok;
            repairedProject.Execute("IECPL.Consistency.IECPLCheckConsistencyAndRepair", "Main");
            // The repair adds one back reference to member, whose RefId is 2, the id of the
            // referring ident.
            Assert.Equal(2, Assert.Single(repaired.BackReferences).RefId);
        }

        [Fact]
        public void RepairThatThrowsIsReportedAsRollbackAndFails()
        {
            var project = new Part013Project(NewProjectFile());
            project.Output.Answer = ConfirmationResult.Ok;
            // ThrowingRepair passes plain checks and throws only when asked to repair.
            project.Context.RegisterDlc("Tests.ThrowingRepair", () => new ThrowingRepair(), DlcMode.Singleton, typeof(ICheckObject));

            CommandResult result = project.Execute("IECPL.Consistency.IECPLCheckConsistencyAndRepair", "Main").CommandResult;

            // The exception fails the command, sets the result's flag for an exception during
            // repair, and logs the rollback feedback.
            Assert.Equal(CommandReturnCodes.Failed, result.ReturnCode);
            Assert.True(((CheckAndRepairResult)result.ReturnValue).ExceptionOccuredDuringRepair);
            Assert.Contains(project.Output.Cells, c => (string)c.Text == "Welrator-Lang-Consistency-Feedbacks/RepairRollback");
        }

        [Fact]
        public void RepairDeclinedInTheDisclaimerChangesNothing()
        {
            var project = new Part013Project(NewProjectFile());
            // Output.Answer is left unset, so the repair disclaimer is declined and ThrowingRepair
            // is never asked to repair.
            project.Context.RegisterDlc("Tests.ThrowingRepair", () => new ThrowingRepair(), DlcMode.Singleton, typeof(ICheckObject));

            CommandResult result = project.Execute("IECPL.Consistency.IECPLCheckConsistencyAndRepair", "Main").CommandResult;

            Assert.Equal(CommandReturnCodes.Succeeded, result.ReturnValue);
            // The disclaimer is the only output cell: no check messages or rollback are logged.
            Assert.Equal(new[] { "Welrator-Lang-Consistency-Feedbacks/RepairDisclaimer" }, project.Output.Cells.Select(c => (string)c.Text));
        }

        [Fact]
        public void EditorCheckSendsEachFindingWithItsObjectToTheEditorOutput()
        {
            var project = new Part013Project(NewProjectFile());
            project.Context.RegisterDlc("Tests.WarningCheck", () => new WarningCheck(), DlcMode.Singleton, typeof(ICheckObject));
            var editor = new Part013EditorOutput();

            // An object passed as the CheckRepairInfo argument receives the findings instead of
            // the message list.
            CommandResult result = project.Execute("IECPL.Consistency.PECheckConsistency", new NameObjectCollection { ["CheckRepairInfo"] = editor }, "Main").CommandResult;

            Assert.Equal(CommandReturnCodes.Successful, result.ReturnCode);
            // Each editor line holds the class, the finding's text, then the object's type name
            // and name.
            Assert.Contains("Warning: interface changed - Siemens.Welrator.Lang.Model.Blocks.CodeBlockData Main", editor.Lines);

            // Run again without the editor's output, the findings go to the message list.
            int lines = editor.Lines.Count;
            project.Execute("IECPL.Consistency.PECheckConsistency", "Main");
            Assert.Equal(lines, editor.Lines.Count);
            Assert.Contains(project.Output.Lines(), l => l.Contains("interface changed - Siemens.Welrator.Lang.Model.Blocks.CodeBlockData Main"));
        }

        [Fact]
        public void CompileHookFailsOnAnErrorAndLogsItBelowTheCallersMessage()
        {
            var project = new Part013Project(NewProjectFile());
            project.Context.RegisterDlc("Tests.CompileCheck", () => new CompileCheck(), DlcMode.Singleton, typeof(ICheckOnCompile));
            // The caller's message is logged first and passed as ParentMessageCell so the check's
            // messages nest below it; FeedbackContext names the proxy to log into.
            IMessageCell compiling = project.Output.Proxy.LogDirect(MessageClass.System, 0, 0, new MultiLanguageString("Compiling Main"), null, false, null);
            var arguments = new NameObjectCollection { ["FeedbackContext"] = project.Output.Proxy, ["ParentMessageCell"] = compiling };

            CommandResult result = project.Execute("IECPL.Consistency.DoCheckOnCompile", arguments, "Main").CommandResult;

            // The hook returns a bool rather than a return code, and it is false because a check
            // logged an error.
            Assert.False((bool)result.ReturnValue);
            // The caller's cell is the only top-level cell; below it lie "Check on compile", then
            // the component, then its finding.
            StandInMessageCell check = Assert.Single(project.Output.Cells).Children.Single(c => (string)c.Text == "Check on compile");
            Assert.Contains(check.Children.Single(c => (string)c.Text == "Compile check").Children, c => (string)c.Text == "network 2 does not compile");
        }

        [Fact]
        public void UploadOfABlockIsCheckedAndRepairedBelowTheUploadMessageOtherObjectsAreNot()
        {
            var project = new Part013Project(NewProjectFile());
            // UploadRepair is the only registration for ICheckAndRepairOnUpload.
            project.Context.RegisterDlc("Tests.UploadRepair", () => new UploadRepair(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.Utilities.Collections.ICheckAndRepairOnUpload));
            var service = project.Context.Get<Siemens.Welrator.Lang.Consistency.Commands.IConsistencyService>();
            project.Output.Proxy.LogDirect(MessageClass.System, 0, 0, new MultiLanguageString("Upload"), null, false, null);

            // Tags is not checked on upload: the call returns true and nothing is logged below the
            // upload message.
            Assert.True(service.CheckAndRepairOnUpload(project.Get("Tags"), project.Output.Proxy));
            Assert.Empty(project.Output.Cells[0].Children);
            // FB1 is checked; UploadRepair's low-level step logs an error and returns false, and
            // the service returns false too.
            Assert.False(service.CheckAndRepairOnUpload(project.Get("FB1"), project.Output.Proxy));

            StandInMessageCell check = Assert.Single(project.Output.Cells[0].Children);
            Assert.Equal("Check on upload", check.Text);
            // The finding lies two levels below the check node: component, then message.
            Assert.Equal("instance data renewed", check.Children.Single().Children.Single().Text);
        }

        /// <summary>An upload repair that renews the instance data and reports the object inconsistent.</summary>
        private sealed class UploadRepair : BaseConsistencyProviderDlc, Siemens.Welrator.PlcLanguages.Utilities.Collections.ICheckAndRepairOnUpload
        {
            /// <summary>
            /// ComponentIdentifier becomes the text of the component's node in the output, as the
            /// compile and upgrade tests match it.
            /// </summary>
            public UploadRepair() { ComponentIdentifier = "Upload repair"; ComponentShortId = "UR"; }
            public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
            /// <summary>
            /// The low-level step is where this repair reports; its false return marks the object
            /// inconsistent.
            /// </summary>
            public bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
            {
                service.Logger.Add(MessageKind.Error, null, "instance data renewed", null);
                return false;
            }
            public bool Do(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
        }

        [Fact]
        public void SystemLibraryIsOpenedAndItsInstructionsCheckedWithTheLibrarysPlugIns()
        {
            var project = new Part013Project(NewProjectFile());

            // The library command is run with no selected object.
            CommandResult result = project.Execute("IECPL.Consistency.IECPLCheckConsistencyLibCombining").CommandResult;

            ICheckConsistencyInfo root = ((CheckAndRepairResult)result.ReturnValue).RootMessage;
            Assert.Equal("Check Consistency (Library)", root.Message);
            // The instructions IEC_TIMER and IEC_COUNTER are checked in that order, followed by
            // Level.
            Assert.Equal(new[] { "IEC_TIMER", "IEC_COUNTER", "Level" }, root.ChildMessages.Select(m => m.Message.Split(' ').Last()));
            ICheckConsistencyInfo modelChecks = root.ChildMessages[0].ChildMessages.Single(m => m.Message == "Model Checks");
            Assert.Equal("No inconsistencies found", modelChecks.ChildMessages.Single().Message);
        }

        [Fact]
        public void UpgradeHookChecksThePlcWithItsBlocksAndFailsOnAnInconsistentOne()
        {
            var project = new Part013Project(NewProjectFile());
            // Runs the upgrade hook on one named object and returns the command's bool result.
            Func<string, bool> upgrade = name => (bool)project.Execute("IECPL.Consistency.DoCheckOnUpgrade", new NameObjectCollection { ["FeedbackContext"] = project.Output.Proxy }, name).CommandResult.ReturnValue;

            // Before UpgradeCheck is registered, FB1 passes the built-in upgrade checks.
            Assert.True(upgrade("FB1"));
            project.Context.RegisterDlc("Tests.UpgradeCheck", () => new UpgradeCheck(), DlcMode.Singleton, typeof(ICheckOnUpgrade));

            // Checking the PLC also checks its blocks, and FB1's error fails the whole call.
            Assert.False(upgrade("PLC_1"));
            StandInMessageCell check = project.Output.Cells.Last();
            // The last cell's first three children are the blocks in order, so FB1's finding is at
            // index 1.
            Assert.Equal(new[] { "Main", "FB1", "DB1" }, check.Children.Take(3).Select(c => ((string)c.Text).Split(' ').Last()));
            Assert.Equal("FB1 keeps an old block version", check.Children[1].Children.Single(c => (string)c.Text == "Upgrade check").Children.Single().Text);
        }

        /// <summary>An upgrade check that finds FB1 not upgraded.</summary>
        private sealed class UpgradeCheck : BaseConsistencyProviderDlc, ICheckOnUpgrade
        {
            public UpgradeCheck() { ComponentIdentifier = "Upgrade check"; ComponentShortId = "UC"; }
            public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
            public bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
            public bool Do(ISplObjectInfo splObject, ICheckConsistencyService service)
            {
                // Every object other than FB1 passes.
                if (splObject.CoreObj.GetName() != "FB1") return true;
                service.Logger.Add(MessageKind.Error, null, "FB1 keeps an old block version", null);
                return false;
            }
        }

        [Fact]
        public void StartReportsAnUnknownLibraryGuidAndAnEditorCheckWithoutSelection()
        {
            // Program.Main writes to the console, so Console.Out is redirected to a StringWriter
            // and restored in finally, even when an assert fails.
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                // A library GUID that matches no library makes Main return 1.
                Assert.Equal(1, Program.Main(new[] { "plclib-guid", "11111111-2222-3333-4444-555555555555" }));
                // The editor check is given a project but no selected object; the command reports
                // InvalidParameters and Main returns 1.
                Assert.Equal(1, Program.Main(new[] { "p013-pe-check", NewProjectFile() }));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("unknown library 11111111-2222-3333-4444-555555555555", output.ToString());
            Assert.Contains("return value InvalidParameters", output.ToString());
        }

        [Fact]
        public void SettingsDialogKeepsOnlyExcludedChecksThatAreStillFound()
        {
            var project = new Part013Project(NewProjectFile());
            const string key = "Welrator/Lang/Consistency/IECPLCheckConsistencyExlcudes";
            // The excludes are full type names separated by semicolons; Uninstalled.Check names a
            // check that is not registered.
            project.Settings.SetValue(key, "Siemens.Welrator.Lang.Consistency.BlockInterface.BICheckAndRepair;Uninstalled.Check");

            // The settings command shows a dialog, so it runs inside Part013Checks.ShowAndClose.
            CommandResult result = Part013Checks.ShowAndClose(() => project.Execute("IECPL.Consistency.IECPLCheckConsistencySettings").CommandResult);

            Assert.Equal(CommandReturnCodes.Successful, result.ReturnCode);
            // Closing the dialog writes back only the excludes it still found, dropping
            // Uninstalled.Check.
            Assert.Equal("Siemens.Welrator.Lang.Consistency.BlockInterface.BICheckAndRepair", project.Settings.GetValue<string>(key));
        }

        /// <summary>A compile check that finds an error in every object.</summary>
        private sealed class CompileCheck : BaseConsistencyProviderDlc, ICheckOnCompile
        {
            public CompileCheck() { ComponentIdentifier = "Compile check"; ComponentShortId = "CO"; }
            public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
            public bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
            {
                // Logs an error on every object and returns false, so the compile hook fails.
                service.Logger.Add(MessageKind.Error, null, "network 2 does not compile", null);
                return false;
            }
            public bool Do(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
        }

        /// <summary>A check plug-in that finds a warning on every object.</summary>
        private sealed class WarningCheck : BaseConsistencyProviderDlc, ICheckObject
        {
            public WarningCheck() { ComponentIdentifier = "Warning check"; ComponentShortId = "WC"; }
            public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
            public bool DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
            {
                // A warning with a true return leaves the command Successful while still producing
                // a finding.
                service.Logger.Add(MessageKind.Warning, null, "interface changed", null);
                return true;
            }
            public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service) { return true; }
        }

        /// <summary>A check plug-in whose low-level repair fails.</summary>
        private sealed class ThrowingRepair : BaseConsistencyProviderDlc, ICheckObject
        {
            public ThrowingRepair() { ComponentIdentifier = "Throwing repair"; ComponentShortId = "TR"; }
            public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service) { return true; }
            public bool DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
            {
                // Throws only in the repair pass; a plain check returns true.
                if (repair) throw new InvalidOperationException("repair failed");
                return true;
            }
            public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service) { return true; }
        }
    }
}
