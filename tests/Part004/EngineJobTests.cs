/*
 * Runs end-to-end checks of the engine jobs by starting the start program under mono as its own
 * process for each run, on a fresh temporary copy of the example project's dp.txt. Project builds
 * that copy. Run passes the arguments quoted, waits up to 60 seconds and fails the test on a
 * non-zero exit code, with the output and error text as the message. It then returns standard
 * output, and the tests check its lines. Some tests also read files the run left under the
 * project's Log folder or edit dp.txt first. Tests that expect a failing start launch the process
 * themselves, because Run asserts exit code 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Part004
{
    /// <summary>
    /// 004's jobs, each run from the start as its own manager process (the engine is a process-wide
    /// singleton) on a copy of the example project.
    /// </summary>
    public class EngineJobTests
    {
        /// <summary>
        /// Gives every call its own project folder under the system temp path, holding only dp.txt
        /// from the test output's Part004 folder. Tests can then append to the store or write logs
        /// without affecting the example or each other.
        /// </summary>
        static string Project()
        {
            // The "N" format is the GUID's 32 hex digits without dashes, so each call gets a new
            // folder name.
            string dir = Path.Combine(Path.GetTempPath(), "p004-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Only dp.txt is copied; any other input, such as import.txt, is written into the
            // folder by the test itself.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part004", "dp.txt"), Path.Combine(dir, "dp.txt"));
            return dir;
        }

        // The start from the test's own folder (the runner may load the assemblies from a shadow copy).
        static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(typeof(Start.Program).Assembly.Location));

        static string Run(params string[] args)
        {
            string exe = Exe;
            // UseShellExecute must be false for the standard streams to be redirected.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            using (var p = Process.Start(psi))
            {
                // Standard error is collected by events while standard output is read on this
                // thread, so neither pipe waits for the other to be drained.
                string err = null;
                // err starts as null, and string concatenation treats null as empty, so the first
                // error line simply begins the text.
                p.ErrorDataReceived += (s, e) => err += e.Data + "\n";
                p.BeginErrorReadLine();
                string output = p.StandardOutput.ReadToEnd();
                // WaitForExit returns false after 60 seconds if the process has not ended, which
                // fails the test instead of letting it hang.
                Assert.True(p.WaitForExit(60000), "start did not end");
                // On a non-zero exit code the failure message holds both streams, so the reason
                // shows in the test result.
                Assert.True(0 == p.ExitCode, output + err);
                return output;
            }
        }

        [Fact]
        public void LifecycleStartsAndStopsTheDispatcher()
        {
            string proj = Project();
            // The test expects the timeout option echoed in the output and, with -logDispatcher=1,
            // a Dispatcher_*.log under the project's Log folder, read only after the process
            // ended.
            string o = Run("pvss-lifecycle", proj, "-timeoutDispatcherStart=10", "-logDispatcher=1");
            Assert.Contains("timeoutDispatcherStart=10", o);
            Assert.Contains("dispatcher: RUNNING", o);
            Assert.Contains("after terminate: STOPPED", o);
            // The dispatcher log is closed on stop: its time slices are all written.
            Assert.Contains("| dispatch=", File.ReadAllText(Directory.GetFiles(Path.Combine(proj, "Log"), "Dispatcher_*.log")[0]));
        }

        [Fact]
        public void UnknownCommandLineArgumentFailsTheInit()
        {
            string exe = Exe;
            // Started by hand rather than through Run, because this run has to end with exit code
            // 1, which Run would turn into a failure.
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" pvss-lifecycle \"" + Project() + "\" -bogus=1") { RedirectStandardError = true, RedirectStandardOutput = true, UseShellExecute = false });
            // The rejected argument is looked for in the error stream, not in standard output.
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(1, p.ExitCode);
            Assert.Contains("unknown arguments: -bogus=1", err);
        }

        /// <summary>
        /// The expected counts go 3 after adding, 2 after the removal, 0 after terminate and 2
        /// after reinit; the two exempted sessions never show in the count.
        /// </summary>
        [Fact]
        public void WebSessionsAreCountedUpAndDown()
        {
            // 3 counted and 2 exempted sessions; one counted is removed; the web part ends and comes back with the 4 left.
            Assert.Contains("web clients: 3\nweb clients: 2\nweb clients: 0\nweb clients: 2\n", Run("pvss-sessions", Project(), "3", "1", "2", "terminate", "reinit"));
            // ReportSessConnSub dumps the sessions under the project's Log.
            Assert.Matches("SessConnSub[^/]+\\.txt:\nSessions: 2\n  \\S+ counted\n  \\S+ not counted\n", Run("pvss-sessions", Project(), "2", "1", "1", "dump"));
        }

        [Fact]
        public void ThrottlerLimitsRequestsPerSlice()
        {
            // The test expects the 5 requests to be spread over slices as 2, 2 and 1 under a limit
            // of 2, with the last slice still open for more.
            string o = Run("pvss-throttle", Project(), "2", "5");
            Assert.Contains("slices: 2,2,1", o);
            Assert.Contains("more allowed: True", o);
        }

        [Fact]
        public void DatapointResolveTagsCopyAndSubscribe()
        {
            string proj = Project();
            // A name already qualified with its system resolves to itself.
            Assert.Contains("resolved: System1:Pump1.Speed\n", Run("pvss-dp", proj, "resolve", "System1:Pump1.Speed"));
            // An alias resolves to its datapoint: PumpNorth is Pump1's alias, as the attribute
            // check below shows.
            Assert.Contains("resolved: Pump1\n", Run("pvss-dp", proj, "resolve", "@PumpNorth"));
            // An unknown name is printed with a marker instead of failing the run.
            Assert.Contains("(no such datapoint)", Run("pvss-dp", proj, "resolve", "System1:Nope.X"));
            // Several at once: a name-service node, a type property, a property the datapoint lacks.
            Assert.Contains("resolved: Pump2\nresolved: System1:Pump1.Speed\nresolved: Pump1#Nope (no such datapoint)\n",
                Run("pvss-dp", proj, "resolve", "System1.Water:Pumps/Pump2", "Pump1#Speed", "Pump1#Nope"));
            // Attributes list the type function and the alias of the datapoint.
            Assert.Contains("attributes: function=Type Pump, alias=PumpNorth", Run("pvss-dp", proj, "attrs", "System1:Pump1"));
            // Unlike resolve, an unknown datapoint aborts the attribute request.
            Assert.Contains("aborted:", Run("pvss-dp", proj, "attrs", "System1:Nope"));
            // Tags are reported per name: the unknown Nope gets its own error line while Pump1's
            // tags are still listed.
            string tags = Run("pvss-dp", proj, "tags", "Pump1", "Nope");
            Assert.Contains("Pump1: Location=Hall A, Vendor=Acme", tags);
            Assert.Contains("Nope: error", tags);
            // Copying Pump1 to Pump3 carries Pump1's Speed of 1200 over to Pump3.
            Assert.Contains("Pump3.Speed = 1200", Run("pvss-dp", proj, "copy", "Pump1", "Pump3"));
        }

        [Fact]
        public void WritePropertiesChecksEachItem()
        {
            // Arguments come in triples of datapoint, property and value, each judged alone. The
            // unknown datapoint (#525) and the unknown property (#1205) do not stop Pump1 and
            // Valve1 from being written, and results keep the input order.
            string o = Run("pvss-dp", Project(), "write", "Pump1", "Speed", "1750", "Nope", "Speed", "1", "Pump2", "Nope", "5", "Valve1", "Position", "40");
            Assert.Contains("written: Pump1.Speed = 1750\nnot written: Nope.Speed: #525 System1:Nope\nnot written: Pump2.Nope: #1205 Pump2.Nope\nwritten: Valve1.Position = 40\n", o);
        }

        [Fact]
        public void SemanticFunctionPropertiesOfADatapoint()
        {
            // Pump1's general config assigns PumpStation, whose fall-back mapper maps Flow onto Speed; Valve1 has none.
            string proj = Project();
            // @Flow is read through the mapper and gives Speed's 1200. @Bad-x is not a property of
            // the semantic function, so its line carries error #1215 instead of a value, without
            // aborting the request.
            Assert.Contains("property: @Flow = 1200 (Type Pump)\nproperty: @Bad-x = #1215 @Bad-x, System1:Pump1@Bad-x (Type Pump)\n", Run("pvss-dp", proj, "props", "Pump1", "@Flow", "@Bad-x"));
            // A semantic property can also be written. Valve1 has no semantic function assigned,
            // so its write fails with #1214 while Pump1's goes through.
            Assert.Contains("written: Pump1.@Flow = 1500\nnot written: Valve1.@Flow: #1214 , Valve1@Flow\n", Run("pvss-dp", proj, "write", "Pump1", "@Flow", "1500", "Valve1", "@Flow", "2"));
        }

        [Fact]
        public void RulesMapOntoTheTypesPropertyOrAlongTheirNavigation()
        {
            // HallFlow navigates to the datapoint above Pump1 in the name service; Valve's type has no Speed for Flow.
            string proj = Project();
            // The appended lines give Valve1 the PumpStation semantic function and put HallA at
            // Plant/Hall A in the name service, with Total 3000. They also define a Hall type
            // function and PumpStation's fall-back rules, which the two reads below follow.
            File.AppendAllText(Path.Combine(proj, "dp.txt"), "Valve1:_general.._string_02 = PumpStation\ncns Plant/Hall A = HallA\ntype HallA = Hall\nHallA.Total = 3000\ntype _Func_Hall = _GmsTypeFunction\n"
                + "_Func_Hall.Xml = <Function name=\"Hall\" kind=\"Type\"><Property name=\"Total\" type=\"Float\" /><Mapper name=\"PumpStation\"><Rule name=\"HallFlow\" property=\"Total\" /></Mapper></Function>\n"
                + "_Func_PumpStation.Xml = <Function name=\"PumpStation\" kind=\"Semantic\"><Property name=\"Flow\" type=\"Float\" /><Property name=\"HallFlow\" type=\"Float\" />"
                + "<MapperFallback name=\"Pump\"><Rule name=\"Flow\" property=\"Speed\" /><Rule name=\"HallFlow\" navigation=\"Parent\" /></MapperFallback></Function>\n");
            // The HallFlow rule navigates from Pump1 to its parent node HallA. There the Hall
            // function's PumpStation mapper maps HallFlow onto Total, giving 3000.
            Assert.Contains("property: @HallFlow = 3000 (Type Pump)\n", Run("pvss-dp", proj, "props", "Pump1", "@HallFlow"));
            // The error names both the semantic function and the datapoint's type function, Type
            // Valve.
            Assert.Contains("property: @Flow = #1213 @Flow, Semantic PumpStation (Type Valve)\n", Run("pvss-dp", proj, "props", "Valve1", "@Flow"));
        }

        [Fact]
        public void WriteThroughANameServiceReferencePrintsTheWrittenValue()
        {
            // The written line repeats the name-service reference as given, followed by the
            // property and its new value.
            Assert.Contains("written: System1.Plant:Hall A/Pump1.Speed = 1300\n", Run("pvss-dp", Project(), "write", "System1.Plant:Hall A/Pump1", "Speed", "1300"));
        }

        [Fact]
        public void DatapointWithoutTypeIsNotLoadedAndAnAbortedRequestListsNoResults()
        {
            string proj = Project();
            // The appended Lamp2 value line has no matching type line in the store.
            File.AppendAllText(Path.Combine(proj, "dp.txt"), "Lamp2.On = 1\n");
            // Lamp2 comes first so the test can show that its failure does not keep Pump1 from
            // being written.
            string o = Run("pvss-dp", proj, "write", "Lamp2", "On", "0", "Pump1", "Speed", "1750");
            Assert.Contains("store: datapoint Lamp2 has no type line: not loaded\n", o);
            // The unloaded Lamp2 is reported with #525, the same code an unknown datapoint such as
            // Nope gets.
            Assert.Contains("not written: Lamp2.On: #525 System1:Lamp2\nwritten: Pump1.Speed = 1750\n", o);
            // User 0 may not read Valve1: the request aborts and no id is listed.
            string r = Run("pvss-dp", proj, "resolve", "Valve1");
            // The abort line names the user and the datapoint the check failed on.
            Assert.Contains("aborted: #4 0, System1:Valve1\n", r);
            Assert.DoesNotContain("resolved:", r);
        }

        [Fact]
        public void SubscriptionsNotifyUntilRemoved()
        {
            string proj = Project();
            // The first subscription covers two elements; remove:0 is then given twice, and the
            // second call is expected to report False.
            string dp = Run("pvss-dp", proj, "subscribe", "dp", "Pump1.Speed,Valve1.Position", "Pump1.Speed=1500", "remove:0", "Pump1.Speed=1600", "Valve1.Position=2", "remove:0");
            // The test expects both removal results, with an abort line between them, ahead of the
            // change lines. Pump1.Speed=1500 is expected from before the first removal.
            Assert.Contains("removed 0: True\naborted: #1205\nremoved 0: False\nchanged: Pump1.Speed=1500\nchanged: Valve1.Position=2\n", dp);
            // With property references (#), a change line also names the property in brackets.
            Assert.Contains("changed: Pump2.Speed=5 (Speed)\n", Run("pvss-dp", proj, "subscribe", "dp2", "Pump1#Running,Pump2#Speed", "remove:0", "Pump1.Running=0", "Pump2.Speed=5"));
            // An unknown property aborts the subscription, naming the element it resolved to.
            Assert.Contains("aborted: #1205 Pump1.Nope", Run("pvss-dp", proj, "subscribe", "dp2", "Pump1#Nope"));
            // A query subscription only notifies elements its FROM and WHERE select, so Pump2's
            // change is reported and Valve1's is not.
            string q = Run("pvss-dp", proj, "subscribe", "query", "SELECT '.Speed:_online.._value' FROM 'Pump*' WHERE _DPT = \"Pump\"", "Pump2.Speed=7", "Valve1.Position=3");
            Assert.Contains("changed: Pump2.Speed=7\n", q);
            Assert.DoesNotContain("Valve1", q);
            // A query that cannot be parsed aborts with #1203.
            Assert.Contains("aborted: #1203", Run("pvss-dp", proj, "subscribe", "query", "SELECT nothing"));
            // An unknown datapoint element aborts the subscription before any change is sent.
            Assert.Contains("aborted:", Run("pvss-dp", proj, "subscribe", "dp", "Nope.X", "Nope.X=1"));
        }

        [Fact]
        public void RemoveIsRefusedForQueryAndManipulationSubscriptions()
        {
            // Started by hand because the run must end with exit code 1; the refusal comes on
            // standard error.
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" pvss-dp \"" + Project() + "\" subscribe manip Pump remove:0") { RedirectStandardError = true, RedirectStandardOutput = true, UseShellExecute = false });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(1, p.ExitCode);
            Assert.Contains("remove: the engine has no removal for manip subscriptions", err);
        }

        [Fact]
        public void DatapointManipulationsAreNotifiedByType()
        {
            string proj = Project(), file = Path.Combine(proj, "import.txt");
            // The import creates a Pump and a Valve, so that type filtering can be checked on
            // creations as well as deletions.
            File.WriteAllText(file, "type Pump3 = Pump\nPump3.Speed = 800\ntype Valve2 = Valve\nValve2.Position = 1\n");
            // The manipulation subscription is for type Pump, while the run creates and deletes
            // both Pumps and Valves.
            string o = Run("pvss-dp", proj, "subscribe", "manip", "Pump", "import:" + file, "delete:Pump2", "delete:Valve1");
            Assert.Contains("changed: created: Pump3 (Pump)\nchanged: deleted: Pump2 (Pump)\n", o);
            Assert.DoesNotContain("Valve", o.Substring(o.IndexOf("changed:")));
        }

        [Fact]
        public void ReadPeriodGivesTheArchivedValuesInThePeriod()
        {
            string proj = Project();
            // The period from 08:30 to 10:00 holds the 09:00 and 10:00 values, so a value at the
            // end time is included.
            Assert.Contains("period: System1:Pump1.Speed (1200): 2026-12-01T09:00:00Z 1100, 2026-12-01T10:00:00Z 1200\n",
                Run("pvss-dp", proj, "period", "System1:Pump1.Speed", "2026-12-01T08:30:00Z", "2026-12-01T10:00:00Z"));
            // An unknown element gives an empty list rather than an abort.
            Assert.Contains("period: System1:Nope.X (1202): \n", Run("pvss-dp", proj, "period", "System1:Nope.X", "2026-12-01T00:00:00Z", "2026-12-02T00:00:00Z"));
        }

        [Fact]
        public void ImportCreatesMissingDatapointsAndSetsTheirValues()
        {
            string proj = Project(), file = Path.Combine(proj, "import.txt");
            // Pump3 is new and gets two values; Pump1 already exists, and its type line is
            // accepted without error while only Speed is set.
            File.WriteAllText(file, "type Pump3 = Pump\nPump3.Speed = 800\nPump3.Running = 0\ntype Pump1 = Pump\nPump1.Speed = 1300\n");
            string o = Run("pvss-dp", proj, "import", file);
            // The import line tells created from existing datapoints and counts the values set on
            // each.
            Assert.Contains("imported: Pump3 (created, 2 values set), type Pump\n", o);
            Assert.Contains("imported: Pump1 (existed, 1 values set), type Pump\n", o);
            // The printed values show that the imported values were stored.
            Assert.Contains("Pump3.Speed = 800\n", o);
            Assert.Contains("Pump1.Speed = 1300\n", o);
        }

        [Fact]
        public void ReadPropertiesAndRuntimePropertiesListTheTypeFunctionsOrTheRequestedInOrder()
        {
            string proj = Project();
            // Without property names, all properties of the datapoint's type function are listed,
            // so Valve1 shows Position and nothing of Pump's.
            string all = Run("pvss-dp", proj, "props", "Valve1");
            Assert.Contains("property: Position = 35.5 (Type Valve)", all);
            Assert.DoesNotContain("Speed", all);
            // Requested names keep their order, and a missing one gets an error in its place
            // instead of ending the list.
            Assert.Contains("property: Speed = 1200 (Type Pump)\nproperty: Nope = #1205 Pump1.Nope (Type Pump)\nproperty: Running = 1 (Type Pump)\n", Run("pvss-dp", proj, "props", "Pump1", "Speed", "Nope", "Running"));
            // An unknown datapoint aborts the whole request.
            Assert.Contains("aborted:", Run("pvss-dp", proj, "props", "Nope"));
            // The runtime read adds the value's time stamp in UTC before the function name.
            Assert.Matches("property: Speed = 900 at 20[0-9-]+T[0-9:.]+Z \\(Type Pump\\)", Run("pvss-dp", proj, "runtime", "Pump2", "Speed"));
        }

        [Fact]
        public void NameServiceViewsNodesAndPersist()
        {
            string proj = Project();
            Assert.Contains("view: Plant", Run("pvss-cns", proj, "views"));
            // The wildcard lists only the nodes under Plant/Hall A; Pump2 sits under Plant/Hall B.
            string nodes = Run("pvss-cns", proj, "nodes", "Plant/Hall A/*");
            Assert.Contains("node: Plant/Hall A/Pump1 -> Pump1", nodes);
            Assert.DoesNotContain("Pump2", nodes);
            // Persisting creates the Hall C node and links it to Pump3.
            Assert.Contains("linked: Pump3", Run("pvss-cns", proj, "persist", "Plant/Hall C/Pump3", "Pump3"));
            string observe = Run("pvss-cns", proj, "observe", "Plant/*", "Pump2.Speed", "950");
            Assert.Contains("filter: Plant/*, notified: 1", observe);
            Assert.Contains("observed: Pump2.Speed=950", observe);
            Assert.DoesNotContain("observed:", Run("pvss-cns", proj, "observe", "Water/*", "Pump1.Speed", "950"));
            // The children list carries node name and function, Pump for Node2 and PumpStation for
            // Node3.
            string children = Run("pvss-cns", proj, "children");
            Assert.Contains("child: Node2 Pump", children);
            Assert.Contains("child: Node3 PumpStation", children);
        }

        [Fact]
        public void NameServiceReadsUpwardsFromADatapoint()
        {
            string proj = Project();
            Assert.Contains("upwards: Plant/Hall B/Pump2 -> Pump2", Run("pvss-cns", proj, "upwards", "Pump2"));
            Assert.Contains("upwards: <none>", Run("pvss-cns", proj, "upwards", "NoSuchDp"));
        }

        [Fact]
        public void NameServiceReadsTagsUpwardsFiltered()
        {
            string proj = Project();
            // HallA becomes the node Plant/Hall A with an Owner and a Location tag, so reading
            // upward from Pump1 passes two nodes.
            File.AppendAllText(Path.Combine(proj, "dp.txt"), "cns Plant/Hall A = HallA\ntype HallA = Hall\nHallA.Tags.Owner = Works\nHallA.Tags.Location = North\n");
            // Only the Location tag is asked for, so Owner must be filtered out at every level.
            string o = Run("pvss-cns", proj, "tagsup", "Pump1", "Location");
            // Pump1's own node gives its Location tag of Hall A, the same value the tags job
            // printed.
            Assert.Contains("tags upwards: Plant/Hall A/Pump1 -> Pump1: Location=Hall A", o);
            Assert.Contains("tags upwards: Plant/Hall A -> HallA: Location=North", o);
            Assert.DoesNotContain("Owner", o);
        }

        [Fact]
        public void FunctionModelReadsAFunction()
        {
            // Reading Pump's type function lists each property with its data type.
            string o = Run("pvss-func", Project(), "read", "type", "Pump");
            Assert.DoesNotContain("aborted", o);
            Assert.Contains("property: Speed:Int32", o);
            Assert.Contains("property: Running:Bool", o);
            // An unknown function aborts the request.
            Assert.Contains("aborted:", Run("pvss-func", Project(), "read", "type", "Missing"));
            // A function with a property type the model does not know is left out; the others stay readable.
            string proj = Project();
            // The Bad function uses a property type the model does not know.
            File.AppendAllText(Path.Combine(proj, "dp.txt"), "type _Func_Bad = _GmsTypeFunction\n_Func_Bad.Xml = <Function name=\"Bad\" kind=\"Type\"><Property name=\"X\" type=\"Nonsense\" /></Function>\n");
            Assert.Contains("property: Speed:Int32", Run("pvss-func", proj, "read", "type", "Pump"));
            // The property names are listed comma-separated on one line.
            Assert.Contains("properties: Running,Speed", Run("pvss-func", Project(), "props", "type", "Pump"));
            // The cache holds type and semantic functions, each shown with its number of
            // properties.
            string cache = Run("pvss-func", Project(), "cache");
            Assert.Contains("cached: Type Pump (2 properties)", cache);
            Assert.Contains("cached: Semantic PumpStation (1 properties)", cache);
        }

        [Fact]
        public void CacheChecksATypesMapperByItsRulesNavigation()
        {
            string proj = Project(), store = Path.Combine(proj, "dp.txt"), dp = File.ReadAllText(store);
            // Inserts a Mapper element before the closing tag of the function XML that directly
            // precedes the _Func_Pump.XmlMaster.0 line in the store. dp holds the original text
            // read once, so each write starts from the unchanged example.
            Func<string, string> mapper = rule => dp.Replace("</Function>\n_Func_Pump.XmlMaster.0", "<Mapper name=\"PumpStation\">" + rule + "</Mapper></Function>\n_Func_Pump.XmlMaster.0");
            // A rule navigating to the parent keeps a property Pump lacks; PumpStation's second property gets an empty rule.
            File.WriteAllText(store, mapper("<Rule name=\"Flow\" property=\"Nope\" navigation=\"Parent\" />").Replace("<Property name=\"Flow\" type=\"Float\" />", "<Property name=\"Flow\" type=\"Float\" /><Property name=\"Pressure\" type=\"Float\" />"));
            // The navigating rule keeps Parent:Nope, and Pressure gets an empty rule marked
            // (auto).
            Assert.Contains("cached: Type Pump (2 properties)\n  mapper PumpStation: Flow -> Parent:Nope, Pressure ->  (auto)\n", Run("pvss-func", proj, "cache"));
            // A rule on the datapoint itself whose property Pump lacks is put back empty.
            File.WriteAllText(store, mapper("<Rule name=\"Flow\" property=\"Nope\" />"));
            // A rule without navigation is checked against Pump's own properties; Nope is missing,
            // so Flow is left empty and marked (auto).
            Assert.Contains("cached: Type Pump (2 properties)\n  mapper PumpStation: Flow ->  (auto)\n", Run("pvss-func", proj, "cache"));
        }

        [Fact]
        public void EmptyPropertyNameReadsTheFunctionsDefaultProperty()
        {
            string proj = Project(), store = Path.Combine(proj, "dp.txt");
            // An empty name picks the function's default property, Speed for Pump.
            Assert.Contains("property: Speed = 1200 (Type Pump)\n", Run("pvss-dp", proj, "props", "Pump1", ""));
            // Removing the defaultProperty attribute from the store leaves Valve's function
            // without a default, so the empty name gives #1205 on "Valve1.".
            File.WriteAllText(store, File.ReadAllText(store).Replace(" defaultProperty=\"Position\"", ""));
            Assert.Contains("property:  = #1205 Valve1. (Type Valve)\n", Run("pvss-dp", proj, "props", "Valve1", ""));
        }

        [Fact]
        public void AlertsComeAndGoAtTheirLimit()
        {
            // 85 brings the alert and 20 ends it. 90 gives no second alert while it is still on,
            // and Pump1.Speed=9999 gives none. The $ anchor means no other alert follows these
            // two.
            string o = Run("pvss-alert", Project(), "Valve1.Position=85", "Valve1.Position=90", "Pump1.Speed=9999", "Valve1.Position=20");
            Assert.Matches("alert: [0-9T:.Z-]+: Valve1.Position:_alert_hdl.._value=85, Valve1.Position:_alert_hdl.._direction=True\n"
                + "alert: [0-9T:.Z-]+: Valve1.Position:_alert_hdl.._value=20, Valve1.Position:_alert_hdl.._direction=False\n$", o);
        }

        [Fact]
        public void AuthorizationUsersReadAccessAndContexts()
        {
            string proj = Project();
            // User 7 is expected to be enabled and user 9 not.
            Assert.Contains("enabled: True", Run("pvss-auth", proj, "enabled", "7"));
            Assert.Contains("enabled: False", Run("pvss-auth", proj, "enabled", "9"));
            Assert.Contains("user id: 7", Run("pvss-auth", proj, "userid", "7"));
            // With two ids given, the user id 9 is expected.
            Assert.Contains("user id: 9", Run("pvss-auth", proj, "userid", "7", "9"));
            // User 0 may read Pump1 but not Valve1; the refused item gives an abort line after the
            // readable one.
            Assert.Contains("readable: System1:Pump1\naborted: #4 0, System1:Valve1\n", Run("pvss-auth", proj, "read", "0", "Pump1", "Valve1"));
            // User 7 may read the Valve1 that user 0 may not.
            Assert.Contains("readable: System1:Valve1", Run("pvss-auth", proj, "read", "7", "Valve1"));
            string g = Guid.NewGuid().ToString();
            // A context is valid only when the second GUID equals the first.
            Assert.Contains("valid: True", Run("pvss-auth", proj, "context", g, g));
            Assert.Contains("valid: False", Run("pvss-auth", proj, "context", g, Guid.NewGuid().ToString()));
        }

        [Fact]
        public void GlobalDatapointsAreTheSystemsDeclaredOnes()
        {
            // EndsWith makes Pump1 the last line of the output.
            Assert.EndsWith("global: Pump1\n", Run("pvss-dp", Project(), "globals"));
        }

        [Fact]
        public void ReportFunctionWritesTheReportUnderLog()
        {
            string proj = Project();
            // The report job is run by name through the trigger and writes ReportMeta.htm under
            // the project's Log.
            string o = Run("pvss-trigger", proj, "ReportFunction");
            Assert.DoesNotContain("aborted", o);
            string html = File.ReadAllText(Path.Combine(proj, "Log", "ReportMeta.htm"));
            Assert.Contains("name='F-Pump'", html);
            Assert.Contains("name='F-PumpStation'", html);
            Assert.Contains("name='T-_TxGroup_States'", html);
        }

        [Fact]
        public void ReportFunctionShowsThePropertysRangeFromItsFunction()
        {
            string proj = Project();
            Run("pvss-trigger", proj, "ReportFunction");
            // The range cell comes from Pump's Speed property, with 1800 as its upper bound.
            Assert.Contains("<td>Speed</td><td>Int32</td><td>[Int32.Min, 1800](0)</td>", File.ReadAllText(Path.Combine(proj, "Log", "ReportMeta.htm")));
        }

        [Fact]
        public void AlarmCheckCnsReportsExternalNodesMissingInTheNameService()
        {
            // The example's external node "Plant/Hall D/Pump9" has no name-service node.
            Assert.Contains("result: 1 items", Run("pvss-trigger", Project(), "AlarmCheckCNS"));
        }

        [Fact]
        public void FunctionChecksReportWhatTheyFind()
        {
            string proj = Project();
            // The type check finds 7 items, among them Pump2 as an instance without general
            // config, a missing SuppressAlarms property and _Func_Valve without general config.
            string t = Run("pvss-trigger", proj, "CheckTypeFunction");
            Assert.Contains("result: 7 items\n  Type Pump: Following is a list of instantiations, which are missing their general config", t);
            Assert.Contains("\n  Pump2\n  Type Pump: Missing SuppressAlarms property\n  _Func_Valve: missing general config", t);
            Assert.Contains("\n  Valve1\n", t);
            // Of the semantic functions, only PumpStation lacks its general config.
            Assert.Contains("result: 1 items\n  _Func_PumpStation: missing general config", Run("pvss-trigger", proj, "CheckSemanticFunction"));
        }

        [Fact]
        public void SemanticCheckListsTheAutoInsertedRulesOfItsMappers()
        {
            string proj = Project();
            // Lamp's Zone mapper and Zone's fall-back mapper each mark the Light rule with
            // autoInsert. The Dim rule has no such mark.
            File.AppendAllText(Path.Combine(proj, "dp.txt"), "type _Func_Lamp = _GmsTypeFunction\ntype _Func_Zone = _GmsFunction\n"
                + "_Func_Lamp.Xml = <Function name=\"Lamp\" kind=\"Type\"><Property name=\"On\" type=\"Bool\" /><Mapper name=\"Zone\"><Rule name=\"Light\" property=\"On\" autoInsert=\"true\" /></Mapper></Function>\n"
                + "_Func_Zone.Xml = <Function name=\"Zone\" kind=\"Semantic\"><Property name=\"Light\" type=\"Bool\" /><MapperFallback name=\"Zone\"><Rule name=\"Light\" property=\"On\" autoInsert=\"true\" /><Rule name=\"Dim\" property=\"On\" /></MapperFallback></Function>\n");
            string o = Run("pvss-trigger", proj, "CheckSemanticFunction");
            // A type function's mapper is named after its semantic function, as Zone-mapper; a
            // fall-back mapper is reported as "fall back mapper".
            Assert.Contains("\n  Type Lamp: Mapper=Zone-mapper: Contains auto-inserted rules for the hereafter listed properties.", o);
            Assert.Contains("\n  Semantic Zone: Mapper=fall back mapper: Contains auto-inserted rules", o);
            // Rules without autoInsert, here Dim, are not listed.
            Assert.DoesNotContain("Rule=Dim", o);
        }

        [Fact]
        public void CustomizationReportAndDirtyChecksOverTheReplicaLevels()
        {
            string proj = Project();
            // The order matters: the first dirty check finds Pump's Icon changed without its flag,
            // FixBeforeDplExport sets it (result 1), and the second dirty check finds 0 items.
            string o = Run("pvss-trigger", proj, "ReportCustomization", "CheckMissingDirty", "FixBeforeDplExport", "CheckMissingDirty", "CheckConsistency");
            Assert.Contains("result: 2 items\n  Type Pump\n  Type Valve\n", o);
            Assert.Contains("result: 1 items\n  Type Pump: replica 1: Speed: Icon changed without its customization flag\nresult: 1\nresult: 0 items\n", o);
            Assert.Contains("  _Func_PumpStation: missing general config", o);
            string xml = File.ReadAllText(Path.Combine(proj, "Log", "Customization_System1.xml"));
            // Carriage returns are removed first, so the match holds with either line ending.
            Assert.Contains("<P1 n=\"Speed [Int32]\">\n      <A1 n=\"RangeMax\" v=\"1500\">\n        <D1 h1=\"1\" v=\"1800\" />", xml.Replace("\r", ""));
            // A function without customizations still gets an element.
            Assert.Contains("<F n=\"Type Valve\" />", xml);
            Assert.Contains("<td>RangeMax</td><td>1500</td>", File.ReadAllText(Path.Combine(proj, "Log", "Customization_System1.htm")));
        }

        [Fact]
        public void CustomizationReportShowsTheSettingsTextsAsText()
        {
            string proj = Project();
            // The XML escape &amp; stands for a single & in the Icon value.
            string lamp = "<Function name=\"Lamp\" kind=\"Type\"><Property name=\"On\" type=\"Bool\" Icon=\"Pump &amp; Valve.png\" dirty=\"Icon\" /></Function>\n";
            File.AppendAllText(Path.Combine(proj, "dp.txt"), "type _Func_Lamp = _GmsTypeFunction\n_Func_Lamp.Xml = " + lamp + "_Func_Lamp.XmlMaster.1 = " + lamp
                + "_Func_Lamp.XmlMaster.0 = <Function name=\"Lamp\" kind=\"Type\"><Property name=\"On\" type=\"Bool\" Icon=\"&lt;none&gt;\" /></Function>\n");
            Run("pvss-trigger", proj, "ReportCustomization");
            Assert.Contains("<tr><td>Icon</td><td>&lt;none&gt;</td><td><span class='badge badge-warning'>A</span><br/>Pump &amp; Valve.png</td>",
                File.ReadAllText(Path.Combine(proj, "Log", "Customization_System1.htm")));
        }

        [Fact]
        public void HistoricalDevicesAreTheDriverServedElementsWithoutActiveAddress()
        {
            // The check lists Pump2.Speed and Valve1.Position, one item per line.
            Assert.Contains("result: 2 items\n  Pump2.Speed\n  Valve1.Position\n", Run("pvss-trigger", Project(), "AlarmCheckHistoricalDevices"));
        }

        [Fact]
        public void UnitTestTriggerWritesThroughItsDropperChainAndRepliesForAnyArgument()
        {
            string o = Run("pvss-trigger", Project(), "UnitTest", "1");
            // The chain runs e3, e1, e2: e2's value reaches DpeGmsInt1 last, e1's later entry DpePvssInt1.
            Assert.Contains("Engine_DropperVariant1.DpeGmsInt1 = 10\n", o);
            Assert.Contains("Engine_DropperVariant1.DpePvssInt1 = 2000\n", o);
            // With argument 0, the trigger still replies with a result, but no
            // Engine_DropperVariant value is printed.
            string none = Run("pvss-trigger", Project(), "UnitTest", "0");
            Assert.Contains("result:", none);
            Assert.DoesNotContain("Engine_DropperVariant", none);
        }

        [Fact]
        public void TraceLevelAndInjectedWork()
        {
            // The run traces a message under S1, sets trace level 3 and injects work.
            string o = Run("pvss-trace", Project(), "S1", "hello", "level:3", "inject:work");
            Assert.Contains("TRC: [S1] hello", o);
            Assert.Contains("MARK: mark", o);
            // The injected work runs on the dispatcher thread before the trace level is printed.
            Assert.Contains("injected: work on Eng#Dispatcher#\ntrace level: 3", o);
        }
    }
}
