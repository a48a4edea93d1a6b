/*
 * Exercises the NC services API end to end against an NC device whose state (variables, alarms,
 * files, drives, tools, panel keys) the tests set and inspect directly through NcDevice. The
 * constructor runs before each test and presets the option word, so every service can be created.
 * Asynchronous calls are checked by having the callback set a ManualResetEvent and waiting on it
 * with the shared Wait timeout. Notifications with no completion signal are checked by polling
 * with short sleeps. Tests that need fresh static state, or a process whose unhandled exceptions
 * can be observed, run in a separate AppDomain or child process.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using NcServices;
using Siemens.Elsavel.Operate.Services;
using Xunit;
using DriveType = Siemens.Elsavel.Operate.Services.DriveType;

namespace Tests.Part002
{
    /// <summary>
    /// The NC device services API over TelriVio and the NC device stand-in. The device starts without the option bit;
    /// each test preloads it (its own call), so the services begin behind the option check.
    /// </summary>
    [Collection("NC device")]
    public class OperateServicesTests
    {
        /// <summary>
        /// Upper bound for every WaitOne on a callback. A missed callback fails the test after 20
        /// seconds instead of hanging it.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        public OperateServicesTests()
        {
            // xUnit builds a new instance for each test, so this preset runs before every test. In
            // a fresh AppDomain the static NcDevice state does not see it, which
            // ServicesNeedTheOption relies on.
            NcDevice.Variables.Preset(NcDevice.OptionWord, 0x80000UL);
        }

        static string Temp(string name)
        {
            // All tests share one folder under the system temp path. CreateDirectory does nothing
            // if the folder already exists.
            string dir = Path.Combine(Path.GetTempPath(), "part002-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void DataSvcWritesAndReadsVariablesSingleMultipleAndAsync()
        {
            using (var ds = new DataSvc())
            {
                // One Write call carries two items of different types, an NC parameter as a double
                // and a DB byte as an int. The read back below compares both by value and type.
                ds.Write(new[] { new Item("/Channel/Parameter/R[1]", 1.5), new Item("DB19.DBB22", 7) });
                var items = new[] { new Item("/Channel/Parameter/R[1]"), new Item("DB19.DBB22") };
                // Read fills Value on the items passed in, so the asserts check the same array
                // objects.
                ds.Read(items);
                Assert.Equal(1.5, items[0].Value);
                Assert.Equal(7, items[1].Value);

                var done = new ManualResetEvent(false);
                Item read = null;
                // The callback runs on another thread. It stores the item and releases the waiting
                // test thread.
                ds.ReadAsync(new Item("DB19.DBB22"), (g, it, st) => { read = it; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                Assert.Equal(7, read.Value);

                // The next read started from a read's callback.
                done.Reset();
                // The outer callback starts a second read before it returns. The test passes only
                // if that nested request is accepted and its callback arrives, so only the inner
                // callback sets done.
                ds.ReadAsync(new Item("DB19.DBB22"), (g, it, st) => ds.ReadAsync(new Item("/Channel/Parameter/R[1]"), (g2, it2, st2) => { read = it2; done.Set(); }));
                Assert.True(done.WaitOne(Wait));
                Assert.Equal(1.5, read.Value);
                // Gives the outer callback time to return before the synchronous reads below use
                // the same service.
                Thread.Sleep(50);

                var unknown = new Item("/Nck/NoSuchVariable");
                // A single unknown path makes Read throw, and the message must contain "not
                // known".
                var ex = Assert.Throws<Siemens.Elsavel.Operate.Services.DataSvcException>(() => ds.Read(unknown));
                Assert.Contains("not known", ex.Message);

                // Several items with one unknown path: each known item gets its value, the unknown one none.
                var mixed = new[] { new Item("DB19.DBB22"), new Item("/Nck/NoSuchVariable"), new Item("/Channel/Parameter/R[1]") };
                ds.Read(mixed);
                // Boxed int 7, null and double 1.5 must match element by element, so the order and
                // the types of the values both count.
                Assert.Equal(new object[] { 7, null, 1.5 }, mixed.Select(i => i.Value).ToArray());
            }
        }

        [Fact]
        public void DataSvcSubscriptionReportsChangesUntilUnsubscribed()
        {
            using (var ds = new DataSvc())
            using (var writer = new DataSvc())
            {
                // A concurrent queue, because the change callback runs on a service thread while
                // the test thread reads the queue.
                var seen = new System.Collections.Concurrent.ConcurrentQueue<object>();
                ItemChanged cb = (g, it, st) => seen.Enqueue(it.Value);
                // A subscription the NC refuses leaves none behind.
                Assert.Throws<Siemens.Elsavel.Operate.Services.DataSvcException>(() => ds.Subscribe(cb, new Item("/Nck/NoSuchVariable")));
                // Uses the same callback that was refused above. A leftover refused subscription
                // would make the unsubscribe below ambiguous.
                ds.Subscribe(cb, new Item("/Channel/Parameter/R[2]"));
                // A separate DataSvc does the write, because the subscribing instance refuses
                // synchronous reads (see the busy assert) and so may not be used for it.
                writer.Write(new Item("/Channel/Parameter/R[2]", 4.0));
                // Polls for at most 200 × 10 ms = 2 s until the subscribed value 4.0 has been
                // reported.
                for (int i = 0; i < 200 && !seen.Contains(4.0); i++) Thread.Sleep(10);
                Assert.Contains(4.0, seen);
                // While a subscription is active on this instance, a synchronous Read is expected
                // to throw DataSvcBusyException.
                Assert.Throws<DataSvcBusyException>(() => ds.Read(new Item("/Channel/Parameter/R[2]")));
                ds.UnSubscribe(cb);
                // Lets notifications already on their way arrive before the count is taken.
                // Without the pause a late 4.0 could be counted as a change after unsubscribing.
                Thread.Sleep(100);
                int count = seen.Count;
                writer.Write(new Item("/Channel/Parameter/R[2]", 5.0));
                Thread.Sleep(200);
                // After 200 ms the count must still be the same, so the write of 5.0 must not have
                // reached the removed callback.
                Assert.Equal(count, seen.Count);
            }
        }

        [Fact]
        public void VariableListXmlCarriesLimitsAndTexts()
        {
            using (var ds = new DataSvc())
            {
                var done = new ManualResetEvent(false);
                string xml = null;
                // Asks for the variable list of the NC area and TEA type. The XML arrives as one
                // string in the callback.
                ds.GetVariablelistAsync(NCU_AREA.NC, ACX_TYPE.TEA, 0, (g, list) => { xml = list; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                var doc = new System.Xml.XmlDocument();
                doc.LoadXml(xml);
                // The list is expected to hold exactly two limits elements: 2 + 1 = 3.
                Assert.Equal(3, doc.GetElementsByTagName("limits").Count + 1);
                Assert.Contains("CLOCK_CYCLE", xml);
                // Same pause as after the earlier async reads, before synchronous calls on this
                // service.
                Thread.Sleep(50);
                // Looks up the English description of machine data 10100 with -1 as the index
                // argument.
                Assert.Equal("Mode of the main spindle", ds.GetVariableDescription(10100, -1, NCU_AREA.NC, ACX_TYPE.TEA, 0, "eng"));
                // That machine data is expected to have three value descriptions.
                Assert.Equal(3, ds.GetVariableValueDescription(10100, NCU_AREA.NC, ACX_TYPE.TEA, 0, "eng").Length);
            }
        }

        [Fact]
        public void AlarmsAreSetAcknowledgedAndResetWithEvents()
        {
            // As in the console start: no synchronization context, which would wait for the alarm service's endless sender.
            SynchronizationContext.SetSynchronizationContext(null);
            // Alarms are described in English. The other two constructor arguments are passed as
            // given.
            using (var al = new AlarmSvc("eng", "", 20))
            {
                var events = new System.Collections.Concurrent.ConcurrentQueue<Alarm>();
                // This handler queues every event of a batch, so the states can be checked in
                // order later.
                al.SubscribeEvents((g, evs) => { foreach (var e in evs) events.Enqueue(e); });
                // A client that fails stops no delivery to the others.
                al.SubscribeEvents((g, evs) => { throw new InvalidOperationException("client fault"); });
                // The source must be one the service lists. The Same assert below checks that this
                // instance is kept on the alarm.
                var hmi = al.Sources.First(s => s.Name == "HMI");
                var alarm = new Alarm(DateTime.Now, "") { Id = 700100, Source = hmi, Parameters = new[] { "p1" } };
                // The alarm is passed by ref, so the service can update it. The state is read from
                // the variable afterwards.
                al.SetAcknowledgeAlarm(ref alarm);
                Assert.Equal(AlarmState.ALARM_COMING_TOACK, alarm.State);
                Assert.Same(hmi, alarm.Source);
                var warning = new Alarm(DateTime.Now, "") { Id = 700101, Source = hmi, Parameters = new string[0] };
                al.SetWarning(ref warning);
                al.ResetAlarm(alarm);
                // A warning cannot be cleared with ResetAlarm; it needs ResetWarning, which the
                // next line calls.
                Assert.Throws<Siemens.Elsavel.Operate.Services.AlarmSvcException>(() => al.ResetAlarm(warning));
                al.ResetWarning(warning);
                al.AcknowledgeAlarm(alarm);
                // Polls for at most 300 × 10 ms = 3 s until three events for alarm 700100 have
                // arrived. Warning events are filtered out by Id.
                for (int i = 0; i < 300 && events.Count(e => e.Id == 700100) < 3; i++) Thread.Sleep(10);
                // Expects one event each for set, reset and acknowledge, in that order, even
                // though a second handler throws on every batch.
                Assert.Equal(new[] { AlarmState.ALARM_COMING_TOACK, AlarmState.ALARM_CAME_GOING_TOACK, AlarmState.ALARM_CAME_GONE_ACKING },
                    events.Where(e => e.Id == 700100).Select(e => e.State).ToArray());
                // After reset and acknowledge, neither the alarm nor the warning may remain in the
                // device's active list.
                Assert.DoesNotContain(NcDevice.Alarms.Active, a => a.Id == 700100 || a.Id == 700101);
            }
        }

        [Fact]
        public void PiCommandsRunAndTheNcLoginIsRefused()
        {
            // The using disposes the service right after Start. The device's PI log must then end
            // with the command name.
            using (var pi = new PiSvc(new[] { "/NC", "201", "_N_F_COPY" })) pi.Start();
            Assert.Contains(NcDevice.Pi.Log, l => l.EndsWith("_N_F_COPY"));
            // A login PI with a password argument must be refused with PiSvcException.
            using (var login = new PiSvc(new[] { "/NC", "001", "secret", "_N_LOGIN_" }))
                Assert.Throws<Siemens.Elsavel.Operate.Services.PiSvcException>(() => login.Start());
        }

        [Fact]
        public void NodesFilesAndDevicesFollowTheNcFileTree()
        {
            string local = Temp("prog.mpf");
            File.WriteAllText(local, "G1 X5\n");
#pragma warning disable 618
            // The obsolete-member warning is suppressed only around this call. It puts the local
            // file into the NC workpiece folder that the Node path below addresses.
            new DomainSvc().Download(local, "/_N_WKS_DIR/_N_PROG_MPF");
#pragma warning restore 618
            using (var node = new Node("//NC/WKS.DIR/PROG.MPF"))
            {
                Assert.True(node.Exists);
                Assert.True(node.IsNcNode);
                // The size is the byte count of "G1 X5\n": five characters and a newline, 6 in
                // all.
                Assert.Equal(6, node.Attributes.Size);
                // Setting AccessRights is expected to take effect at once, as the read-back of
                // Write shows.
                node.AccessRights = new ControlAccessRights { Write = AccessLevel.USER, Delete = AccessLevel.USER };
                Assert.Equal(AccessLevel.USER, node.AccessRights.Write);
            }
            using (var fs = new FileSvc())
            {
                var done = new ManualResetEvent(false);
                FileSvcStatus status = null;
                fs.DeleteAsync(new Node("//NC/WKS.DIR/PROG.MPF"), (g, st) => { status = st; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                // The delete is expected to be refused, which is why the listing below still finds
                // PROG.MPF.
                Assert.False(status.Ok);

                done.Reset();
                Node[] listed = null;
                // Listing the folder returns Node objects whose LogicalPath uses the // form.
                fs.ListAsync(new Node("//NC/WKS.DIR"), (g, nodes, st) => { listed = nodes; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                Assert.Contains(listed, n => n.LogicalPath == "//NC/WKS.DIR/PROG.MPF");
            }
            var dev = new Device("USB");
            string mounted = null;
            // The first handler records the mount path. The second, for unmount, does nothing.
            dev.Subscribe(p => mounted = p, p => { });
            NcDevice.Files.SetMounted("USB", true);
            // Polls for at most 1 s until the mount notice has set the path.
            for (int i = 0; i < 100 && mounted == null; i++) Thread.Sleep(10);
            Assert.Equal("//USB", mounted);
            Assert.Equal(DeviceType.REMOVABLE, dev.DeviceType);
            Assert.True(dev.FreeSpace > 0);
            // Unsubscribe before unmounting, so the second Device below gets fresh notices only.
            dev.UnSubscribe();
            NcDevice.Files.SetMounted("USB", false);

            // A mount notice while the client still handles the previous one reaches it too.
            var gate = new ManualResetEvent(false);
            var paths = new System.Collections.Concurrent.ConcurrentQueue<string>();
            var dev2 = new Device("USB");
            // The handler blocks on the gate after recording its path. Mount, unmount and mount
            // then all happen while the first notice is still being handled.
            dev2.Subscribe(p => { paths.Enqueue(p); gate.WaitOne(Wait); }, p => { });
            NcDevice.Files.SetMounted("USB", true);
            NcDevice.Files.SetMounted("USB", false);
            NcDevice.Files.SetMounted("USB", true);
            gate.Set();
            // After the gate opens, both mount notices are expected: two "//USB" entries, the
            // unmount going to the empty handler.
            for (int i = 0; i < 100 && paths.Count < 2; i++) Thread.Sleep(10);
            Assert.Equal(new[] { "//USB", "//USB" }, paths);
            dev2.UnSubscribe();
            // Leaves the device unmounted, as the test found it.
            NcDevice.Files.SetMounted("USB", false);
        }

        [Fact]
        public void SetupArchiveIsWrittenDescribedAndReadBack()
        {
            string arc = Temp("setup.arc");
            // Removes an archive from an earlier run. File.Delete does not throw when the file is
            // missing.
            File.Delete(arc);
            // Puts a subroutine on the NC so the archive has an entry that can be deleted and
            // restored below.
            NcDevice.Files.Put("//NC/SPF.DIR/SUB1.SPF", System.Text.Encoding.ASCII.GetBytes("M17\n"));
            using (var svc = new ArchiveSvc())
            {
                var done = new ManualResetEvent(false);
                ArchiveSvcStatus result = null;
                // Only the NCU component is archived. Creator and comment are stored and read back
                // by GetCreator and GetComment.
                svc.CreateSetupArchiveAsync(arc, new[] { SetupArchiveComponent.Ncu }, null, "tester", "line one", (g, st) => { result = st; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                // The last status the callback sees must be ListCompleted.
                Assert.Equal(ArchiveSvcRequest.ListCompleted, result.Request);
                Assert.Equal(ArchiveType.Setup, svc.GetType(arc));
                Assert.Equal("tester", svc.GetCreator(arc));
                Assert.Equal("line one", svc.GetComment(arc));
                // Archive entries are listed with a leading "%".
                Assert.Contains("%//NC/SPF.DIR/SUB1.SPF", svc.GetEntries(arc));

                // Deleting the file first makes its reappearance prove that the archive read
                // restored it.
                NcDevice.Files.Delete("//NC/SPF.DIR/SUB1.SPF");
                done.Reset();
                // The confirm handler answers yes to each question the read asks.
                svc.ReadArchiveAsync(arc, (g, st) => { result = st; done.Set(); }, null, (Guid g, ArchiveSvcStatus st, ref bool confirm) => confirm = true);
                Assert.True(done.WaitOne(Wait));
                Assert.NotNull(NcDevice.Files.Find("//NC/SPF.DIR/SUB1.SPF"));

                // A status callback that fails: the read still completes, and the service takes the next job.
                Thread.Sleep(100);
                done.Reset();
                // A missing archive together with a throwing confirm handler: the completion
                // callback must still fire.
                svc.ReadArchiveAsync(Temp("missing.arc"), (g, st) => { result = st; done.Set(); }, null, (Guid g, ArchiveSvcStatus st, ref bool confirm) => { throw new InvalidOperationException("client fault"); });
                Assert.True(done.WaitOne(Wait));
                Thread.Sleep(100);
                // A later call on the same service still succeeds, so the failed job did not leave
                // the service stuck.
                Assert.Contains("%//NC/SPF.DIR/SUB1.SPF", svc.GetEntries(arc));
            }
        }

        [Fact]
        public void ArchiveReadReportsTheQuestionAskedBeforeTheCallReturns()
        {
            string arc = Temp("question.arc");
            var done = new ManualResetEvent(false);
            using (var svc = new ArchiveSvc())
            {
                // Creates a user archive holding one NC file. The service is disposed before the
                // read, which uses a new instance.
                svc.CreateUserArchiveAsync(arc, new[] { "//NC/MPF.DIR/MAIN.MPF" }, false, false, "tester", "", (g, st) => done.Set());
                Assert.True(done.WaitOne(Wait));
            }
            done.Reset();
            var seen = new System.Collections.Generic.List<string>();
            using (var svc = new ArchiveSvc())
            {
                // The NC asks whether to read the archive at once, before ReadArchiveAsync returns.
                svc.ReadArchiveAsync(arc, (g, st) => done.Set(), (g, p, item) => seen.Add(p + "% " + item), (Guid g, ArchiveSvcStatus st, ref bool confirm) => { seen.Add(st.Request.ToString()); confirm = true; });
                Assert.True(done.WaitOne(Wait));
            }
            // The confirm question is recorded first, then the progress of the single entry, then
            // the completion status.
            Assert.Equal(new[] { "ConfirmReadArchive", "100% //NC/MPF.DIR/MAIN.MPF", "ListCompleted" }, seen);
        }

        [Fact]
        public void SetupArchiveOfDrivesHmiAndCompileCyclesIsRestored()
        {
            string arc = Temp("components.arc");
            // NotSpecified is passed along with the four named components. The entries below cover
            // both drive formats, HMI data and compile cycles.
            var components = new[] { SetupArchiveComponent.NotSpecified, SetupArchiveComponent.DrivesAscii, SetupArchiveComponent.DrivesBinary, SetupArchiveComponent.Hmi, SetupArchiveComponent.CompileCycles };
            using (var svc = new ArchiveSvc())
            {
                var done = new ManualResetEvent(false);
                svc.CreateSetupArchiveAsync(arc, components, null, "tester", "", (g, st) => done.Set());
                Assert.True(done.WaitOne(Wait));
                // Without this pause GetEntries could reach the service while it is still busy
                // with the finished job.
                Thread.Sleep(100);   // the service is free again just after its completed callback
                string[] entries = svc.GetEntries(arc);
                Assert.Contains("%DRIVE_ASCII:SERVO_003", entries);
                Assert.Contains("%DRIVE_BINARY:SERVO_003", entries);
                Assert.Contains("%//CF_CARD/HMI/SETTINGS.INI", entries);
                Assert.Contains("%//CF_CARD/CC/CC1.ELF", entries);

                // Changes drive 3's parameter 1073 after archiving. The restore below must set it
                // back to the archived value.
                NcDevice.Drives.Find(3).Parameters[1073] = 1;
                NcDevice.Files.Delete("//CF_CARD/HMI/SETTINGS.INI");
                NcDevice.Files.Delete("//CF_CARD/CC/CC1.ELF");
                done.Reset();
                svc.ReadArchiveAsync(arc, (g, st) => done.Set(), null, (Guid g, ArchiveSvcStatus st, ref bool confirm) => confirm = true);
                Assert.True(done.WaitOne(Wait));
            }
            // 300 is the value the archive holds, and it overwrote the 1 set before the read.
            Assert.Equal(300, NcDevice.Drives.Find(3).Parameters[1073]);
            Assert.NotNull(NcDevice.Files.Find("//CF_CARD/HMI/SETTINGS.INI"));
            Assert.NotNull(NcDevice.Files.Find("//CF_CARD/CC/CC1.ELF"));
        }

        [Fact]
        public void DrivesAreListedSelectedAndTheirParametersRoundTrip()
        {
            using (var svc = new DrivesSvc())
            {
                // Two entries of DriveType.Drive are expected.
                Assert.Equal(2, svc.ListDrives(DriveType.Drive).Length);
                // Selecting by name returns the drive with axis number 2.
                Drive y = svc.SelectDrive("Y1");
                Assert.Equal(DriveType.Drive, y.DriveType);
                Assert.Equal(2, y.AxisNumber);

                var done = new ManualResetEvent(false);
                string topology = null;
                svc.ReadActualTopologyAsync((g, xml, st) => { topology = xml; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                Assert.Contains("SERVO_004", topology);

                string file = Temp("params.txt");
                done.Reset();
                DrivesSvcStatus status = null;
                // The Node wraps a local file path. The service writes the drives' ASCII
                // parameters there.
                svc.GetASCIIParameterFileAsync(new Node(file), (g, st) => { status = st; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                Assert.True(status.Ok);
                // Edits the text line for drive 4's p1074 from 400 to 123. If that exact text is
                // missing, Replace changes nothing and the check below fails.
                File.WriteAllText(file, File.ReadAllText(file).Replace("SERVO_004:p1074=400", "SERVO_004:p1074=123"));
                done.Reset();
                svc.PutASCIIParameterFileAsync(new Node(file), (g, st) => { status = st; done.Set(); });
                Assert.True(done.WaitOne(Wait));
                // The upload must reach the device, so the edited parameter reads 123.
                Assert.Equal(123, NcDevice.Drives.Find(4).Parameters[1074]);
            }
        }

        [Fact]
        public void TraceRecordsTheVariablesOfItsSetup()
        {
            // Five samples of one NC parameter. The result is expected to hold five r elements.
            string setup = "<traceSetup samples=\"5\" period=\"5\"><dataSignal name=\"/Channel/Parameter/R[3]\"/></traceSetup>";
            using (var rec = new TraceDataRecorder(setup))
            {
                var done = new ManualResetEvent(false);
                string xml = null;
                // The cast picks the Subscribe overload for XML data. The handler keeps the last
                // XML delivered.
                rec.Subscribe((NewXmlData)(x => xml = x));
                // A second handler leaving keeps the first one's data and the completion coming.
                NewXmlData other = x => { };
                rec.Subscribe(other);
                rec.UnSubscribe(other);
                // The finished and error handlers both release the wait, so the State check tells
                // the two apart.
                rec.Subscribe(() => done.Set(), e => done.Set());
                rec.Start();
                Assert.True(done.WaitOne(Wait));
                // Stopped is the state expected once the recording has completed.
                Assert.Equal(TraceDataRecorderState.Stopped, rec.State);
                Assert.Equal(5, new System.Xml.XmlDocument { InnerXml = xml }.GetElementsByTagName("r").Count);
                rec.Dispose();   // the using disposes it once more
            }
        }

        [Fact]
        public void TraceWithoutTheOptionReportsItAndTheStartEnds()
        {
            // A process of its own: the test runner swallows exceptions of finalizers, the start does not.
            string setup = Temp("trace.xml");
            // An empty setup, since the run is expected to stop at the option check.
            File.WriteAllText(setup, "<traceSetup/>");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(typeof(Start.Program).Assembly.Location));
            // Starts this test assembly's Start program under mono with the nc-trace command.
            // Standard error is redirected so it can be read.
            var psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\" nc-trace \"" + setup + "\" 10") { RedirectStandardError = true, UseShellExecute = false };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                // Reads all of standard error before waiting, so a full pipe cannot block the
                // child while the test waits.
                string err = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                Assert.Contains("Option P66 missing", err);
                // The missing option must be reported as a message and exit code 1, not as an
                // unhandled exception.
                Assert.DoesNotContain("Unhandled", err);
                Assert.Equal(1, p.ExitCode);
            }
        }

        [Fact]
        public void TripRecorderWatchesEventsAndWritesItsLog()
        {
            string log = Temp("trip.log");
            // Only the two events given are watched, as TripEvents confirms.
            using (var trip = new TripRecorder("tester", new[] { TripEvents.HmiStartup, TripEvents.AlarmComing }))
            {
                trip.Start();
                Assert.Equal(new[] { TripEvents.HmiStartup, TripEvents.AlarmComing }, trip.TripEvents);
                trip.Write("spindle stopped");
                trip.Stop();
                trip.GetTripLog(log);
                // An export that fails on the way is not reported as completed.
                var completed = new ManualResetEvent(false);
                // The target folder does not exist, so the export fails on the way.
                trip.GetTripLogAsync(Temp("no-such-dir/trip.log"), g => completed.Set());
                // Waits 2 s and requires that no completion was reported.
                Assert.False(completed.WaitOne(2000));
            }
            // The log written before the using ended must hold the written line with the creator
            // prefix.
            Assert.Contains("[tester/0] spindle stopped", File.ReadAllText(log));
        }

        [Fact]
        public void ToolActionsReachTheSubscriber()
        {
            using (var svc = new ToolMngmntSvc(1))
            {
                ToolMngmntSvc.ToolInfo[] got = null;
                // Stores the last batch of tool infos from the subscription.
                svc.Subscribe((g, infos) => got = infos);
                // The subscriber is expected to have been called by the time Act returns, since
                // got is read at once without waiting.
                NcDevice.Tools.Act(1, new ToolEvent { Action = 1, Ident = "DRILL_8", DuploNo = 1, TNo = 12 });
                // Single also checks that exactly one info arrived for the one event.
                Assert.Equal("DRILL_8", got.Single().toolIdent);
                Assert.Equal(ToolMngmntSvc.ToolAction.TOOL_CREATED, got[0].action);
            }
            // Constructing the service with 9 is expected to throw ToolMngmntSvcException.
            Assert.Throws<ToolMngmntSvcException>(() => new ToolMngmntSvc(9));
        }

        [Fact]
        public void ControlPanelKeysArriveAsMcpRequests()
        {
            using (var ast = new AstSvc())
            {
                var got = new System.Collections.Generic.List<string>();
                // Records each request with its second argument, which the test gives as the
                // second Press value.
                ast.Subscribe((r, ch) => got.Add(r + "/" + ch));
                NcDevice.Panel.Press(2, 1);
                NcDevice.Panel.Press(42, 2);
                // Key 2 maps to NcStart and key 42 to None. Each arrives before Press returns, in
                // order.
                Assert.Equal(new[] { "NcStart/1", "None/2" }, got);
            }
        }

        /// <summary>The context of a UI thread that is busy: what is posted to it does not run.</summary>
        class HeldContext : SynchronizationContext
        {
            /// <summary>
            /// Drops every posted callback, so any subscribe step that waits for posted work would
            /// never finish.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { }
        }

        static void WaitHmi(bool running)
        {
            // Polls for at most 400 × 50 ms = 20 s until the HMI reaches the wanted state, then
            // asserts it.
            for (int i = 0; i < 400 && Infrastructure.IsHmiRunning() != running; i++) Thread.Sleep(50);
            Assert.Equal(running, Infrastructure.IsHmiRunning());
        }

        [Fact]
        public void InfrastructureFollowsTheHmiSystemManager()
        {
            // Language and resolution passed here are what CurrentLanguage and CurrentResolution
            // report below.
            HmiHost.Start("deu", "1024x768");
            try
            {
                Assert.True(Infrastructure.IsHmiRunning());
                Infrastructure.SelectChannel(2);
                Assert.Equal(2, Infrastructure.ChannelNumber);
                Infrastructure.SwitchToArea("AreaDiagnosis");
                Assert.Equal("AreaDiagnosis", Infrastructure.ActiveArea);
                Assert.Equal("deu", Infrastructure.CurrentLanguage);
                Assert.Equal(1024, Infrastructure.CurrentResolution.X);
                // Selecting channel 9 is expected to throw InfrastructureException.
                Assert.Throws<InfrastructureException>(() => Infrastructure.SelectChannel(9));

                // A UI thread subscribes and unsubscribes the access level; while it waits, nothing posted to it runs.
                var ui = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new HeldContext());
                    AccessLevelChanged cb = level => { };
                    Infrastructure.SubscribeAccessLevelChanged(cb);
                    Infrastructure.UnSubscribeAccessLevelChanged(cb);
                }) { IsBackground = true };
                ui.Start();
                // The Join succeeds only if subscribing and unsubscribing returned without running
                // anything posted to the thread's context.
                Assert.True(ui.Join(Wait));

                // The host program ends and starts again; the infrastructure follows it.
                var states = new System.Collections.Concurrent.ConcurrentQueue<bool>();
                // Queues each reported running state, so the sequence can be compared after
                // restart and shutdown.
                Infrastructure.SubscribeOperateStateChanged(states.Enqueue);
                Infrastructure.RestartHmi();
                WaitHmi(false);
                WaitHmi(true);
                // The area chosen before the restart is expected to be active again afterwards.
                Assert.Equal("AreaDiagnosis", Infrastructure.ActiveArea);
                Infrastructure.ShutdownHmi(false);
                WaitHmi(false);
                // Four state changes are expected in this order: true, false, true, false.
                Assert.Equal(new[] { true, false, true, false }, states);
                // No slsmhmihost process may remain after the shutdown.
                Assert.Empty(System.Diagnostics.Process.GetProcessesByName("slsmhmihost"));
            }
            finally
            {
                // Runs even when an assert fails, so the host does not stay up for later tests.
                HmiHost.Stop();
            }
        }

        static void InFreshDomain(string name, CrossAppDomainDelegate body, string configFile)
        {
            // The new domain loads from the same base directory, and can be given its own
            // configuration file.
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile };
            AppDomain domain = AppDomain.CreateDomain(name, null, setup);
            // DoCallBack runs the static method inside the new domain, with that domain's static
            // state. The finally unloads the domain even when an assertion inside it fails.
            try { domain.DoCallBack(body); }
            finally { AppDomain.Unload(domain); }
        }

        static void ServicesNeedTheOption()
        {
            // The device here has not been preset, so both constructors are expected to throw
            // OperateMissingOptionException.
            Assert.Throws<OperateMissingOptionException>(() => new DataSvc());
            Assert.Throws<OperateMissingOptionException>(() => new PiSvc(new[] { "/NC", "001", "_N_LOGOUT" }));
            // Presets the option word with a different value, after which a DataSvc can be created
            // and disposed.
            NcDevice.Variables.Preset(NcDevice.OptionWord, 0x10000000UL);
            new DataSvc().Dispose();
        }

        [Fact]
        public void ServicesRefuseWithoutTheOptionBit()
        {
            // Runs in a fresh domain, so the constructor's preset does not apply.
            InFreshDomain("option", ServicesNeedTheOption, null);
        }

        static void WriteUserLog()
        {
            // The warning carries the number 17 and its text. The log is expected to contain "User
            // = coolant low".
            Logging.LogWarning(17, "coolant low");
        }

        [Fact]
        public void LoggingWritesThroughTheConfiguredListener()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Deletes any older log, so the reads below see only this run's output.
            File.Delete(Path.Combine(dir, "NetApi.log"));
            // The fresh domain reads NetApi.config, so logging goes through the listener
            // configured there.
            InFreshDomain("log", WriteUserLog, Path.Combine(dir, "NetApi.config"));
            string log = File.ReadAllText(Path.Combine(dir, "NetApi.log"));
            // The configured listener is expected to write a start line before the user message.
            Assert.Contains("Logging Started", log);
            Assert.Contains("User = coolant low", log);
        }
    }
}
