/*
 * Checks and repairs library types, instructions and data types of a project library through the
 * consistency commands. Scl writes SCL sources into a shared temporary folder, and NewProject
 * creates a project there that answers Ok to repair confirmations and adds each named library
 * type. Messages walks a command's message tree depth first and keeps only coded messages as "code
 * text", so tests select findings by the code prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Welrator.PlcLanguages.Consistency;
using Start;
using Xunit;

namespace Tests.Part013
{
    /// <summary>013: the checks of library types of the project library and of their instances.</summary>
    public class LibraryTypeTests
    {
        /// <summary>
        /// Static, so every test in the class writes into the same GUID folder, while each project
        /// gets its own subfolder.
        /// </summary>
        private static readonly string s_Dir = Path.Combine(Path.GetTempPath(), "p013-library-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Writes a minimal block of the given kind with one INT input; for example, Scl("Pump")
        /// writes s_Dir/FUNCTION_BLOCK/Pump.scl, starting with FUNCTION_BLOCK "Pump". A second call
        /// with the same name and kind overwrites the file.
        /// </summary>
        private static string Scl(string name, string kind = "FUNCTION_BLOCK")
        {
            Directory.CreateDirectory(Path.Combine(s_Dir, kind));
            string file = Path.Combine(s_Dir, kind, name + ".scl");
            // The closing keyword is built from kind, giving END_FUNCTION_BLOCK or END_FUNCTION.
            File.WriteAllText(file, kind + " \"" + name + "\"\nVAR_INPUT\n  speed : INT;\nEND_VAR\nBEGIN\n  speed := speed + 1;\nEND_" + kind + "\n");
            return file;
        }

        private static Part013Project NewProject(params string[] types)
        {
            var project = new Part013Project(Path.Combine(s_Dir, Guid.NewGuid().ToString("N"), "Plant", "Plant.ap15"));
            project.Output.Answer = ConfirmationResult.Ok;
            // Passing one name twice adds two versions of the same type, V 1.0.0 and V 1.0.1 in
            // the first test.
            foreach (string type in types) project.AddLibraryType(Scl(type));
            return project;
        }

        /// <summary>The coded messages of a run, depth first.</summary>
        private static List<string> Messages(Part013Project project, string command, params string[] selected)
        {
            var messages = new List<string>();
            // Declared null first so that the lambda can call itself; a message with no code is
            // skipped, but its children are still walked.
            Action<ICheckConsistencyInfo> collect = null;
            collect = m => { if (m.MessageCode != null) messages.Add(m.MessageCode + " " + m.Message); foreach (var c in m.ChildMessages) collect(c); };
            collect(((CheckAndRepairResult)project.Execute(command, selected).CommandResult.ReturnValue).RootMessage);
            return messages;
        }

        [Fact]
        public void RepairInALibraryTypesVersionWarnsAndTellsWhatTheInstancesOfItsLatestVersionNeed()
        {
            // Two versions of the type Pu\a mp, whose block names hold a character the repair removes; the first has an instance on PLC_1.
            Part013Project project = NewProject("Pu\u0007mp", "Pu\u0007mp");

            // The repair gives one CC018 per changed version, then one CC021 for the latest
            // version, V 1.0.1.
            Assert.Equal(new[]
            {
                "CC018 The repair changed version V 1.0.0 of the library type Pu\u0007mp.",
                "CC018 The repair changed version V 1.0.1 of the library type Pu\u0007mp.",
                "CC021 Version V 1.0.1 of the library type Pu\u0007mp is its latest version: its instances do not have what the repair changed; update them to it.",
            }, Messages(project, "IECPL.Consistency.IECPLCheckConsistencyAndRepair", "Project library").Where(m => m.StartsWith("CC", StringComparison.Ordinal)));

            // The instance lies on a PLC whose software package is not installed.
            project = NewProject("Va\u0007lve");
            // With a package container of version 3.0 added to PLC_1, the last repair message
            // becomes CC023.
            project.Get("PLC_1").GetService<Siemens.Welrator.HwConfiguration.IPI.Core.Model.IPackageContainerSupport>().Add(new Siemens.Welrator.HwConfiguration.IPI.Core.Model.StandInPackageContainer("Siemens.Welrator.Lang.S7Plus", "3.0"));
            Assert.Equal("CC023 The software packages of the controllers that hold instances of the library type Va\u0007lve are not installed; its instances cannot be updated.",
                Messages(project, "IECPL.Consistency.IECPLCheckConsistencyAndRepair", "Project library").Last());
            // A plain check changes nothing, so no CC message appears.
            Assert.DoesNotContain(Messages(NewProject("Va\u0007lve"), "IECPL.Consistency.IECPLCheckConsistency", "Project library"), m => m.StartsWith("CC", StringComparison.Ordinal));
        }

        [Fact]
        public void InstructionLinkedIntoTheLibraryIsComparedWithItsOriginalInTheProjectLibrary()
        {
            Part013Project project = NewProject();
            // The first call pairs two identical functions; the second pairs the function with
            // ScaleCopy, a function block.
            project.AddLibraryInstruction(Scl("Scale", "FUNCTION"), Scl("Scale", "FUNCTION"));
            project.AddLibraryInstruction(Scl("Scale", "FUNCTION"), Scl("ScaleCopy"));

            // Only the pair whose block types differ yields MX044, naming ScaleCopy.
            string difference = Assert.Single(Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "Project library"), m => m.StartsWith("MX044", StringComparison.Ordinal));
            Assert.Contains("(ScaleCopy, Siemens.Welrator.Lang.Model.Blocks.CodeBlockData)", difference);
            // Carriage returns are dropped so that the expected text matches under either line
            // ending.
            Assert.Contains("Property Name: BlockType\n    Property Value Project     : FB\n    Property Value Project Lib : FC", difference.Replace("\r", ""));
        }

        [Fact]
        public void SystemLibraryTypesCopyInTheProjectLibraryIsComparedWithTheSystemLibrary()
        {
            Part013Project project = NewProject();
            project.AddSystemLibraryType("IEC_TIMER", "SFB3=1");
            // A system type copy with no block of its own gives no MX045.
            Assert.DoesNotContain(Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "Project library"), m => m.StartsWith("MX045", StringComparison.Ordinal));

            // The copy's block is one imported from an SCL file.
            project = NewProject();
            // The copy's block is imported from SCL, so it differs from the system library in
            // block language: SCL in the project against KOP in the library.
            project.AddSystemLibraryType("IEC_TIMER", "SFB3=1", Scl("IEC_TIMER"));
            string difference = Assert.Single(Messages(project, "IECPL.Consistency.IECPLCheckConsistency", "Project library"), m => m.StartsWith("MX045", StringComparison.Ordinal));
            Assert.Contains("Property Name: BlockLanguage\n    Property Value Project     : SCL\n    Property Value Project Lib : KOP", difference.Replace("\r", ""));
        }

        [Fact]
        public void RepairCopiesTheSystemTypesADataTypesInterfaceUsesAndItsPlcLacks()
        {
            // The interface of the data type uses IEC_TIMER and IEC_COUNTER; PLC_1 holds IEC_COUNTER only.
            Part013Project project = NewProject();
            project.AddDataType("Timers", "IEC_TIMER", "IEC_COUNTER", "SFB3=1", "SFB0=1");
            project.AddSystemLibraryType("IEC_COUNTER", "SFB3=1", "SFB0=1");
            // Runs the given command on Timers and keeps only the MX046 messages.
            Func<string, string[]> missing = command => Messages(project, command, "Timers").Where(m => m.StartsWith("MX046", StringComparison.Ordinal)).ToArray();

            // The check reports the missing IEC_TIMER as an error; IEC_COUNTER is present and
            // gives no message.
            Assert.Equal(new[] { "MX046 Error message MX046 (IEC_TIMER)" }, missing("IECPL.Consistency.IECPLCheckConsistency"));
            // The repair reports the same type at debug class.
            Assert.Equal(new[] { "MX046 Debug message MX046 (IEC_TIMER)" }, missing("IECPL.Consistency.IECPLCheckConsistencyAndRepair"));
            // After that repair, a new check finds nothing missing, so the three calls must run in
            // this order.
            Assert.Empty(missing("IECPL.Consistency.IECPLCheckConsistency"));
        }
    }
}
