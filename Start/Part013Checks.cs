/*
 * Adds the consistency check commands and builds the project they run on. Part013Checks adds
 * commands that validate the message catalogue, locate check plug-ins, and run check, repair,
 * editor, hook, upload, system library and transaction checks. It also adds commands that open the
 * settings and message overview dialogs. Most commands create a Part013Project, run a command id
 * through its command processor on named objects, then print the CheckAndRepairResult message tree
 * and the lines of Output. Part013Project sets up the working context through CreateCheckContext
 * and registers the services the commands load. It creates a project holding a project library and
 * PLC_1 with blocks and a tag table, then attaches a ConsistencyTarget to the processor. Objects
 * are found by name in a dictionary that fills as objects are created, and SCL file names in a
 * selection are imported as blocks when they are met.
 */
extern alias siblings;
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using System.Reflection;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
using Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.MessageOverview;
using Siemens.Welrator.PlcLanguages.Consistency;
using System.IO;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.FeedbackService;

namespace Start
{
    /// <summary>013: the consistency checks. Their message catalogue and its schema lie under the installation
    /// (program) directory, in Meta/ConsistencyMessages and Schema/ConsistencyMessages.</summary>
    public static class Part013Checks
    {
        /// <summary>The check interfaces the host finds check plug-ins by.</summary>
        internal static readonly Type[] CheckInterfaces =
        {
            typeof(ICheckObject), typeof(ICheckOnCompile), typeof(ICheckOnFlush), typeof(ICheckOnMake), typeof(ICheckOnMigrate),
            typeof(ICheckOnUpgrade), typeof(ICheckOnTransaction), typeof(IMultiObjectCheckOnTransaction),
            typeof(Siemens.Welrator.PlcLanguages.Utilities.Collections.ICheckAndRepairOnUpload),
        };

