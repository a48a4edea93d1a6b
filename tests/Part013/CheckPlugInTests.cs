/*
 * Tests that the consistency check commands run each check plug-in on blocks imported from
 * generated SCL files and report the expected messages, and that the repair variants correct what
 * they can. Each test builds its projects through NewProject and writes its sources through
 * SclFile into one temporary directory per run. Most assertions go through Messages, which runs a
 * command on a selection and flattens the messages one named check component logged. The
 * transaction tests attach the transaction check registration to a project's context and end a
 * transaction directly on chosen objects.
 */
using System;
using System.IO;
using System.Linq;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.Consistency.MessageOverview;
using Start;
using Xunit;

namespace Tests.Part013
{
    /// <summary>013: the check plug-ins the host creates whatever their constructor's access (SCL, textual interface editor,
    /// fingerprints) and the cross-reference check, on blocks imported from SCL files.</summary>
    public class CheckPlugInTests
    {
        /// <summary>
        /// Created once per run under the temp path with a fresh GUID, so runs do not collide;
        /// every test in the class writes into it.
        /// </summary>
        private static readonly string s_Dir = Path.Combine(Path.GetTempPath(), "p013-plugins-" + Guid.NewGuid().ToString("N"));

        private static string SclFile(string name, string declarations, string code)
        {
            // Creating an existing directory does nothing, so every call can make sure it is
            // there.
            Directory.CreateDirectory(s_Dir);
            // Files are keyed by block name, so a second call with the same name overwrites the
            // first file.
            string file = Path.Combine(s_Dir, name + ".scl");
            File.WriteAllText(file, "FUNCTION_BLOCK \"" + name + "\"\n" + declarations + "\nBEGIN\n" + code + "\nEND_FUNCTION_BLOCK\n");
            return file;
        }

        private static Part013Project NewProject(bool repair = false)
        {
            // Each project gets its own GUID subfolder, so projects created in the same test do
            // not share files.
            var project = new Part013Project(Path.Combine(s_Dir, Guid.NewGuid().ToString("N"), "Plant", "Plant.ap15"));
            // Ok lets the repair commands go ahead; Cancel is used for the check-only runs.
            project.Output.Answer = repair ? ConfirmationResult.Ok : ConfirmationResult.Cancel;
            return project;
        }

        /// <summary>The messages the named check component logged on the block.</summary>
        private static string[] Messages(Part013Project project, string command, string selected, string component)
        {
            // The command's return value is cast to CheckAndRepairResult; its root message holds
            // one child per checked object, and the first one is taken here.
            var root = ((CheckAndRepairResult)project.Execute(command, selected).CommandResult.ReturnValue).RootMessage;
            // Single throws if no component, or more than one, carries the given name, which fails
            // the test instead of returning an empty list. Each message is prefixed with its code
            // and a space when it has one, giving "SCL001 ..." or plain "No inconsistencies
            // found".
            return root.ChildMessages.First().ChildMessages.Single(c => c.Message == component).ChildMessages
                       .Select(m => (m.MessageCode == null ? string.Empty : m.MessageCode + " ") + m.Message).ToArray();
        }

