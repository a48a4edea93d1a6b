/*
 * Registers console commands that each exercise one NC services class (data, alarms, PI, files,
 * domains, devices, archives, drives, trace, trip, tools, panel, HMI, logging) against the
 * in-process NC device. Each command builds its service in a using block, calls it, and prints
 * what comes back or what its callbacks report. Asynchronous calls signal a ManualResetEvent from
 * their completion callback. Done waits on that event for up to Wait and turns a timeout into exit
 * code 1. Several commands drive NcDevice.Files, Tools or Panel directly, so that the
 * subscriptions they opened have events to print. nc-hmi brackets its work with HmiHost.Start and
 * a finally-guarded HmiHost.Stop, and nc-log runs Logging inside a separate AppDomain.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NcServices;
using Siemens.Elsavel.Operate.Services;

namespace Start
{
    /// <summary>002: the NC device services API, as an application uses it. The NC device is the in-process stand-in
    /// (stubs/NcServices); it starts with no option bit, so the services that need the option report it missing.</summary>
    static class Part002
    {
        /// <summary>
        /// One timeout shared by Done and WaitHmi: 20 seconds for each completion callback and for
        /// each HMI state change.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        /// <summary>
        /// Turns a command-line value into the most specific type. It tries int first, then double
        /// under the invariant culture so the decimal point does not depend on the machine's
        /// locale, and otherwise keeps the text. For example "3" becomes int 3, "2.5" becomes
        /// double 2.5, "1e3" becomes double 1000, and "on" stays the string "on".
        /// </summary>
        static object Parse(string s)
        {
            int i; double d;
            if (int.TryParse(s, out i)) return i;
            if (double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) return d;
            return s;
        }

        /// <summary>
        /// Blocks until the completion callback sets the event or Wait elapses. Returns 0 on
        /// success; on timeout it prints "&lt;what&gt; timed out" and returns 1, which callers pass
        /// on as their exit code.
        /// </summary>
        static int Done(ManualResetEvent done, string what)
        {
            if (done.WaitOne(Wait)) return 0;
            Console.WriteLine(what + " timed out");
            return 1;
        }

        /// <summary>Waits until the HMI infrastructure sees the host running (or not), as it learns from the host process.</summary>
        static void WaitHmi(bool running)
        {
            // Polls every 50 ms until IsHmiRunning matches the wanted state or 20 seconds have
            // passed. A timeout is not reported here; the caller's later output shows the state
            // actually reached.
            for (DateTime end = DateTime.Now + Wait; Infrastructure.IsHmiRunning() != running && DateTime.Now < end; ) Thread.Sleep(50);
        }

        /// <summary>
        /// Runs inside the NetApi AppDomain through DoCallBack, whose delegate takes no parameters,
        /// so the arguments arrive through the domain's "args" data. a[0] picks the level, a[1] is
        /// the numeric id and the rest is joined into the message. For example "warning 12 disk
        /// low" becomes LogWarning(12, "disk low"); any unknown level word is logged as verbose.
        /// </summary>
        static void WriteLog()
        {
            // Set by nc-log with domain.SetData before DoCallBack; the array is read back from the
            // domain's own data slot.
            string[] a = (string[])AppDomain.CurrentDomain.GetData("args");
            int id = int.Parse(a[1]);
            string msg = string.Join(" ", a.Skip(2));
            switch (a[0]) { case "error": Logging.LogError(id, msg); break; case "warning": Logging.LogWarning(id, msg); break; case "info": Logging.LogInfo(id, msg); break; default: Logging.LogVerbose(id, msg); break; }
        }

        static void Register()
        {
            // A single path uses the single-Item Read overload and several paths use the array
            // overload. Read fills each Item's Value, and a null Value is printed as "(no value)".
            Program.Add("nc-read", "<path>...", "002: read NC/PLC variables (DataSvc.Read, one or several)", a =>
            {
                using (var ds = new DataSvc())
                {
                    Item[] items = a.Select(p => new Item(p)).ToArray();
                    if (items.Length == 1) ds.Read(items[0]); else ds.Read(items);
                    foreach (Item it in items) Console.WriteLine(it.Path + " = " + (it.Value ?? "(no value)"));
                }
                return 0;
            });
            Program.Add("nc-write", "<path>=<value>...", "002: write NC/PLC variables (DataSvc.WriteAsync) and read them back", a =>
            {
                using (var ds = new DataSvc())
                {
                    // Each argument is split at its first '=', and the value goes through Parse.
                    // For example "R1=2.5" writes double 2.5 to path R1, and "X=7" writes int 7.
                    Item[] items = a.Select(p => new Item(p.Substring(0, p.IndexOf('=')), Parse(p.Substring(p.IndexOf('=') + 1)))).ToArray();
                    var done = new ManualResetEvent(false);
                    // The callback receives the written items and a status array in the same
                    // order, so st[i] belongs to its[i]. It prints each error number and then
                    // releases the wait.
                    ds.WriteAsync(items, (g, its, st) => { for (int i = 0; i < its.Length; i++) Console.WriteLine("written " + its[i].Path + " error " + st[i].ErrorNo); done.Set(); });
                    if (Done(done, "write") != 0) return 1;
                    // Short pause after completion before the read-back.
                    Thread.Sleep(100);
                    // The read-back uses fresh path-only Items, so the printed values come from
                    // the device and not from the Values that were written.
                    var back = items.Select(i => new Item(i.Path)).ToArray();
                    ds.Read(back);
                    foreach (Item it in back) Console.WriteLine(it.Path + " = " + it.Value);
                }
                return 0;
            });
            Program.Add("nc-subscribe", "<path> <value>...", "002: subscribe to a variable (DataSvc.Subscribe), write the values, print each change", a =>
            {
                // Two service instances: ds holds the subscription and writer does the writes, so
                // changes made through writer arrive as notifications on ds.
                using (var ds = new DataSvc())
                using (var writer = new DataSvc())
                {
                    // The count is incremented with Interlocked because the callback can run on a
                    // thread other than this one, which reads the count after unsubscribing.
                    int changes = 0;
                    // Kept in a local so that UnSubscribe receives the same delegate instance that
                    // Subscribe registered.
                    ItemChanged cb = (g, it, st) => { Interlocked.Increment(ref changes); Console.WriteLine("changed " + it.Path + " = " + it.Value); };
                    // Subscribes before any write, so every value written afterwards can raise a
                    // notification. Each write is followed by 100 ms, and a final 300 ms lets late
                    // notifications arrive before unsubscribing.
                    ds.Subscribe(cb, new Item(a[0]));
                    foreach (string v in a.Skip(1)) { writer.Write(new Item(a[0], Parse(v))); Thread.Sleep(100); }
                    Thread.Sleep(300);
                    ds.UnSubscribe(cb);
                    Console.WriteLine(changes + " notifications");
                }
                return 0;
            });
            Program.Add("nc-varlist", "<area> <type> [areaIndex] [id]", "002: variable list XML of a data area (DataSvc.GetVariablelistAsync), texts of one variable", a =>
            {
                // Area and type are matched case-insensitively against the enum names; the area
                // index defaults to 0.
                var area = (NCU_AREA)Enum.Parse(typeof(NCU_AREA), a[0], true);
                var type = (ACX_TYPE)Enum.Parse(typeof(ACX_TYPE), a[1], true);
                int index = a.Length > 2 ? int.Parse(a[2]) : 0;
                using (var ds = new DataSvc())
                {
                    var done = new ManualResetEvent(false);
                    // The variable list arrives as XML text in the callback, and the command waits
                    // for it before any description query.
                    ds.GetVariablelistAsync(area, type, index, (g, xml) => { Console.WriteLine(xml); done.Set(); });
                    if (Done(done, "variable list") != 0) return 1;
                    // The optional fourth argument is a variable id. Its description and value
                    // texts are queried in English with the same area, type and index used for the
                    // list.
                    if (a.Length > 3)
                    {
                        int id = int.Parse(a[3]);
                        Thread.Sleep(100);
                        Console.WriteLine("description: " + ds.GetVariableDescription(id, -1, area, type, index, "eng"));
                        foreach (string t in ds.GetVariableValueDescription(id, area, type, index, "eng")) Console.WriteLine("value text: " + t);
                    }
                }
                return 0;
            });
            Program.Add("nc-alarms", "<id>:<source>[:<param>,...]...", "002: set HMI alarms (AlarmSvc), acknowledge the first, reset all; print the list and the events", a =>
            {
                // The alarm service is opened for English texts; its Sources list is what alarm
                // specs refer to by id.
                using (var al = new AlarmSvc("eng", "", 50))
                {
                    Console.WriteLine("sources: " + string.Join(", ", al.Sources.Select(s => s.Id + "=" + s.Name)));
                    // Two subscriptions: the full alarm list after each change, and the individual
                    // alarm events.
                    al.Subscribe((g, list) => Console.WriteLine("alarm list: " + list.Length + " alarms" + string.Concat(list.Select(x => " [" + x.Id + "/" + x.Instance + " " + x.State + "]"))));
                    al.SubscribeEvents((g, evs) => { foreach (Alarm e in evs) Console.WriteLine("event: " + e.Id + " " + e.State + " \"" + e.Message + "\""); });
                    var set = new System.Collections.Generic.List<Alarm>();
                    foreach (string spec in a)
                    {
                        // A spec "id:source[:p1,p2]" such as "700:2:a,b" gives Id 700, the source
                        // whose Id is 2, and parameters ["a","b"]. First throws if no source has
                        // that id. Without a third part the parameter array is empty.
                        string[] p = spec.Split(':');
                        var alarm = new Alarm(DateTime.Now, "") { Id = int.Parse(p[0]), Source = al.Sources.First(s => s.Id == int.Parse(p[1])), Parameters = p.Length > 2 ? p[2].Split(',') : new string[0] };
                        // Passed by ref, so whatever the service sets on the alarm is what the
                        // list keeps and later acknowledges or resets.
                        al.SetAcknowledgeAlarm(ref alarm);
                        set.Add(alarm);
                        Thread.Sleep(200);
                    }
                    // Only the first alarm is acknowledged and all the others are reset. The 200
                    // ms pauses and the final 500 ms let the events print before the service is
                    // disposed.
                    if (set.Count > 0) { al.AcknowledgeAlarm(set[0]); Thread.Sleep(200); }
                    foreach (Alarm x in set.Skip(1)) { al.ResetAlarm(x); Thread.Sleep(200); }
                    Thread.Sleep(500);
                }
                return 0;
            });
            Program.Add("nc-pi", "<path> <instance> [<arg>...] <service>", "002: start a PI command on the NC (PiSvc.Start)", a =>
            {
                // The whole argument array goes to the PI service unchanged. Start runs
                // synchronously, and its completion is printed once the service is disposed.
                using (var pi = new PiSvc(a)) pi.Start();
                Console.WriteLine("PI " + a.Last() + " done");
                return 0;
            });
            Program.Add("nc-node", "<path> [<rights R W X L D>]", "002: a node of the NC's file tree (Node), optionally set its access rights", a =>
            {
                using (var node = new Node(a[0]))
                {
                    Console.WriteLine(node.LogicalPath + ": exists " + node.Exists);
                    if (!node.Exists) return 1;
                    if (a.Length > 1)
                    {
                        // Five digits in the order R W X L D, each converted by subtracting '0'.
                        // For example "73377" gives Read 7, Write 3, Execute 3, List 7 and Delete
                        // 7. Fewer than five characters throws IndexOutOfRangeException.
                        var r = new ControlAccessRights { Read = (AccessLevel)(a[1][0] - '0'), Write = (AccessLevel)(a[1][1] - '0'), Execute = (AccessLevel)(a[1][2] - '0'), List = (AccessLevel)(a[1][3] - '0'), Delete = (AccessLevel)(a[1][4] - '0') };
                        node.AccessRights = r;
                    }
                    // Read back from the node after any change, so the printed rights are what the
                    // node reports.
                    ControlAccessRights ar = node.AccessRights;
                    Console.WriteLine("name " + node.Name + ", dir " + node.IsDirNode + ", nc " + node.IsNcNode + ", size " + node.Attributes.Size + ", rights R" + (int)ar.Read + " W" + (int)ar.Write + " X" + (int)ar.Execute + " L" + (int)ar.List + " D" + (int)ar.Delete);
                }
                return 0;
            });
            Program.Add("nc-files", "list <dir> | copy <src> <dest> | delete <path>", "002: file jobs on the NC, its devices and this computer (FileSvc)", a =>
            {
                // ForceOverwrite lets a copy replace an existing destination.
                using (var fs = new FileSvc { ForceOverwrite = true })
                {
                    var done = new ManualResetEvent(false);
                    // Set inside the callback and read only after Done has seen the event, so the
                    // read follows the write.
                    int error = 0;
                    // The first argument selects the job; any word other than "list" or "copy"
                    // deletes.
                    if (a[0] == "list")
                        fs.ListAsync(new Node(a[1]), (g, nodes, st) => { foreach (Node n in nodes) Console.WriteLine(n.LogicalPath); error = st.ErrorNo; done.Set(); });
                    else if (a[0] == "copy")
                        fs.CopyAsync(new Node(a[1]), new Node(a[2]), (g, st) => { error = st.ErrorNo; done.Set(); }, (g, p) => Console.WriteLine(p + "%"));
                    else
                        fs.DeleteAsync(new Node(a[1]), (g, st) => { error = st.ErrorNo; done.Set(); });
                    if (Done(done, a[0]) != 0) return 1;
                    Console.WriteLine(a[0] + " error " + error);
                    // The exit code follows the job's status: 0 only when its error number is 0.
                    return error == 0 ? 0 : 1;
                }
            });
            Program.Add("nc-domain", "download|upload <src> <dest>", "002: load a file into the NC or out of it (DomainSvc)", a =>
            {
#pragma warning disable 618
                var d = new DomainSvc();
                // Both transfers are synchronous, and any word other than "download" uploads.
                if (a[0] == "download") d.Download(a[1], a[2]); else d.Upload(a[1], a[2]);
#pragma warning restore 618
                Console.WriteLine(a[0] + " " + a[1] + " -> " + a[2]);
                return 0;
            });
            Program.Add("nc-device", "<name> [plug|unplug]...", "002: a storage device (Device): type, mount state, space; plug it in or out at the machine", a =>
            {
                var dev = new Device(a[0]);
                Console.WriteLine(a[0] + ": " + dev.DeviceType + ", mounted " + dev.Mounted + ", free " + dev.FreeSpace + ", used " + dev.UsedSpace);
                // Handlers for mount and unmount events, registered before the device state is
                // changed.
                dev.Subscribe(p => Console.WriteLine("mounted " + p), p => Console.WriteLine("unmounted " + p));
                // Each action switches the device's mounted state at the NC device itself: "plug"
                // mounts it and any other word unmounts it. The 300 ms pauses let each event reach
                // the handlers.
                foreach (string act in a.Skip(1)) { NcDevice.Files.SetMounted(a[0], act == "plug"); Thread.Sleep(300); }
                Thread.Sleep(300);
                dev.UnSubscribe();
                // A new Device object is created, so the final mount state is read fresh.
                Console.WriteLine(a[0] + ": mounted " + new Device(a[0]).Mounted);
                return 0;
            });
            Program.Add("nc-archive", "create <file> <component>... | user <file> <path>... | read <file> | info <file>", "002: archives of the NC (ArchiveSvc)", a =>
            {
                using (var svc = new ArchiveSvc())
                {
                    // "info" reads the archive's metadata synchronously. Only entries starting
                    // with "%" are listed, and they are printed without that prefix.
                    if (a[0] == "info")
                    {
                        Console.WriteLine("type " + svc.GetType(a[1]) + ", creator " + svc.GetCreator(a[1]) + ", comment " + svc.GetComment(a[1]) + ", version " + svc.GetNcuSystemSoftwareVersion(a[1]));
                        foreach (string e in svc.GetEntries(a[1]).Where(e => e.StartsWith("%"))) Console.WriteLine("entry " + e.Substring(1));
                        return 0;
                    }
                    var done = new ManualResetEvent(false);
                    ArchiveSvcStatus result = null;
                    ArchiveSvcActionCompleted completed = (g, st) => { result = st; done.Set(); };
                    ArchiveSvcActionProgress progress = (g, p, item) => Console.WriteLine(p + "% " + item);
                    // Confirms every request the read raises by setting the ref flag, so the read
                    // proceeds without interaction.
                    ArchiveSvcStatusChanged changed = (Guid g, ArchiveSvcStatus st, ref bool confirm) => { Console.WriteLine("request " + st.Request + " " + st.ArchiveItem); confirm = true; };
                    // Component names are parsed case-insensitively; an unknown name throws before
                    // any archive is started.
                    if (a[0] == "create")
                        svc.CreateSetupArchiveAsync(a[1], a.Skip(2).Select(c => (SetupArchiveComponent)Enum.Parse(typeof(SetupArchiveComponent), c, true)).ToArray(), null, Environment.UserName, "setup archive", completed, progress);
                    else if (a[0] == "user")
                        svc.CreateUserArchiveAsync(a[1], a.Skip(2).ToArray(), false, false, Environment.UserName, "user archive", completed, progress);
                    else
                        svc.ReadArchiveAsync(a[1], completed, progress, changed);
                    if (Done(done, "archive") != 0) return 1;
                    // result is assigned in the completion callback before the event is set, so it
                    // is not null after a successful wait.
                    Console.WriteLine(a[0] + " " + a[1] + ": " + result.Request);
                }
                return 0;
            });
            Program.Add("nc-drives", "list | topology | save | params-get <file> | params-put <file>", "002: the drive system (DrivesSvc)", a =>
            {
                using (var svc = new DrivesSvc())
                {
                    var done = new ManualResetEvent(false);
                    int error = 0;
                    switch (a[0])
                    {
                        case "list":
                            // Listing is synchronous and returns without using the wait.
                            foreach (Drive d in svc.ListDrives()) Console.WriteLine(d.DriveType + " " + d.DriveObjectName + " axis " + d.AxisName + " handle " + d.DriveHandle);
                            return 0;
                        case "topology":
                            svc.ReadActualTopologyAsync((g, xml, st) => { Console.WriteLine(xml); error = st.ErrorNo; done.Set(); });
                            break;
                        case "save":
                            svc.SaveAsync((g, p) => Console.WriteLine(p + "%"), (g, st) => { error = st.ErrorNo; done.Set(); });
                            break;
                        case "params-get":
                            // Parameter file paths are made absolute against the current directory
                            // before they become Nodes; any unknown word falls through to the put
                            // branch.
                            svc.GetASCIIParameterFileAsync(new Node(Path.GetFullPath(a[1])), (g, st) => { error = st.ErrorNo; done.Set(); });
                            break;
                        default:
                            svc.PutASCIIParameterFileAsync(new Node(Path.GetFullPath(a[1])), (g, st) => { error = st.ErrorNo; done.Set(); });
                            break;
                    }
                    if (Done(done, a[0]) != 0) return 1;
                    Console.WriteLine(a[0] + " error " + error);
                    return error == 0 ? 0 : 1;
                }
            });
            Program.Add("nc-trace", "<setup.xml> <milliseconds>", "002: record a trace of NC variables (TraceDataRecorder) and print its data", a =>
            {
                // The recorder is built from the setup XML read from the file and is disposed when
                // the command ends.
                using (var rec = new TraceDataRecorder(File.ReadAllText(a[0])))
                {
                    var done = new ManualResetEvent(false);
                    // The casts pick the Subscribe overload: one for state changes and one for new
                    // XML data.
                    rec.Subscribe((StateChanged)(s => Console.WriteLine("state " + s)));
                    rec.Subscribe((NewXmlData)(x => Console.WriteLine(x)));
                    // Both the finished callback and the aborted callback release the wait, so an
                    // abort ends the command too, after printing its error.
                    rec.Subscribe(() => done.Set(), e => { Console.WriteLine("aborted " + e.ErrorNo + " " + e.Message); done.Set(); });
                    rec.Start();
                    // The recorder runs for the given number of milliseconds before it is stopped;
                    // Done then waits for its end and becomes the exit code.
                    Thread.Sleep(int.Parse(a[1]));
                    rec.Stop();
                    return Done(done, "trace");
                }
            });
            Program.Add("nc-trip", "<logfile> <event>... [-- <line>...]", "002: trip recorder (TripRecorder): watch trip events, write lines, get the trip log", a =>
            {
                // Arguments between the log file and "--" are events, and those after "--" are
                // lines. For example ["t.log","A","B","--","x"] gives sep 3, Take(2) yields A and
                // B, and "x" is written. Without "--", all arguments after the file are events.
                int sep = Array.IndexOf(a, "--");
                var events = a.Skip(1).Take((sep < 0 ? a.Length : sep) - 1).Select(e => (TripEvents)Enum.Parse(typeof(TripEvents), e, true)).ToArray();
                using (var trip = new TripRecorder(".NET trip", events))
                {
                    trip.Start();
                    if (sep >= 0) foreach (string line in a.Skip(sep + 1)) trip.Write(line);
                    Console.WriteLine("watching " + string.Join(", ", trip.TripEvents));
                    trip.Stop();
                    // The trip log is written to the given file after Stop and printed after the
                    // recorder is disposed.
                    trip.GetTripLog(a[0]);
                }
                Console.Write(File.ReadAllText(a[0]));
                return 0;
            });
            Program.Add("nc-tools", "<toArea> <action>:<ident>:<duplo>:<T>...", "002: tool management (ToolMngmntSvc): the tool actions done at the machine as they are reported", a =>
            {
                // The same area number builds the service and addresses the device's tool events,
                // so the reported actions belong to the subscribed area.
                using (var svc = new ToolMngmntSvc(int.Parse(a[0])))
                {
                    svc.Subscribe((g, infos) => { foreach (var t in infos) Console.WriteLine("tool " + t.action + " " + t.toolIdent + " duplo " + t.duploNo + " T" + t.tNo); });
                    foreach (string spec in a.Skip(1))
                    {
                        string[] p = spec.Split(':');
                        // "action:ident:duplo:T" such as "load:T1:1:5". The action name is parsed
                        // case-insensitively against ToolAction and stored as its int value.
                        NcDevice.Tools.Act(int.Parse(a[0]), new ToolEvent { Action = (int)(ToolMngmntSvc.ToolAction)Enum.Parse(typeof(ToolMngmntSvc.ToolAction), p[0], true), Ident = p[1], DuploNo = int.Parse(p[2]), TNo = int.Parse(p[3]) });
                    }
                    // Pause so the reports reach the subscription before the service is disposed.
                    Thread.Sleep(500);
                }
                return 0;
            });
            Program.Add("nc-mcp", "<request>:<channel>...", "002: keys pressed on the machine control panel, as the AST service reports them (AstSvc)", a =>
            {
                using (var ast = new AstSvc())
                {
                    ast.Subscribe((r, ch) => Console.WriteLine("MCP request " + r + " channel " + ch));
                    // Each "request:channel" pair is pressed on the panel right away, and the
                    // service is disposed directly after the last press.
                    foreach (string spec in a)
                        NcDevice.Panel.Press(int.Parse(spec.Split(':')[0]), int.Parse(spec.Split(':')[1]));
                }
                return 0;
            });
            Program.Add("nc-hmi", "[lang <code>] [res <WxH>] [channel <n>] [area <name>] [ncu <name> <channel>] [restart] [shutdown [force]]...", "002: HMI infrastructure (Infrastructure) with the HMI host running: language, resolution, access level, channel, NCU, area; restart or shut down the host", a =>
            {
                // lang and res are found anywhere in the arguments and are needed before the host
                // starts; they default to "eng" and "800x600".
                int lang = Array.IndexOf(a, "lang"), res = Array.IndexOf(a, "res");
                HmiHost.Start(lang >= 0 ? a[lang + 1] : "eng", res >= 0 ? a[res + 1] : "800x600");
                try
                {
                    ScreenResolution r = Infrastructure.CurrentResolution;
                    Console.WriteLine("HMI running " + Infrastructure.IsHmiRunning() + ", access level " + Infrastructure.AccessLevel + ", language " + Infrastructure.CurrentLanguage + ", resolution " + r.X + "x" + r.Y);
                    Infrastructure.SubscribeOperateStateChanged(running => Console.WriteLine("operate state: running " + running));
                    // Options are handled in argument order, and each one advances i past the
                    // values it consumed. lang and res only skip their value here, and unknown
                    // words are ignored.
                    for (int i = 0; i < a.Length; i++)
                    {
                        if (a[i] == "channel") Infrastructure.SelectChannel(int.Parse(a[++i]));
                        else if (a[i] == "area") Infrastructure.SwitchToArea(a[++i]);
                        else if (a[i] == "ncu") { Infrastructure.SetActiveNcu(a[i + 1], int.Parse(a[i + 2])); i += 2; }
                        else if (a[i] == "lang" || a[i] == "res") i++;
                        else if (a[i] == "restart") { Infrastructure.RestartHmi(); WaitHmi(false); WaitHmi(true); }
                        else if (a[i] == "shutdown")
                        {
                            // "force" counts only when it directly follows "shutdown".
                            bool force = i + 1 < a.Length && a[i + 1] == "force";
                            if (force) i++;
                            Infrastructure.ShutdownHmi(force);
                            WaitHmi(false);
                        }
                    }
                    // After a shutdown the Infrastructure properties are not queried. Instead the
                    // command reports whether any process named slsmhmihost is still present.
                    if (Infrastructure.IsHmiRunning())
                        Console.WriteLine("NCU " + Infrastructure.ActiveNcu + ", channel " + Infrastructure.ChannelNumber + ", area " + Infrastructure.ActiveArea);
                    else
                        Console.WriteLine("HMI running False, host process running " + (Process.GetProcessesByName("slsmhmihost").Length > 0));
                }
                finally
                {
                    // The host is stopped even when an option throws.
                    HmiHost.Stop();
                }
                return 0;
            });
            Program.Add("nc-log", "error|warning|info|verbose <id> <message>", "002: write to the API's log (Logging), configured by NetApi.config as an application's config file", a =>
            {
                // The log configuration is NetApi.config in the application's base directory.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                var setup = new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "NetApi.config") };
                // A separate AppDomain whose configuration file is NetApi.config, so the Logging
                // calls made inside it read that file. The domain is unloaded once the callback
                // has returned.
                AppDomain domain = AppDomain.CreateDomain("NetApi", null, setup);
                domain.SetData("args", a);
                domain.DoCallBack(WriteLog);
                AppDomain.Unload(domain);
                // The log is looked for first in the base directory and then in the current
                // directory; the first that exists is printed.
                string log = new[] { Path.Combine(dir, "NetApi.log"), Path.GetFullPath("NetApi.log") }.FirstOrDefault(File.Exists);
                if (log == null) { Console.WriteLine("no log written"); return 1; }
                Console.WriteLine(log + ":");
                Console.Write(File.ReadAllText(log));
                return 0;
            });
        }
    }
}