        /// <summary>
        /// Most commands build a new Part013Project, so each run starts from the same freshly
        /// created objects and empty settings.
        /// </summary>
        static void Register()
        {
            Program.Add("p013-messages", "", "013: validate the consistency message catalogue against its schema and print the message overview", a =>
            {
                // valid starts as true and is combined with &=, so a single invalid file gives
                // exit code 1; when no file is returned, the code stays 0.
                bool valid = true;
                foreach (var state in ConsistencyMessageMetaValidator.ValidateAll())
                {
                    Console.WriteLine(state.Filename + ": " + (state.IsValid ? "valid" : "INVALID"));
                    foreach (string error in state.Errors) Console.WriteLine("  error: " + error);
                    foreach (string warning in state.Warnings) Console.WriteLine("  warning: " + warning);
                    valid &= state.IsValid;
                }
                // The message overview table is printed whatever the validation found.
                Console.Write(ConsistencyMessageWikiTable.CreateTableFor(ConsistencyMessageReaderWithDetails.ReadMessages(), true));
                return valid ? 0 : 1;
            });
            Program.Add("p013-locate", "<mode> [excluded DLC id ...]", "013: find the check plug-ins by interface through the check locator, excluding the given ones for the mode as the settings store them", a =>
            {
                // Enum.Parse matches the mode name case-sensitively and throws an
                // ArgumentException for a name that is not a CheckConsistencyModes member.
                var mode = (CheckConsistencyModes)Enum.Parse(typeof(CheckConsistencyModes), a[0]);
                var settings = new MemorySettingsService();
                WorkingContext context = CreateCheckContext(settings);
                // Excluded ids are joined with ";" under the mode's key, the same form
                // RunConsistencyCommand and p013-settings write. With no ids, the key stays unset.
                if (a.Length > 1) settings.SetValue(ExcludesKey(mode), string.Join(";", a.Skip(1)));
                // The locator gets the same settings object and the context's DlcManager, which
                // knows every plug-in that RegisterChecks registered.
                var locator = new CheckLocator(settings, ((IWorkingContext)context).DlcManager);
                foreach (Type checkInterface in CheckInterfaces)
                {
                    var found = locator.FindChecks(checkInterface);
                    // LoadChecksWithoutExcludes is generic, and here the interface is only known
                    // as a Type. The method is therefore closed over that type by reflection and
                    // invoked with the mode as its one argument.
                    var loaded = (IEnumerable<object>)typeof(CheckLocator).GetMethod("LoadChecksWithoutExcludes").MakeGenericMethod(checkInterface).Invoke(locator, new object[] { mode });
                    // Both counts are printed side by side, and each loaded check is listed by its
                    // full type name.
                    Console.WriteLine(checkInterface.Name + ": " + found.Count + " found, " + loaded.Count() + " loaded");
                    foreach (object check in loaded) Console.WriteLine("  " + check.GetType().FullName);
                }
                return 0;
            });
            // The check sets Cancel as the output's answer, where p013-repair sets Ok; both hand
            // every argument after the project file to RunConsistencyCommand.
            Program.Add("p013-check", "<project file> <object name>|<file.scl>|exclude=<check DLC id>|type=<file.scl>|instruction=<file.scl>[=<file.scl>]|system=<type>[,SFB<n>=<v>...][,<file.scl>]|datatype=<name>:<type>[,<type>...][,SFB<n>=<v>...] ...", "013: check the selected objects of a project (PLC_1 with its program blocks Main, FB1, DB1 and its tag table Tags; the Project library; an SCL file: the block imported from it), with the checks the settings exclude, and print the result, the message tree, the output window and the log file; type=: the block imported from the file made a library type of the project library with an instance on PLC_1 (again: a new version of the type); instruction=: a master copy of a PLC in the project library whose program uses a library instruction, the block imported from the first file its part, from the second (default the first) the part's linked copy; system=: a type of the system library (<root>/Lib/Combining) used on PLC_1 (whose firmware holds the given system blocks), copied into the project library by the PLC library service (with a file: the copy's block is the block imported from it); datatype=: a PLC data type of PLC_1, an instance of a library type, whose library interface has a member of each system library type", a =>
                RunConsistencyCommand("IECPL.Consistency.IECPLCheckConsistency", a[0], a.Skip(1), ConfirmationResult.Cancel));
            Program.Add("p013-repair", "<project file> <object name>|type=<file.scl>|instruction=<file.scl>[=<file.scl>]|system=...|datatype=... ...", "013: check and repair the selected objects of a project (the user agrees to the repair disclaimer); a repair that fails is rolled back", a =>
                RunConsistencyCommand("IECPL.Consistency.IECPLCheckConsistencyAndRepair", a[0], a.Skip(1), ConfirmationResult.Ok));
            // Editor commands go through RunEditorCommand, which hands a Part013EditorOutput to
            // the command instead of printing the output window.
            Program.Add("p013-pe-check", "<project file> <object name> ...", "013: the program editor's check of the selected objects; the findings go to the editor's check output", a =>
                RunEditorCommand("IECPL.Consistency.PECheckConsistency", a[0], a.Skip(1)));
            Program.Add("p013-pe-repair", "<project file> <object name> ...", "013: the program editor's check and repair of the selected objects; the findings go to the editor's check output", a =>
                RunEditorCommand("IECPL.Consistency.PECheckConsistencyAndRepair", a[0], a.Skip(1)));
            Program.Add("p013-hook", "compile|flush|make|migrate|upgrade <project file> <object name>", "013: the consistency check that compiling (flushing, making, migrating, upgrading) an object runs, with its messages below the caller's message", a =>
            {
                var project = new Part013Project(a[1]);
                // Only the first letter is raised, so "compile" becomes "Compile" and the command
                // id becomes "IECPL.Consistency.DoCheckOnCompile". An empty hook argument throws
                // an IndexOutOfRangeException.
                string hook = char.ToUpperInvariant(a[0][0]) + a[0].Substring(1);
                // The caller's message is logged first, and its cell is handed in as
                // "ParentMessageCell", so the check's messages can go below it.
                IMessageCell parent = project.Output.Proxy.LogDirect(Siemens.Automation.ObjectFrame.CheckRepair.MessageClass.System, 0, 0, new MultiLanguageString(hook + " " + a[2]), null, false, null);
                var arguments = new NameObjectCollection { ["ParentMessageCell"] = parent, ["FeedbackContext"] = project.Output.Proxy };
                CommandResult result = project.Execute("IECPL.Consistency.DoCheckOn" + hook, arguments, a[2]).CommandResult;
                // The return value is reported as passed or failed only when it is a bool; any
                // other value is printed as it is.
                Console.WriteLine("IECPL.Consistency.DoCheckOn" + hook + ": " + result.ReturnCode + ", check " + (result.ReturnValue is bool ? ((bool)result.ReturnValue ? "passed" : "failed") : (object)result.ReturnValue));
                Console.WriteLine("output window:");
                foreach (string line in project.Output.Lines()) Console.WriteLine("  " + line);
                // Exit code 0 needs a bool return value that is true; a non-bool value counts as
                // failure.
                return result.ReturnValue is bool && (bool)result.ReturnValue ? 0 : 1;
            });
            Program.Add("p013-upload", "<project file> <object name>", "013: the check and repair the upload of an object (code block, data block, user type) runs through the consistency service, with its messages below the upload's message", a =>
            {
                var project = new Part013Project(a[0]);
                // The context hands out the ConsistencyService that the Part013Project constructor
                // registers under IConsistencyService.
                var service = project.Context.Get<Siemens.Welrator.Lang.Consistency.Commands.IConsistencyService>();
                // The cell this call returns is not kept; the upload check gets only the feedback
                // context through project.Output.Proxy.
                project.Output.Proxy.LogDirect(Siemens.Automation.ObjectFrame.CheckRepair.MessageClass.System, 0, 0, new MultiLanguageString("Upload " + a[1]), null, false, null);
                bool consistent = service.CheckAndRepairOnUpload(project.Get(a[1]), project.Output.Proxy);
                Console.WriteLine("check and repair on upload: " + (consistent ? "consistent" : "inconsistent"));
                Console.WriteLine("output window:");
                foreach (string line in project.Output.Lines()) Console.WriteLine("  " + line);
                return consistent ? 0 : 1;
            });
            Program.Add("p013-settings", "[exclude=<check DLC id> ...]", "013: the consistency settings dialog (xvfb): the general settings and, per mode, the check components switched on and off as the settings store them; the user closes it with OK", a =>
            {
                // A fixed folder under the temp path is used, and p013-overview uses the same one,
                // so both start from a project file at the same place.
                var project = new Part013Project(Path.Combine(Path.GetTempPath(), "p013-settings", "Project", "Project.ap15"));
                // Only arguments beginning with "exclude=" are used; any other argument is
                // ignored.
                var excluded = a.Where(s => s.StartsWith("exclude=", StringComparison.Ordinal)).Select(s => s.Substring("exclude=".Length)).ToList();
                if (excluded.Count > 0) project.Settings.SetValue(ExcludesKey(CheckConsistencyModes.IECPLCheckConsistency), string.Join(";", excluded));
                // The command runs inside ShowAndClose, so the dialog's contents are printed and
                // the dialog is closed with OK once it appears.
                CommandResult result = ShowAndClose(() => project.Execute("IECPL.Consistency.IECPLCheckConsistencySettings").CommandResult);
                Console.WriteLine("IECPL.Consistency.IECPLCheckConsistencySettings: " + result.ReturnCode);
                // For each of three modes, the key is printed with its stored value, or "(not
                // set)" when the key does not exist. This shows what the dialog left in the
                // settings.
                foreach (CheckConsistencyModes mode in new[] { CheckConsistencyModes.IECPLCheckConsistency, CheckConsistencyModes.PECheckConsistency, CheckConsistencyModes.CheckOnCompile })
                    Console.WriteLine(ExcludesKey(mode) + " = " + (project.Settings.SettingExists(ExcludesKey(mode)) ? project.Settings.GetValue<string>(ExcludesKey(mode)) : "(not set)"));
                return 0;
            });
            Program.Add("p013-overview", "", "013: the consistency message overview dialog (xvfb): every message of the catalogue; the user closes it with OK", a =>
            {
                var project = new Part013Project(Path.Combine(Path.GetTempPath(), "p013-settings", "Project", "Project.ap15"));
                CommandResult result = ShowAndClose(() => project.Execute("IECPL.Consistency.IECPLCheckConsistencyMessageOverview").CommandResult);
                Console.WriteLine("IECPL.Consistency.IECPLCheckConsistencyMessageOverview: " + result.ReturnCode);
                return 0;
            });
            Program.Add("p013-library", "[root]", "013: check the system library: the library project at <root>/Lib/Combining opened through the project manager, checked with the library's own settings and check plug-ins", a =>
            {
                // The root is set before the project is created, so the command opens
                // <root>/Lib/Combining.
                if (a.Length > 0) PlatformEnvironment.RootDirectory = a[0];
                var project = new Part013Project(Path.Combine(Path.GetTempPath(), "p013-library", "Project", "Project.ap15"));
                // The command is run with no selection.
                CommandResult result = project.Execute("IECPL.Consistency.IECPLCheckConsistencyLibCombining").CommandResult;
                Console.WriteLine("IECPL.Consistency.IECPLCheckConsistencyLibCombining: " + result.ReturnCode);
                var checkResult = result.ReturnValue as CheckAndRepairResult;
                Console.WriteLine(checkResult == null ? "return value " + result.ReturnValue : "result " + checkResult.Result);
                if (checkResult != null) PrintMessage(checkResult.RootMessage, "  ");
                Console.WriteLine("output window:");
                foreach (string line in project.Output.Lines()) Console.WriteLine("  " + line);
                // Exit code 0 needs only a CheckAndRepairResult as the return value; its Result
                // value does not change the code.
                return checkResult != null ? 0 : 1;
            });
            Program.Add("p013-transaction", "[<project file> <object name>|<file.scl> ...]", "013: the transaction checks the framework offers the host (a low- and a high-level proxy per check with transaction messages in the catalogue); with objects: the objects a transaction changes in the project (an SCL file: the block the transaction imports from it), checked at the transaction's end, and the findings", a =>
            {
                // With no arguments, a project under the temp path is used and no objects are
                // checked.
                var project = new Part013Project(a.Length > 0 ? a[0] : Path.Combine(Path.GetTempPath(), "p013-transaction", "Project", "Project.ap15"));
                // Names from the second argument on are resolved, and an SCL file is imported as a
                // new block first.
                List<ICoreObject> changed = a.Skip(1).Select(name => project.Get(name.EndsWith(".scl", StringComparison.OrdinalIgnoreCase) ? project.AddSclBlock(name) : name)).ToList();
                // The nested type "Dlc" is non-public, so it is found with BindingFlags.NonPublic
                // and created with the nonPublic flag of Activator.CreateInstance.
                var registration = (IDlc)Activator.CreateInstance(typeof(TransactionConsistencyCheck).GetNestedType("Dlc", BindingFlags.NonPublic), true);
                // The registration is attached to the project's context before GetChecks, so the
                // checks are made for this context.
                registration.Attach(project.Context);
                // The checks are copied into a list because they are used three times: printed,
                // counted and run.
                var checks = ((ICheckRegistration)registration).GetChecks().ToList();
                foreach (ICheck check in checks) Console.WriteLine(check.GetType().Name + " " + check.DynamicCheckId);
                Console.WriteLine(checks.Count + " transaction checks");
                // The checks are run over the changed objects as at the end of a transaction, and
                // the entries are then grouped per object.
                var result = Siemens.Automation.ObjectFrame.ConsistencyService.StandInTransactionConsistencyService.EndTransaction(checks, changed);
                foreach (ICoreObject obj in changed)
                {
                    Console.WriteLine(obj.GetName() + ":");
                    // Entries are matched to objects with object.Equals. A check id is shortened
                    // to what follows its last "Proxy.", so "A.HighLevelProxy.Foo" prints as
                    // "Foo".
                    foreach (var entry in result.Entries.Where(e => Equals(e.CoreObject, obj))) Console.WriteLine("  " + entry.EntryType + " " + entry.Message + " (" + entry.CheckId.Substring(entry.CheckId.LastIndexOf("Proxy.", StringComparison.Ordinal) + 6) + ")");
                }
                // The registration is detached only after every entry has been printed.
                registration.Detach();
                // Exit code 1 when there are no transaction checks or when any entry is an Error;
                // otherwise 0.
                return checks.Count == 0 || result.Entries.Any(e => e.EntryType == Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ResultEntryType.Error) ? 1 : 0;
            });
        }