        [Fact]
        public void SclCheckReportsTheCompilerErrorsOfEachNetworkAndTheRepairFailsWhileTheyStay()
        {
            string good = SclFile("Counter", "VAR_INPUT\n  step : INT;\nEND_VAR\nVAR\n  count : DINT;\nEND_VAR", "  count := count + step;");
            string wrong = SclFile("Valve", "VAR\n  open : BOOL;\nEND_VAR", "  open := missing;\n  open := ;");
            string unknown = SclFile("Mixer", "VAR\n  open : BOOL;\nEND_VAR", "  open := missing;");

            // Counter declares every name it uses, so the SCL component reports nothing.
            Assert.Equal(new[] { "No inconsistencies found" }, Messages(NewProject(), "IECPL.Consistency.IECPLCheckConsistency", good, "SCL"));
            Assert.Equal(new[] { "SCL002 Network 1: the SCL code cannot be read: line 7: expression expected, found ';'" }, Messages(NewProject(), "IECPL.Consistency.IECPLCheckConsistency", wrong, "SCL"));
            Assert.Equal(new[] { "SCL001 Network 1, line 6: the SCL compiler reports STR_UNKNOWN_IDENT at 'missing'." }, Messages(NewProject(), "IECPL.Consistency.IECPLCheckConsistency", unknown, "SCL").Take(1));
            // The repair compiles the block again, but the undeclared name is still there, so it
            // reports SCL003 instead of a repaired message.
            Assert.Equal(new[] { "SCL003 The SCL code of the block still has errors when it is compiled again; edit it to remove them." }, Messages(NewProject(true), "IECPL.Consistency.IECPLCheckConsistencyAndRepair", unknown, "SCL"));

            // The imported block keeps its source; without it the model checks find the SCL block without source.
            Part013Project project = NewProject();
            // The block is imported into this project so it can be checked by name rather than by
            // file.
            project.AddSclBlock(good);
            Assert.DoesNotContain(Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "Counter", "Model Checks"), m => m.StartsWith("MX023", StringComparison.Ordinal));
            // The link field is read by reflection from a type loaded by its assembly-qualified
            // name; removing the link from Counter to Counter.scl leaves the block without a
            // source.
            project.Get("Counter").RemoveLink(Type.GetType("Siemens.Welrator.Lang.Model.Blocks.CodeBlockData, Siemens.Welrator.Lang.CheckSiblings").GetField("Sources").GetValue(null), project.Get("Counter.scl"));
            Assert.Contains("MX023 The SCL block PLC_1\\Counter has no source or more than one.", Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "Counter", "Model Checks"));
        }

        [Fact]
        public void IdentManagerCheckFindsTheInterfaceAccessesThatReachNoMember()
        {
            // Every access resolves: #hist and #i are declared in VAR, and level is an input.
            string good = SclFile("Level", "VAR_INPUT\n  level : INT;\nEND_VAR\nVAR\n  hist : Array[0..3] of INT;\n  i : INT;\nEND_VAR", "  #hist[#i] := level;");
            // #j is not declared and #levl misspells level, so two accesses reach no member.
            string wrong = SclFile("Levels", "VAR_INPUT\n  level : INT;\nEND_VAR\nVAR\n  hist : Array[0..3] of INT;\nEND_VAR", "  #hist[#j] := #levl;");

            Assert.Equal(new[] { "No inconsistencies found" }, Messages(NewProject(), "IECPL.Consistency.IECPLCheckConsistency", good, "IdentManager"));
            Assert.Equal(new[] { "LS869 Interface access 4 (#j) reaches no member, neither by its ID path [ ] nor by its name.", "LS869 Interface access 5 (#levl) reaches no member, neither by its ID path [ ] nor by its name." },
                Messages(NewProject(), "IECPL.Consistency.IECPLCheckConsistency", wrong, "IdentManager"));
        }

        [Fact]
        public void TextualInterfaceCheckFindsARepeatedMemberAndAnOpenSectionTheRepairRemovesThem()
        {
            // The interface declares level twice and opens VAR before VAR_INPUT has an END_VAR.
            string file = SclFile("Tank", "VAR_INPUT\n  level : INT;\n  level : INT;\nVAR\n  full : BOOL;\nEND_VAR", "  full := level > 90;");

            Assert.Equal(new[] { "Member level is declared again in line 3", "Section VAR_INPUT is not closed before line 4" }, Messages(NewProject(), "IECPL.Consistency.IECPLCheckConsistency", file, "TE"));

            Part013Project project = NewProject(true);
            Assert.Equal(new[] { "Repaired: Member level is declared again in line 3", "Repaired: Section VAR_INPUT is not closed before line 4" }, Messages(project, "IECPL.Consistency.IECPLCheckConsistencyAndRepair", file, "TE"));
            // The block's logic is read back to see the interface text the repair wrote.
            var logic = (StandInBlockLogic)StandInProxy.TargetOf(project.Get("Tank").GetBusinessLogicBlock());
            // After the repair the second level line is gone and END_VAR closes VAR_INPUT before
            // VAR.
            Assert.Equal("VAR_INPUT\n  level : INT;\nEND_VAR\nVAR\n  full : BOOL;\nEND_VAR", logic.TextualInterface);
        }

        [Fact]
        public void FingerprintCheckFindsACodeFingerprintThatNoLongerMatchesAndTheRepairComputesItAgain()
        {
            string file = SclFile("Pump", "VAR\n  on : BOOL;\nEND_VAR", "  on := TRUE;");
            Part013Project project = NewProject(true);
            project.AddSclBlock(file);
            // Single asserts the block was imported as exactly one network.
            var network = (StandInNewCompileUnit)((StandInBlockLogic)StandInProxy.TargetOf(project.Get("Pump").GetBusinessLogicBlock())).CompileUnits.Single();
            // Editing the network XML after import changes the code without updating the stored
            // code fingerprint.
            network.Xml = network.Xml.Replace("TRUE", "FALSE");

            // The three commands run on the same project in order: check finds the mismatch,
            // repair recomputes it, and the last check finds nothing.
            Assert.Equal(new[] { "FP001 The fingerprints Code do not match the content of the block. " }, Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "Pump", "Fingerprints"));
            Assert.Equal(new[] { "FP001 The fingerprints Code were computed again from the content of the block." }, Messages(project, "IECPL.Consistency.IECPLCheckConsistencyAndRepair", "Pump", "Fingerprints"));
            Assert.Equal(new[] { "No inconsistencies found" }, Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "Pump", "Fingerprints"));
        }

        [Fact]
        public void TransactionChecksRunAtTheTransactionsEndOnTheChangedBlocksTheyConsider()
        {
            Part013Project project = NewProject();
            // The check is registered before the registration below is attached, so the two can be
            // looked up together.
            project.Context.RegisterDlc("Tests.MultiObjectCheck", () => new NameClashCheck(), Siemens.Automation.Basics.DlcMode.Singleton, typeof(IMultiObjectCheckOnTransaction));
            // AddSclBlock returns the block's name, which is then passed to Get.
            string mixer = project.AddSclBlock(SclFile("Mixer", "VAR\n  open : BOOL;\nEND_VAR", "  open := missing;"));
            // The registration is a non-public nested type, so it is created by reflection with
            // nonPublic set to true.
            var registration = (Siemens.Automation.Basics.IDlc)Activator.CreateInstance(typeof(Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.TransactionConsistencyCheck).GetNestedType("Dlc", System.Reflection.BindingFlags.NonPublic), true);
            registration.Attach(project.Context);

            // One transaction ends over three objects; every returned check can add entries for
            // the objects it accepts.
            var result = Siemens.Automation.ObjectFrame.ConsistencyService.StandInTransactionConsistencyService.EndTransaction(
                ((Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ICheckRegistration)registration).GetChecks(), new[] { project.Get(mixer), project.Get("FB1"), project.Get("DB1") });

            // Entries without a core object are skipped, so only per-block SCL errors are
            // compared.
            var sclErrors = result.Entries.Where(e => e.CheckId.EndsWith(".TA.SCL.SCL.HL", StringComparison.Ordinal) && e.CoreObject != null).ToList();
            // Only Mixer has an undeclared name, so FB1 and DB1 add no SCL errors.
            Assert.Equal(new[] { "Mixer" }, sclErrors.Select(e => e.CoreObject.GetName()).Distinct());
            // StartsWith ignores the text after " - ", so only the compiler message itself is
            // compared.
            Assert.StartsWith("Network 1, line 6: the SCL compiler reports STR_UNKNOWN_IDENT at 'missing'. - ", sclErrors[0].Message);
            // Single requires that the name clash check logged exactly one error for the whole
            // transaction, not one per block.
            var clash = result.Entries.Single(e => e.CheckId.EndsWith(".CP.Name clash.HL", StringComparison.Ordinal) && e.EntryType == Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ResultEntryType.Error);
            // DB1 is missing from the list, so only Mixer and FB1 were handed to the check's Do.
            Assert.Equal("Mixer, FB1 - MultiObject", clash.Message);

            // A transaction of one block: the multi-object check declines it and does not run.
            result = Siemens.Automation.ObjectFrame.ConsistencyService.StandInTransactionConsistencyService.EndTransaction(
                ((Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ICheckRegistration)registration).GetChecks(), new[] { project.Get("FB1") });
            // CanDo rejects a list of one object, so no name clash error appears.
            Assert.DoesNotContain(result.Entries, e => e.CheckId.EndsWith(".CP.Name clash.HL", StringComparison.Ordinal) && e.EntryType == Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ResultEntryType.Error);
        }

        /// <summary>A multi-object transaction check that reports the code blocks changed together (two or more).</summary>
        private sealed class NameClashCheck : BaseConsistencyProviderDlc, IMultiObjectCheckOnTransaction
        {
            /// <summary>
            /// These identifiers make up the ".CP.Name clash." part of the check IDs the test
            /// filters on.
            /// </summary>
            public NameClashCheck() { ComponentIdentifier = "Name clash"; ComponentShortId = "CP"; }
            public int ProductId { get { return 34; } }
            /// <summary>
            /// Limits the check to the type given by this ID.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Siemens.Automation.ObjectFrame.Meta.TypeId> SupportedTypes { get { yield return GeneratedCodeHelper.CreateTypeId(3008); } } // code blocks
            /// <summary>
            /// Accepts only transactions with two or more objects; this is the rule the
            /// single-block transaction above depends on.
            /// </summary>
            public dynamic CanDo(System.Collections.Generic.IList<SplObjectInfo> splObjectInstances, ICheckConsistencyService consistencyService) { return splObjectInstances.Count > 1; }
            /// <summary>
            /// Does no low-level work and reports success.
            /// </summary>
            public bool DoLowLevel(System.Collections.Generic.IEnumerable<ISplObjectInfo> splObjects, ICheckConsistencyService consistencyService) { return true; }
            /// <summary>
            /// Logs one error naming every object passed in, joined by ", ", and returns false
            /// because it found something.
            /// </summary>
            public bool Do(System.Collections.Generic.IEnumerable<ISplObjectInfo> splObjects, ICheckConsistencyService consistencyService)
            {
                consistencyService.Logger.Add(MessageKind.Error, new CheckConsistencyMessageCode(34, "CP", null, 258, MessageContext.Check), string.Join(", ", splObjects.Select(o => o.CoreObj.GetName())), null);
                return false;
            }
        }

        [Fact]
        public void CrossReferenceCheckFindsAPlaceKeptTwiceAndTheRepairKeepsItOnce()
        {
            Part013Project project = NewProject(true);
            // The ident manager of FB1's logic is reached through the block's business logic so
            // that idents can be added directly.
            var identManager = (Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager)((StandInBlockLogic)StandInProxy.TargetOf(project.Get("FB1").GetBusinessLogicBlock())).IdentManager;
            // Both access kinds are left at their default value.
            var ident = new Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInNamedValueTypeIdent(1, "Siemens.Simatic.Timer.TimerMode", default(Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.XRefAccessKind), default(Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.XRefAccessKind));
            // The added ident makes the same cross reference show up twice, which XR001 reports.
            identManager.Idents.Add(ident);

            Assert.Equal(new[] { "XR001 The cross reference at network 0, element 0 of Siemens.Simatic.Timer.TimerMode is kept more than once." }, Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "FB1", "XRef Check"));
            // After the repair removes the duplicate, the same run also reports the component as
            // free of inconsistencies.
            Assert.Equal(new[] { "XR001 The repeated cross reference at network 0, element 0 of Siemens.Simatic.Timer.TimerMode was removed.", "No inconsistencies found" }, Messages(project, "IECPL.Consistency.IECPLCheckConsistencyAndRepair", "FB1", "XRef Check"));
            // FB1 in a fresh project has no added ident, so the check finds no cross references
            // and reports XR002.
            Assert.Equal(new[] { "XR002 The object keeps no cross references to check." }, Messages(NewProject(), "IECPL.Consistency.IECPLCheckConsistency", "FB1", "XRef Check"));
        }

        [Fact]
        public void EachSelectedBlockIsCheckedByItsOwnPlugInsAndTheResultIsTheWholeSelections()
        {
            // Silo reads the misspelled #levl, which gives it an ident manager finding; Fan is
            // free of errors.
            string silo = SclFile("Silo", "VAR_INPUT\n  level : INT;\nEND_VAR", "  #level := #levl;");
            string gate = SclFile("Gate", "VAR\n  open : BOOL;\nEND_VAR", "  open := missing;");
            string fan = SclFile("Fan", "VAR\n  on : BOOL;\nEND_VAR", "  on := TRUE;");

            // After a block with an ident manager finding, the next block's checks still run.
            var root = ((CheckAndRepairResult)NewProject().Execute("IECPL.Consistency.IECPLCheckConsistency", silo, gate).CommandResult.ReturnValue).RootMessage;
            // Index 1 is the second selected block, Gate; its SCL messages are present, so a
            // finding on Silo did not stop the checks on Gate.
            Assert.Equal("SCL001", root.ChildMessages.ElementAt(1).ChildMessages.Single(c => c.Message == "SCL").ChildMessages.First().MessageCode.ToString());
            // Fan alone is fine, but Silo's finding makes the result for the whole selection
            // false.
            Assert.False(((CheckAndRepairResult)NewProject().Execute("IECPL.Consistency.IECPLCheckConsistency", silo, fan).CommandResult.ReturnValue).Result);
        }

        [Fact]
        public void IdentManagerChecksRunAtTheTransactionsEndWhenTheCatalogueTagsOneOfItsMessagesForIt()
        {
            // Looks up the LS869 entry in the catalogue, the same code the interface-access
            // messages above carry.
            var entry = ConsistencyMessages.GetProvider(34, "LS").GetMessages(MessageContext.Creation).Single(m => m.Code.LocalId == 869);
            var tags = entry.GetType().GetProperty("Tags");
            // Keeps the original tags so the finally block can put them back.
            object shipped = tags.GetValue(entry, null);
            // The catalogue entry is changed for everyone who reads it, so it has to be restored
            // even if an assertion fails.
            tags.SetValue(entry, ConsistencyMessageTags.IsTransactionCheck, null); // the catalogue tags LS869 as a transaction check
            try
            {
                Part013Project project = NewProject();
                var identManager = (Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager)((StandInBlockLogic)StandInProxy.TargetOf(project.Get("Main").GetBusinessLogicBlock())).IdentManager;
                var member = new Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInIdent(1, "Count");
                // Ident 2 points to ident 1, but ident 1 is given no reference back, which is the
                // finding the transaction check should report.
                identManager.Idents.AddRange(new[] { member, new Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInIdent(2, "Count", member) }); // no back reference
                var registration = (Siemens.Automation.Basics.IDlc)Activator.CreateInstance(typeof(Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.TransactionConsistencyCheck).GetNestedType("Dlc", System.Reflection.BindingFlags.NonPublic), true);
                registration.Attach(project.Context);

                // FB1 is included with Main, but the error must come from Main alone.
                var result = Siemens.Automation.ObjectFrame.ConsistencyService.StandInTransactionConsistencyService.EndTransaction(
                    ((Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ICheckRegistration)registration).GetChecks(), new[] { project.Get("FB1"), project.Get("Main") });

                // Single requires exactly one LS ident manager error among all entries of the
                // transaction.
                var found = Assert.Single(result.Entries, e => e.CheckId.Contains(".TA.LS.IdentManager.") && e.EntryType == Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ResultEntryType.Error);
                // The core object's name is put in front so the assertion also checks that the
                // entry belongs to Main.
                Assert.StartsWith("Main: Ident 2 refers to ident 1, which lacks the back reference to it.", found.CoreObject.GetName() + ": " + found.Message);
            }
            finally
            {
                // Restores the tags saved before the test changed them.
                tags.SetValue(entry, shipped, null);
            }
        }
    }
}