        /// <summary>Runs a consistency command of the consistency target on the named objects of a new project, as the
        /// host does when the user picks it on a selection, and prints what it reports.</summary>
        internal static int RunConsistencyCommand(string commandId, string projectFile, IEnumerable<string> selected, ConfirmationResult answer)
        {
            var project = new Part013Project(projectFile);
            // The answer is set before any setup or command, so it is in place for every question
            // the output gets.
            project.Output.Answer = answer;
            // Arguments with these prefixes only set up the project, and they are removed from the
            // selection before the command runs.
            string[] options = { "exclude=", "type=", "instruction=", "system=", "datatype=" };
            // valuesOf yields the text after the prefix for each matching argument, in the order
            // given.
            Func<string, IEnumerable<string>> valuesOf = option => selected.Where(s => s.StartsWith(option, StringComparison.Ordinal)).Select(s => s.Substring(option.Length));
            var excluded = valuesOf("exclude=").ToList();
            // Exclusions are always written under the IECPLCheckConsistency key, whichever command
            // id is run.
            if (excluded.Count > 0) project.Settings.SetValue(ExcludesKey(CheckConsistencyModes.IECPLCheckConsistency), string.Join(";", excluded));
            foreach (string type in valuesOf("type=")) project.AddLibraryType(type);
            // "instruction=a.scl=b.scl" splits into a.scl and b.scl. With one file, the first and
            // last entries are the same file, so the linked copy comes from it too.
            foreach (string[] files in valuesOf("instruction=").Select(s => s.Split('=')))
                project.AddLibraryInstruction(files[0], files[files.Length - 1]);
            // "system=T,SFB1=2,x.scl" splits on commas: T is the type, and the remaining parts are
            // handed over as one array.
            foreach (string[] type in valuesOf("system=").Select(s => s.Split(',')))
                project.AddSystemLibraryType(type[0], type.Skip(1).ToArray());
            // The split stops at the first colon, so "D:T1,T2" gives the name D and the types T1
            // and T2. Without a colon, dataType[1] throws an IndexOutOfRangeException.
            foreach (string[] dataType in valuesOf("datatype=").Select(s => s.Split(new[] { ':' }, 2)))
                project.AddDataType(dataType[0], dataType[1].Split(','));
            // What remains are object names and SCL files; the SCL files are imported by Execute.
            ICommand command = project.Execute(commandId, selected.Where(s => !options.Any(option => s.StartsWith(option, StringComparison.Ordinal))).ToArray());
            CommandResult result = command.CommandResult;
            Console.WriteLine(commandId + ": " + result.ReturnCode);
            var checkResult = result.ReturnValue as CheckAndRepairResult;
            if (checkResult != null)
            {
                Console.WriteLine("result " + checkResult.Result + (checkResult.ExceptionOccuredDuringRepair ? ", exception during repair" : ""));
                PrintMessage(checkResult.RootMessage, "  ");
            }
            else
            {
                Console.WriteLine("return value " + result.ReturnValue);
            }
            Console.WriteLine("output window:");
            foreach (string line in project.Output.Lines()) Console.WriteLine("  " + line);
            // Log files are searched for two directory levels above the project file, so
            // /tmp/x/Project/Project.ap15 is searched in /tmp/x. Only the most recently written
            // match is printed, and nothing is printed when there is none.
            foreach (string log in Directory.GetFiles(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(projectFile))), "*_SPL_check*.txt").OrderBy(f => File.GetLastWriteTimeUtc(f)).Reverse().Take(1))
            {
                Console.WriteLine("log file " + log + ":");
                foreach (string line in File.ReadAllLines(log)) Console.WriteLine("  " + line);
            }
            // Exit code 0 needs a CheckAndRepairResult whose Result is true and a return code
            // other than Failed.
            return checkResult != null && checkResult.Result && result.ReturnCode != CommandReturnCodes.Failed ? 0 : 1;
        }

        /// <summary>Runs a program editor's consistency command, handing in the editor's check output as the editor does.</summary>
        internal static int RunEditorCommand(string commandId, string projectFile, IEnumerable<string> selected)
        {
            var project = new Part013Project(projectFile);
            var editor = new Part013EditorOutput();
            // The editor output object is handed in under "CheckRepairInfo", so the findings
            // collect in editor.Lines.
            ICommand command = project.Execute(commandId, new NameObjectCollection { ["CheckRepairInfo"] = editor }, selected.ToArray());
            CommandResult result = command.CommandResult;
            Console.WriteLine(commandId + ": " + result.ReturnCode);
            var checkResult = result.ReturnValue as CheckAndRepairResult;
            // Without a CheckAndRepairResult, the command returns 1 at once and prints no editor
            // output.
            if (checkResult == null)
            {
                Console.WriteLine("return value " + result.ReturnValue);
                return 1;
            }
            Console.WriteLine("result " + checkResult.Result + (checkResult.ExceptionOccuredDuringRepair ? ", exception during repair" : ""));
            PrintMessage(checkResult.RootMessage, "  ");
            Console.WriteLine("editor output:");
            foreach (string line in editor.Lines) Console.WriteLine("  " + line);
            // Here, unlike in RunConsistencyCommand, the return code is not looked at; only Result
            // decides the exit code.
            return checkResult.Result ? 0 : 1;
        }

        /// <summary>Runs a command that shows a dialog; once the dialog is shown, prints what it shows and closes it with OK, as the user does.</summary>
        public static CommandResult ShowAndClose(Func<CommandResult> run)
        {
            // The handler is declared as null first so that it can unsubscribe itself by name.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // The last open form is taken as the dialog. When Idle fires before any form is
                // open, the handler returns and waits for the next idle.
                System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault();
                if (dialog == null) return;
                // The handler unsubscribes before it does anything else, so it acts on one dialog
                // only once.
                System.Windows.Forms.Application.Idle -= idle;
                Console.WriteLine("dialog \"" + dialog.Text + "\"");
                PrintControl(dialog, "  ");
                // Setting DialogResult on a form shown as a modal dialog closes it, as if the user
                // had clicked OK.
                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            System.Windows.Forms.Application.Idle += idle;
            // The handler is subscribed before run is called, so it is in place when the dialog's
            // message loop first goes idle.
            return run();
        }

        static void PrintControl(System.Windows.Forms.Control control, string indent)
        {
            // Every child is visited depth-first, including controls that print nothing.
            foreach (System.Windows.Forms.Control child in control.Controls)
            {
                var page = child as System.Windows.Forms.TabPage;
                var tree = child as System.Windows.Forms.TreeView;
                var list = child as System.Windows.Forms.ListView;
                // The branches exclude each other: a tab page prints its text, a tree view its
                // top-level nodes, a list view each item's subitems, a check box its state and a
                // combo box its text.
                if (page != null) Console.WriteLine(indent + "page " + page.Text);
                else if (tree != null) Console.WriteLine(indent + child.Name + ": " + string.Join(", ", tree.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text)));
                else if (list != null)
                {
                    Console.WriteLine(indent + list.Items.Count + " messages");
                    foreach (System.Windows.Forms.ListViewItem item in list.Items) Console.WriteLine(indent + "  " + string.Join(" | ", item.SubItems.Cast<System.Windows.Forms.ListViewItem.ListViewSubItem>().Select(i => i.Text)));
                }
                else if (child is System.Windows.Forms.CheckBox) Console.WriteLine(indent + child.Text + ": " + (((System.Windows.Forms.CheckBox)child).Checked ? "on" : "off"));
                else if (child is System.Windows.Forms.ComboBox) Console.WriteLine(indent + child.Name + ": " + child.Text);
                // Indent grows only below tab pages, so the controls on a page print one level
                // deeper than the page line.
                PrintControl(child, page != null ? indent + "  " : indent);
            }
        }

        static void PrintMessage(ICheckConsistencyInfo message, string indent)
        {
            // A null message, such as an absent root message, prints nothing.
            if (message == null) return;
            // The message code is left out when it is null; child messages are printed two spaces
            // deeper, down the whole tree.
            Console.WriteLine(indent + message.Class + (message.MessageCode != null ? " " + message.MessageCode : "") + ": " + message.Message);
            foreach (ICheckConsistencyInfo child in message.ChildMessages) PrintMessage(child, indent + "  ");
        }

        /// <summary>The settings key under which the detailed settings control keeps the excluded checks of a mode.</summary>
        internal static string ExcludesKey(CheckConsistencyModes mode)
        {
            // IECPLCheckConsistency gives
            // "Welrator/Lang/Consistency/IECPLCheckConsistencyExlcudes", while CheckOnCompile
            // gives "Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnCompileExlcudes".
            return @"Welrator/Lang/Consistency/" + (mode == CheckConsistencyModes.IECPLCheckConsistency || mode == CheckConsistencyModes.PECheckConsistency ? "" : "IECPLDeveloperChecks") + mode + "Exlcudes";
        }

        /// <summary>A working context as the host builds it: every check plug-in of the consistency assembly registered
        /// under its full name with the check interfaces it implements, and the settings service.</summary>
        internal static WorkingContext CreateCheckContext(ISettingsService settings)
        {
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, "Project");
            // The settings are added as a common service before the checks are registered, and
            // callers keep their own reference so they can write exclusions later.
            context.AddCommonService<ISettingsService>(settings);
            RegisterChecks(context);
            return context;
        }

        /// <summary>Registers every check plug-in of the consistency assembly under its full name with the check interfaces it implements
        /// (the host creates a plug-in whatever its constructor's access), as the installation registers them: no singleton, each
        /// load creates its own instance (the plug-ins clone themselves only for another working context).</summary>
        internal static void RegisterChecks(WorkingContext context)
        {
            // Only concrete types of the assembly that defines CheckConsistencyManager that
            // implement IDlc are looked at.
            foreach (Type type in typeof(CheckConsistencyManager).Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(IDlc).IsAssignableFrom(t)))
            {
                // A plug-in is registered with only those of CheckInterfaces it implements.
                Type[] served = CheckInterfaces.Where(i => i.IsAssignableFrom(type)).ToArray();
                // Types that implement none of the check interfaces, or that have no parameterless
                // constructor of any access, are skipped.
                if (served.Length == 0 || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) continue;
                // Each factory captures its own copy of the type.
                Type dlcType = type;
                // DlcMode.SingletonNever together with CreateInstance(type, true) makes a new
                // instance on each load, even through a non-public constructor.
                context.RegisterDlc(type.FullName, () => (IDlc)Activator.CreateInstance(dlcType, true), DlcMode.SingletonNever, served);
            }
            // The fingerprint services of the block languages that the fingerprint check is made from.
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.FingerprintContainerDiscoveryService", () => new siblings::Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.StandInFingerprintContainerDiscoveryService(), DlcMode.Singleton, typeof(siblings::Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.IFingerprintContainerDiscoveryService));
            // Both fingerprint services are singletons, so every check in this context shares one
            // discovery service and one factory.
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.FingerprintContainerCheckFactory", () => new siblings::Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.StandInFingerprintContainerCheckFactory(), DlcMode.Singleton, typeof(siblings::Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.IFingerprintContainerCheckFactory));
        }
    }
}

namespace Start
{
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CommonServices.ReleaseManagement;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame.Private;
    using Siemens.Automation.ObjectFrame.Meta;
    using CodeBlockData = siblings::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData;
    using DataBlockData = siblings::Siemens.Welrator.Lang.Model.Blocks.DataBlockData;
    using TargetData = siblings::Siemens.Welrator.Lang.Model.Structures.TargetData;
    using IECPLInstructionData = siblings::Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData;
    using BlockInterfaceBaseData = siblings::Siemens.Welrator.PlcLanguages.Utilities.Toolbox.BlockInterfaceBaseData;
    using ProgrammingLanguage = siblings::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage;
    using siblings::Siemens.Welrator.HwConfiguration.IPI.Core.Model;

    /// <summary>The project the host has open for the consistency commands: a project file, its object store with one PLC
    /// (program blocks Main, FB1, DB1 in the program blocks folder, and the blocks imported from SCL files; tag table Tags in
    /// the PLC tags folder), the output window and the host services the commands load.</summary>
    public sealed partial class Part013Project
    {
        /// <summary>
        /// Type ids of the project object and of folders; the static constructor declares them to
        /// the store.
        /// </summary>
        private static readonly TypeId ProjectTypeId = GeneratedCodeHelper.CreateTypeId(3201);
        private static readonly TypeId FolderTypeId = GeneratedCodeHelper.CreateTypeId(3202);
        /// <summary>
        /// Objects by name, filled by Add for top-level objects. A later object with the same name
        /// replaces the earlier entry.
        /// </summary>
        private readonly Dictionary<string, ICoreObject> m_Objects = new Dictionary<string, ICoreObject>();
        /// <summary>
        /// Every block logic made so far; AddBlockLogic counts these per kind to number a new
        /// block.
        /// </summary>
        private readonly List<StandInBlockLogic> m_Logics = new List<StandInBlockLogic>();
        /// <summary>
        /// PLC_1, used as the PLC of block logics whose block has no target and as the parent of
        /// imported source files.
        /// </summary>
        private ICoreObject m_Plc;
        /// <summary>
        /// PLC_1's program blocks folder, which imported SCL blocks go into.
        /// </summary>
        private ICoreObject m_BlocksFolder;
        /// <summary>The release count of the block model; the blocks the project makes are up to date.</summary>
        private const int BlockModelReleaseCount = 5;

        /// <summary>Hands a block's business logic out as the code block interface that the consistency checks see (named
        /// through the checks' assembly, since a second stand-in declares an interface of that name).</summary>
        private static readonly System.Reflection.MethodInfo s_CreateCodeBlock = typeof(StandInProxy).GetMethod("Create").MakeGenericMethod(ChecksType("Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock"));
        /// <summary>
        /// The extra interface handed to s_CreateCodeBlock along with a block's logic.
        /// </summary>
        private static readonly Type s_BlockInterface = ChecksType("Siemens.Welrator.PlcLanguages.BlockLogic.IBlock");

        /// <summary>
        /// Each assembly the checks' assembly references is loaded in turn, and the first one
        /// defining the name wins; First throws an InvalidOperationException when none defines it.
        /// </summary>
        private static Type ChecksType(string name)
        {
            return typeof(CheckConsistencyManager).Assembly.GetReferencedAssemblies().Select(System.Reflection.Assembly.Load).Select(a => a.GetType(name)).First(t => t != null);
        }

        /// <summary>
        /// The static constructor runs once before the first project is made. It maps each type id
        /// to its data type, with the block interface and tag table bases for blocks and tag
        /// tables, and then registers the attributes and the model assembly.
        /// </summary>
        static Part013Project()
        {
            // The model metadata of the project objects, as the host's model assemblies declare it.
            ControllerTargetData.FullName = typeof(ControllerTargetData).FullName;
            // Full names are set from the types themselves before the types are declared.
            FolderData.FullName = typeof(FolderData).FullName;
            EAMTZTagTableData.FullName = typeof(EAMTZTagTableData).FullName;
            StandInCoreContext.DeclareType(ProjectTypeId, typeof(ProjectData));
            StandInCoreContext.DeclareType(FolderTypeId, typeof(FolderData));
            StandInCoreContext.DeclareType(ControllerTargetData.TypeId, typeof(ControllerTargetData));
            StandInCoreContext.DeclareType(CodeBlockData.TypeId, typeof(CodeBlockData), typeof(BlockInterfaceBaseData));
            StandInCoreContext.DeclareType(DataBlockData.TypeId, typeof(DataBlockData), typeof(BlockInterfaceBaseData));
            StandInCoreContext.DeclareType(EAMTZTagTableData.TypeId, typeof(EAMTZTagTableData), typeof(TagTableData));
            StandInCoreContext.DeclareType(EAMTZTagData.TypeId, typeof(EAMTZTagData));
            StandInCoreContext.DeclareType(Siemens.Welrator.Lang.Consistency.Commands.LibraryData.TypeId, typeof(Siemens.Welrator.Lang.Consistency.Commands.LibraryData));
            StandInCoreContext.DeclareType(IECPLInstructionData.TypeId, typeof(IECPLInstructionData));
            StandInCoreObject.ControllerTargetTypeIds.Add(ControllerTargetData.TypeId.Value);
            StandInCoreAttributes.Register();
            ModelRegistry.Register(typeof(CodeBlockData).Assembly);
        }

        /// <summary>Opens a new project at the project file with the consistency target and the check plug-ins loaded.</summary>
        public Part013Project(string projectFile)
        {
            // Settings are created before the context, because CreateCheckContext adds them as the
            // context's settings service.
            Settings = new MemorySettingsService();
            WorkingContext context = Part013Checks.CreateCheckContext(Settings);
            Context = context;
            // The library services are added to the same context as the checks.
            Part015.RegisterLibraryServices(context);
            context.RegisterDlc("Siemens.Automation.CommonServices.ReleaseManagement.ServicePackProjectCompatibilityService", () => new Siemens.Welrator.PlcLanguages.LogicalObject.Lib.ProjectCompatibilityService(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.LogicalObject.Lib.IProjectCompatibilityServiceEvents));
            // A full path makes directory creation, the project name and the later log file search
            // work for relative input too.
            projectFile = Path.GetFullPath(projectFile);
            Directory.CreateDirectory(Path.GetDirectoryName(projectFile));
            Output = new StandInFeedbackContext();
            // The core DLC is created once. Store is its target object, and the registration below
            // hands back this same DLC, so the store and what the context loads are one.
            IDlc coreDlc = StandInCoreContext.CreateDlc();
            Store = (StandInCoreContext)StandInProxy.TargetOf(coreDlc);
            // The persistence points at the project file and the store, and the next line points
            // the store back at the persistence.
            Persistence = new StandInCorePersistence { ProjectPath = projectFile, ProjectContext = Store, Meta = StandInProxy.Create<IPersistenceMetaInfo>(new StandInMetaInfo()) };
            Store.Persistence = Persistence;
            context.RegisterDlc("Siemens.Automation.ObjectFrame.CoreContext", () => coreDlc, DlcMode.Singleton, typeof(ICoreContext));
            context.RegisterDlc(DlcIds.Platform.ObjectFrame.CorePersistence, () => Persistence, DlcMode.Singleton, typeof(ICorePersistence));
            // This DLC hands back the settings service that CreateCheckContext added, which is
            // Settings.
            context.RegisterDlc("Siemens.Automation.CommonServices.SettingsService", () => (IDlc)((IWorkingContext)context).GetCommonService<Siemens.Automation.CommonServices.SettingsService.ISettingsService>(), DlcMode.Singleton);
            context.RegisterDlc("Siemens.Automation.CommonServices.FeedbackService", Output.CreateServiceDlc, DlcMode.Singleton);
            // The processor is added both as a common service and as a DLC, so it is found either
            // way.
            var processor = new CommandProcessor(context);
            context.AddCommonService<ICommandProcessor>(processor);
            context.RegisterDlc("Siemens.Automation.CommonServices.CommandProcessor", () => processor, DlcMode.Singleton);
            // The library check opens the system library through this project manager.
            context.RegisterDlc("Siemens.Welrator.ComponentFramework.TiaProjectManager", () => new Part013LibraryProjects(), DlcMode.Singleton, typeof(Siemens.Welrator.ComponentFramework.ITiaProjectManager));
            context.RegisterDlc("Siemens.Welrator.Lang.Consistency.ConsistencyService", () => new Siemens.Welrator.Lang.Consistency.ConsistencyService(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Consistency.Commands.IConsistencyService));
            context.RegisterDlc("Siemens.Automation.CommonServices.ReleaseManagement.ProductVersionService", () => new StandInProductVersionService(new Version(15, 1)), DlcMode.Singleton);
            // The block service's release count is the same BlockModelReleaseCount that
            // AddBlockLogic writes onto each block.
            context.AddCommonService(StandInProxy.Create<Siemens.Automation.ObjectFrame.Extensions.IBlockService>(new siblings::Siemens.Welrator.PlcLanguages.BlockLogic.StandInBlockService { ReleaseCount = BlockModelReleaseCount },
                typeof(Siemens.Automation.ObjectFrame.EntityFramework.IBlockServiceInternal), typeof(siblings::Siemens.Welrator.PlcLanguages.StringDefs.IIecplObjectReleaseState)));
            context.RegisterDlc("Siemens.Welrator.Lang.Common.Apis.BlockLogicExtraction", () => new siblings::Siemens.Welrator.Lang.Common.Apis.Interface.StandInBlockLogicExtraction(), DlcMode.Singleton, typeof(siblings::Siemens.Welrator.Lang.Common.Apis.Interface.IBlockLogicExtractionInterface));
            context.RegisterDlc("PlcLanguages.IdentManager.IMCheckConsistencyLogicFactory", () => new siblings::Siemens.Welrator.Lang.IdentManager.DOLExternal.Consistency.StandInIMCheckConsistencyLogicFactory(), DlcMode.Singleton);
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.PLCrossRef.MakeConsistencyInfoService", () => new siblings::Siemens.Welrator.PlcLanguages.PLCrossRef.StandInMakeConsistencyInfoService(), DlcMode.Singleton);
            context.AddCommonService<Siemens.Automation.CommonServices.ReleaseManagement.IPackageContainerService>(new StandInPackageContainerService(
                new StandInPackageContainer("Siemens.Welrator.Lang.S7Basic", "2.0.0.0.0"), new StandInPackageContainer("Siemens.Welrator.Lang.S7Plus", "2.0.0.0.0")));
            // After this registration, the core context and the persistence are loaded, so both
            // exist before the first object is created below.
            context.RegisterDlc("Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService", () => StandInProxy.Create<IReleaseManagementService>(new StandInReleaseManagementService(), typeof(IDlc)) as IDlc, DlcMode.Singleton, typeof(IReleaseManagementService));
            ((IWorkingContext)context).DlcManager.Load("Siemens.Automation.ObjectFrame.CoreContext");
            ((IWorkingContext)context).DlcManager.Load(DlcIds.Platform.ObjectFrame.CorePersistence);

            // The project object is named after the project file, so Project.ap15 gives "Project",
            // and it is registered as the root named "Project".
            ICoreObject project = Add(ProjectTypeId, null, Path.GetFileNameWithoutExtension(projectFile));
            ((StandInRootObjects)Persistence.RootObjects).Add("Project", project);
            ((StandInCoreObject)StandInProxy.TargetOf(project)).RootName = "Project";
            AddProjectLibrary();
            ICoreObject blocks;
            // PLC_1 is created under the project, and its program blocks folder comes back through
            // blocks.
            ICoreObject plc = AddPlc(project, "PLC_1", out blocks);
            ICoreObject tags = Add(FolderTypeId, plc, "PLC tags", "ControllerTagsFolder");
            m_Plc = plc;
            m_BlocksFolder = blocks;
            // Main, FB1 and DB1 have no textual interface and no networks; the SCL blocks imported
            // later are numbered after them per kind.
            AddBlock(CodeBlockData.TypeId, blocks, "Main", "OB", ProgrammingLanguage.KOP, null);
            AddBlock(CodeBlockData.TypeId, blocks, "FB1", "FB", ProgrammingLanguage.KOP, null);
            AddBlock(DataBlockData.TypeId, blocks, "DB1", "DB", ProgrammingLanguage.DB, null);
            ICoreObject table = Add(EAMTZTagTableData.TypeId, tags, "Tags");
            // The tag table is linked into the tags folder's elements and into PLC_1's inverse
            // target links.
            tags.AddLink(FolderData.AggregatedElements, table);
            plc.AddLink(TargetData.InverseTarget, table);

            // Processor is set before the targets are added. The consistency target is attached
            // and post-attached to the context before the processor gets it.
            Processor = processor;
            IDlc target = new ConsistencyTarget();
            target.Attach(context);
            target.PostAttach();
            processor.AddTarget((ICommandTarget)target);
            processor.AddTarget(new StandInEditorCommands());
        }

        /// <summary>Adds an S7-1500 PLC below the parent (the project, or a master copy of the project library) with its program blocks folder, its PLC data types folder (with the system data types folder) and its program information.</summary>
        private ICoreObject AddPlc(ICoreObject parent, string name, out ICoreObject blocks)
        {
            ICoreObject plc = Add(ControllerTargetData.TypeId, parent, name);
            // The PLC family attribute is set first, and then the target info is made from the PLC
            // object.
            plc.SetExpandoAttribute(siblings::Siemens.Welrator.PlcLanguages.BlockLogic.StandInTargetInfo.PlcFamilyAttribute, "S71500");
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).TargetInfo = siblings::Siemens.Welrator.PlcLanguages.BlockLogic.StandInTargetInfo.Of(plc); // as the hardware configuration keeps it
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).SetBusinessLogic(1, new StandInPackageContainerSupport()); // no container assigned yet
            blocks = Add(FolderTypeId, plc, "Program blocks", "ProgramBlocksFolder");
            ICoreObject dataTypes = Add(FolderTypeId, plc, "PLC data types", "PlcDataTypesFolder");
            // The system data types folder is nested in the PLC data types folder and linked as
            // one of its elements.
            dataTypes.AddLink(FolderData.AggregatedElements, Add(FolderTypeId, dataTypes, "System data types", "SystemDataTypeFolder"));
            // The program information object is named after the PLC, for example "PLC_1 program
            // information".
            Add(ProgramInformationSourceData.TypeId, plc, name + " program information");
            return plc;
        }

        public WorkingContext Context { get; private set; }
        public MemorySettingsService Settings { get; private set; }
        public CommandProcessor Processor { get; private set; }

        /// <summary>Runs a command on the named objects as the host does when the user picks it on a selection.</summary>
        public ICommand Execute(string commandId, params string[] selected)
        {
            // Runs the command with an empty argument collection.
            return Execute(commandId, new NameObjectCollection(), selected);
        }

        /// <summary>Runs a command with arguments on the named objects (an SCL source file: the block the project imports from it).</summary>
        public ICommand Execute(string commandId, NameObjectCollection arguments, params string[] selected)
        {
            // Each SCL name imports its file again, making a new block each time. Any other name
            // must already exist, or Get throws an ArgumentException.
            var selection = selected.Select(name => (object)new StandInSelectionItem(Get(name.EndsWith(".scl", StringComparison.OrdinalIgnoreCase) ? AddSclBlock(name) : name))).ToList();
            // The command is created with the selection and the arguments, then executed, and
            // returned so that callers can read its CommandResult.
            return Processor.Execute(Processor.CreateCommand(commandId, selection, arguments));
        }

        public StandInCoreContext Store { get; private set; }
        public StandInCorePersistence Persistence { get; private set; }
        public StandInFeedbackContext Output { get; private set; }

        public ICoreObject Get(string name)
        {
            ICoreObject obj;
            // The error message lists every known name to show what can be selected.
            if (!m_Objects.TryGetValue(name, out obj)) throw new ArgumentException("The project has no object " + name + " (it has " + string.Join(", ", m_Objects.Keys) + ")");
            return obj;
        }

        /// <summary>Imports a block from an SCL source file as the host does: the file as an external source of the PLC, and a code
        /// block made from it, named as the file, programmed in SCL, its source its one network, its interface (the declaration
        /// sections before BEGIN) shown as text. Returns its name.</summary>
        public string AddSclBlock(string file)
        {
            // Imported blocks go into PLC_1's program blocks folder.
            return AddSclBlock(file, m_BlocksFolder).GetName();
        }

        private ICoreObject AddSclBlock(string file, ICoreObject folder)
        {
            string source = File.ReadAllText(file);
            // Carriage returns are removed, so both line ending styles split into the same lines.
            string[] lines = source.Replace("\r", string.Empty).Split('\n');
            // first is the first line that starts with VAR after leading spaces, and begin is the
            // first line that reads exactly BEGIN; both are -1 when absent.
            int first = Array.FindIndex(lines, l => l.TrimStart().StartsWith("VAR", StringComparison.OrdinalIgnoreCase));
            int begin = Array.FindIndex(lines, l => l.Trim().Equals("BEGIN", StringComparison.OrdinalIgnoreCase));
            string name = Path.GetFileNameWithoutExtension(file);
            ICoreObject block = AddBlock(CodeBlockData.TypeId, folder, name, source.Contains("FUNCTION_BLOCK") ? "FB" : source.Contains("ORGANIZATION_BLOCK") ? "OB" : "FC", ProgrammingLanguage.SCL,
                first < 0 || begin < first ? null : string.Join("\n", lines.Skip(first).Take(begin - first)),
                new StandInNewCompileUnit { Xml = source, ProgrammingLanguage = ProgrammingLanguage.SCL });
            // The external source is named by the file name with its extension and is linked to
            // the block as its source.
            block.AddLink(CodeBlockData.Sources, Add(siblings::Siemens.Welrator.Lang.Model.ExternSource.ExternalSourceData.TypeId, m_Plc, Path.GetFileName(file)));
            return block;
        }

        /// <summary>Adds a block to the folder (the program blocks of the PLC, or a library object): its block logic in the language with
        /// its networks, its interface text when it is shown as text, its ident manager and the fingerprints of its parts.</summary>
        private ICoreObject AddBlock(TypeId type, ICoreObject folder, string name, string kind, ProgrammingLanguage language, string textualInterface, params object[] networks)
        {
            ICoreObject block = Add(type, folder, name);
            // The target is read right after creation; when there is none, the block stays in the
            // folder without target links.
            ICoreObject target = block.GetTarget();
            AddBlockLogic(block, kind, language, textualInterface, networks);
            var data = block.GetAttributeSet<siblings::Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData>();
            data.BlockLanguage = language;
            siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockClass;
            // BlockType is set only when the kind is a BlockClass member name; otherwise it is
            // left unchanged.
            if (Enum.TryParse(kind, out blockClass)) data.BlockType = blockClass;
            data.CompileArtifacts = siblings::Siemens.Welrator.Lang.Model.Blocks.CompileNeededFor.CodeOnly; // compiled
            folder.AddLink(FolderData.AggregatedElements, block);
            if (target == null) return block;
            // Block and target are linked both ways.
            target.AddLink(TargetData.InverseTarget, block);
            block.AddLink(CoreObject.Target, target);
            return block;
        }

        /// <summary>The block logic of a block (of the kind, in the language) with its networks, its interface text when it is shown as
        /// text, its ident manager and the fingerprints of its parts, as the block's language makes it.</summary>
        private void AddBlockLogic(ICoreObject block, string kind, ProgrammingLanguage language, string textualInterface, params object[] networks)
        {
            // The number is one more than the number of earlier logics of the same kind: Main is
            // OB 1, FB1 is FB 1, and a first imported FB is FB 2. The PLC info comes from the
            // block's target, or from PLC_1 when there is none.
            var logic = new StandInBlockLogic(block.GetName(), kind, m_Logics.Count(l => Equals(l.Blocktype, kind)) + 1) { PLC = new siblings::Siemens.Welrator.PlcLanguages.BlockLogic.StandInPlcInfo(block.GetTarget() ?? m_Plc), CoreObject = block, Language = language, TextualInterface = textualInterface };
            m_Logics.Add(logic);
            logic.CompileUnits.AddRange(networks);
            // Create is static, so it is invoked with a null instance, given the logic and the one
            // extra interface.
            object businessLogic = s_CreateCodeBlock.Invoke(null, new object[] { logic, new[] { s_BlockInterface } });
            ((StandInCoreObject)StandInProxy.TargetOf(block)).BusinessLogicBlock = businessLogic;
            // The ident manager is made after the business logic has been set on the block,
            // because it takes that business logic.
            logic.IdentManager = new siblings::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager(block, businessLogic, Context);
            logic.FingerprintContainer = new siblings::Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.StandInFingerprintContainer(logic);
            block.SetExpandoAttribute("ReleaseCount", BlockModelReleaseCount);
        }

        private ICoreObject Add(TypeId type, ICoreObject parent, string name, string subtype = "")
        {
            ICoreObject obj = Store.CreateObject(type, parent, name);
            obj.GetAttributeSet<ICoreAttributes>().Subtype = subtype;
            // Objects with no parent, or whose environment has no parent, are registered by name;
            // objects inside library objects are not.
            if (parent == null || obj.GetEnvironment().GetParent() == null) m_Objects[name] = obj; // objects in library objects go by their library object

            return obj;
        }
    }

    /// <summary>The program editor's check output, handed to its consistency commands: one line a finding, with its type.</summary>
    public sealed class Part013EditorOutput : Siemens.Welrator.PlcLanguages.Consistency.Commands.ICheckRepairInfo
    {
        public List<string> Lines { get; } = new List<string>();

        /// <summary>
        /// Each finding becomes one line of the form "type: message".
        /// </summary>
        public void Output(object type, string message) { Lines.Add(type + ": " + message); }
    }

    /// <summary>The host's project manager as the consistency commands open the system library with it: 015's project
    /// manager stand-in opens the library folder; the host then gives the library's working context its installed DLCs
    /// (settings of its own, check plug-ins, product version), the library's store at the folder, and the library's root
    /// object holding the instructions of the installed library content.</summary>
    public sealed class Part013LibraryProjects : siblings::Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, Siemens.Welrator.ComponentFramework.ITiaProjectManager
    {
        public Siemens.Automation.ProjectManager.ITiaProject OpenProject(Siemens.Welrator.ComponentFramework.Session.OpenProjectParams opp)
        {
            // The project is opened through a project manager attached to this DLC's own working
            // context.
            var manager = new Siemens.Welrator.ComponentFramework.StandInTiaProjectManager();
            ((IDlc)manager).Attach(WorkingContext);
            Siemens.Automation.ProjectManager.ITiaProject project = manager.OpenProject(opp);
            var context = (WorkingContext)project.WorkingContext;
            // The library context gets settings of its own, so exclusions written into the
            // project's settings do not apply to it.
            var settings = new MemorySettingsService();
            context.AddCommonService<ISettingsService>(settings);
            // One settings object serves as both the common service and the settings DLC.
            context.RegisterDlc("Siemens.Automation.CommonServices.SettingsService", () => settings, DlcMode.Singleton);
            context.RegisterDlc("Siemens.Automation.CommonServices.ReleaseManagement.ProductVersionService", () => new StandInProductVersionService(new Version(15, 1)), DlcMode.Singleton);
            // The library context gets the same check plug-ins as the project context.
            Part013Checks.RegisterChecks(context);
            var core = (StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>());
            // The persistence is tied to the library project's path, and its library and project
            // context are both the opened context's store.
            var persistence = new StandInCorePersistence { ProjectPath = opp.ProjectPath, LibraryContext = core.Proxy, ProjectContext = core };
            core.Persistence = persistence;
            context.AddCommonService<ICorePersistence>(persistence);
            context.RegisterDlc(DlcIds.Platform.ObjectFrame.CorePersistence, () => persistence, DlcMode.Singleton, typeof(ICorePersistence));
            // The persistence is loaded before the root object is created in the store.
            context.Load(DlcIds.Platform.ObjectFrame.CorePersistence);
            ICoreObject library = core.CreateObject(Siemens.Welrator.Lang.Consistency.Commands.LibraryData.TypeId, null, "Library");
            ((StandInCoreObject)StandInProxy.TargetOf(library)).RootName = "Library";
            ((StandInRootObjects)persistence.RootObjects).Add("Library", library);
            // One instruction object is created under the library root for each instruction symbol
            // the provider returns, the same symbols plclib-symbols lists.
            foreach (string instruction in new Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport.InstructionSymbolsDataProvider().GetInstructionSymbols())
                core.CreateObject(IECPLInstructionData.TypeId, library, instruction);
            return project;
        }
    }
}
