/*
 * Hosts the datapoint manager engine in-process and registers console commands that drive it. Init
 * loads the project's dp.txt into DpStore, points DpIdentifier's lookups at that store, sets the
 * project info, and runs resource init on a "-proj" command line. It then runs desktop init and
 * reports whether the dispatcher is running. Send queues a request object through Facade.Singleton
 * and waits on the request itself, so callers read reply fields and PmEx from the same object.
 * Some commands call pmeBlWithoutOcs directly instead, bypassing the facade's queue. Commands
 * simulate runtime activity by setting or creating elements in DpStore between requests, then
 * print the notifications that collected on their subscription requests. Engine and Facade are
 * singletons, so all commands in a process share their state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Alert;
using Siemens.Pvss.Mgr.Auth;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Mgr.Intern;
using Siemens.Pvss.Mgr.Mngr;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;

namespace Start
{
    /// <summary>
    /// 004: the datapoint manager engine. The start does the manager host's part: it loads the project's
    /// datapoint store (&lt;project&gt;/dp.txt), creates the engine, initialises it from a command line, starts
    /// it as a desktop manager, and sends each request through the facade to the dispatcher thread.
    /// </summary>
    public static class Part004
    {
        /// <summary>
        /// Timeout for Send's reply and for the injected work's completion.
        /// </summary>
        static readonly TimeSpan c_Wait = TimeSpan.FromSeconds(20);

        /// <summary>Loads the project and initialises the engine (resource init, then desktop init, which starts the dispatcher).</summary>
        public static Engine Init(string project, params string[] args) { return Init(project, new InvSrvMngrInitDesktop(), args); }

        /// <summary>Loads the project and initialises the engine with the host's desktop request (its user and whether it sets it).</summary>
        public static Engine Init(string project, InvSrvMngrInitDesktop desktop, params string[] args)
        {
            // The datapoint store file is optional. Load returns the lines it refused, and each is
            // printed.
            string store = Path.Combine(project, "dp.txt");
            if (File.Exists(store)) foreach (string refused in DpStore.Load(store)) Console.WriteLine("store: " + refused);
            // DpIdentifier's existence and type checks go to the loaded store.
            DpIdentifier.ExistsResolver = DpStore.Exists;
            DpIdentifier.DpTypeResolver = DpStore.DpType;
            // Reports and dumps are written under <project>/Log, and pvss-sessions and
            // pvss-trigger list that directory afterwards.
            Directory.CreateDirectory(Path.Combine(project, "Log"));
            // The manager's project info, as the host hands it over on start.
            ManagerInfo.s_OnInit.ProjectCurrent = new ManagerInfo.ProjectInfo(Path.GetFullPath(project).TrimEnd('/') + "/");
            // The singleton engine is handed to the facade, so requests queued with enqueue reach
            // it.
            Engine engine = Engine.Singleton;
            Facade.Singleton.m_Engine = engine;
            string trace = null;
            // The command line is "-proj <project>" followed by the extra arguments, all joined
            // with spaces; for example Init("p", "-x=1") passes "-proj p -x=1". A non-null return
            // is an error text and becomes an ArgumentException; otherwise the init trace is
            // printed.
            string rc = engine.pmeBlResourceInit(string.Join(" ", new[] { "-proj", project }.Concat(args)), ref trace);
            if (rc != null) throw new ArgumentException(rc);
            Console.WriteLine("init: " + trace);
            // Desktop init runs only after resource init has succeeded; the line after it shows
            // whether the dispatcher is running.
            engine.pmeBlInitDesktop(desktop);
            Console.WriteLine("dispatcher: " + PvssManager.s_DispatchRunning);
            return engine;
        }

        /// <summary>Sends a request through the facade and waits for its reply; prints an abort.</summary>
        public static T Send<T>(eInvInterface e1, T inv) where T : InvBase
        {
            // The request object is both the message and the reply: enqueue hands it over and
            // waitDone blocks on it. No reply within 20 s throws TimeoutException. An abort is
            // printed but the request is still returned, so callers test PmEx before reading
            // results.
            Facade.Singleton.enqueue(e1, inv);
            if (!inv.waitDone(c_Wait)) throw new TimeoutException(e1 + " got no reply");
            if (inv.PmEx != null) Console.WriteLine("aborted: " + inv.PmEx.ErrorExpanded);
            return inv;
        }

        /// <summary>Work the host injects into the engine's dispatcher: prints the thread it runs on.</summary>
        sealed class Injected : InvBaseFacadeInject
        {
            /// <summary>
            /// Text printed when the dispatcher runs this work.
            /// </summary>
            public string m_Text;
            public readonly ManualResetEvent m_Done = new ManualResetEvent(false);
            /// <summary>
            /// Runs on the dispatcher, so the printed thread name shows where the injected work
            /// executed. m_Done is what pvss-trace waits on.
            /// </summary>
            public override void executeBusinessLogic() { Console.WriteLine("injected: " + m_Text + " on " + Thread.CurrentThread.Name); m_Done.Set(); }
        }

        /// <summary>Imports a file: "type Dp = DpType" starts a datapoint, its "Dp.El = value" lines follow (as in dp.txt).</summary>
        static void Import(string file)
        {
            // Lines are trimmed, and only those containing '=' and not starting with '#' count.
            // Key and value split at the first '='. "type P1 = PumpType" opens a new datapoint P1
            // of type PumpType, and a following "P1.Speed = 10" is added to that latest datapoint.
            var imports = new List<ImportDp>();
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Contains("=") && !l.StartsWith("#")))
            {
                string key = line.Substring(0, line.IndexOf('=')).Trim(), val = line.Substring(line.IndexOf('=') + 1).Trim();
                if (key.StartsWith("type ")) imports.Add(new ImportDp(new DpIdentifier(key.Substring(5).Trim()), val));
                else imports.Last().m_DpVariants.Add(new DpVariant(key, val));
            }
            // All datapoints go in one import request. A null reply array is treated as empty.
            var im = Send(eInvInterface.IDpImport, new InvSrvDpImport { m_ArrImportDp = imports.ToArray() });
            foreach (ImportDpRpl rpl in im.m_ArrImportDpReply ?? new ImportDpRpl[0]) Console.WriteLine("imported: " + rpl + ", type " + DpStore.DpType(rpl.m_DpIdentifier.Name));
            // Shows what the store now holds under each imported datapoint name.
            foreach (ImportDp d in imports) foreach (string n in DpStore.Names(d.m_DpIdentifier.Name + ".*")) Console.WriteLine(n + " = " + DpStore.Get(n));
        }

        static void Register()
        {
            Program.Add("pvss-lifecycle", "<project> [-arg=value ...]", "004: init the engine from a command line, start the dispatcher, terminate", a =>
            {
                // Arguments after the project become extra resource-init options.
                Engine engine = Init(a[0], a.Skip(1).ToArray());
                Thread.Sleep(200); // the manager runs a while (its dispatcher's time slices) before the host terminates it
                // Terminate goes straight to the engine without the facade queue. The second pause
                // lets the dispatcher wind down before its flag is printed.
                engine.pmeBlWithoutOcs(eInvInterface.IMngrTerminateDesktop, new InvSrvMngrTerminateDesktop());
                Thread.Sleep(200);
                Console.WriteLine("after terminate: " + PvssManager.s_DispatchRunning);
                return 0;
            });
            Program.Add("pvss-sessions", "<project> <sessions> <remove> [<uncounted sessions> [terminate] [reinit] [dump]]", "004: start web sessions (licence-counted unless the facade exempts them), remove some, terminate the web part and reinit it with the sessions left; print the web-client count; dump the sessions (ReportSessConnSub)", a =>
            {
                Engine engine = Init(a[0]);
                var guids = new List<Guid>();
                // The first `counted` sessions are ordinary. The next `uncounted` are also flagged
                // for licence counting, but are listed in the facade's exemption set before their
                // init.
                int counted = int.Parse(a[1]), uncounted = a.Length > 3 ? int.Parse(a[3]) : 0;
                // The web-client count is read from the WebClients element of the manager's own
                // datapoint.
                Action count = () => Console.WriteLine("web clients: " + DpStore.Get(ManagerInfo.OnInit.DotNetMngrDp + ".WebClients"));
                for (int i = 0; i < counted + uncounted; i++)
                {
                    var web = new InvSrvMngrInitWeb { m_GuidSession = Guid.NewGuid(), m_IncludeForLicenceCounting = true };
                    if (i >= counted) Facade.Singleton.m_UncountedSessions.Add((Guid)web.m_GuidSession);
                    // For each session the order is web init, then registration with the session
                    // manager, then pmeWcfSessionAdd.
                    engine.pmeBlWithoutOcs(eInvInterface.IMngrInitWeb, web);
                    Facade.Singleton.SessionManager.m_Sessions[(Guid)web.m_GuidSession] = "web";
                    engine.pmeWcfSessionAdd((Guid)web.m_GuidSession);
                    guids.Add((Guid)web.m_GuidSession);
                }
                count();
                // The first `remove` sessions are dropped. Each is taken out of the session
                // manager before the engine is told, and the facade says whether it counted.
                // ToList takes a snapshot because guids shrinks inside the loop.
                foreach (Guid g in guids.Take(int.Parse(a[2])).ToList())
                {
                    Facade.Singleton.SessionManager.m_Sessions.Remove(g);
                    engine.pmeWcfSessionRemove(g, Facade.Singleton.VerifySessionLicenseCounting(g));
                    guids.Remove(g);
                }
                count();
                if (a.Contains("terminate"))
                {
                    // The web part ends: the host ends its sessions.
                    engine.pmeBlWithoutOcs(eInvInterface.IMngrTerminateWeb, new InvSrvMngrTerminateWeb());
                    // The remaining sessions are removed from the engine but stay in guids, so a
                    // following reinit receives them.
                    foreach (Guid g in guids) engine.pmeWcfSessionRemove(g, Facade.Singleton.VerifySessionLicenseCounting(g));
                    count();
                }
                if (a.Contains("reinit"))
                {
                    // Reinit receives the sessions still in guids.
                    engine.pmeBlWithoutOcs(eInvInterface.IMngrReinitWeb, new InvBaseReinitWeb { m_Sessions = guids.ToArray() });
                    count();
                }
                if (a.Contains("dump"))
                {
                    // The manager dumps the facade's sessions, connections and subscriptions under the project's Log.
                    Send(eInvInterface.IMngrTriggerInternals, new InvSrvMngrTriggerInternals { m_TriggerEnum = eTrigger.ReportSessConnSub });
                    // Prints each dump file whose name starts with SessConnSub.
                    foreach (string f in Directory.GetFiles(Path.Combine(a[0], "Log"), "SessConnSub*")) Console.Write(Path.GetFileName(f) + ":\n" + File.ReadAllText(f));
                }
                return 0;
            });
            Program.Add("pvss-throttle", "<project> <facadeWeightMax> <requests>", "004: queue trace requests; print how many the dispatcher ran per time slice", a =>
            {
                // The weight limit goes to the engine as a "-dispatchFacadeWeightMax" option at
                // init.
                Engine engine = Init(a[0], "-dispatchFacadeWeightMax=" + a[1]);
                var list = new List<InvTraceMark>();
                // Every mark is queued without waiting for a reply. The one-second pause then lets
                // the dispatcher work through the queue, and m_Slices reports how many ran in each
                // time slice.
                for (int i = 0; i < int.Parse(a[2]); i++) { var m = new InvTraceMark { m_Text = "mark " + i }; list.Add(m); Facade.Singleton.enqueue(eInvInterface.ITraceMark, m); }
                Thread.Sleep(1000);
                Console.WriteLine("slices: " + string.Join(",", Facade.Singleton.m_Slices));
                // Reports whether the engine still accepts more requests after the burst.
                Console.WriteLine("more allowed: " + engine.pmeMorePvssRequestAllowed());
                return 0;
            });
            Program.Add("pvss-dp", "<project> resolve <name>... | attrs <dp> | props|runtime <dp> [property...] | write (<dp> <property> <value>)... | tags <dp>... | copy <src> <dst> | subscribe dp|dp2|query|manip <what> <step>... | period <dp.el> <from> <to> | import <file> | globals", "004: datapoint services", a =>
            {
                // Every subcommand starts from a fresh Init; a[1] selects the service.
                Init(a[0]);
                switch (a[1])
                {
                    case "resolve":
                        // One name goes as the request's identifier, several as its identifier list.
                        var r = Send(eInvInterface.IDpResolveDp, a.Length == 3 ? new InvSrvDpResolve { m_DpIdentifier = new DpIdentifier(a[2]) }
                            : new InvSrvDpResolve { m_DpIdentifiers = a.Skip(2).Select(n => new DpIdentifier(n)).ToArray() });
                        // Results are read only when the request was not aborted, from whichever
                        // field matches how it was sent. Names the store lacks are flagged.
                        if (r.PmEx == null)
                            foreach (DpIdentifier id in a.Length == 3 ? new[] { (DpIdentifier)r.m_DpIdentifier } : (DpIdentifier[])r.m_DpIdentifiers)
                                Console.WriteLine("resolved: " + id + (id.IsEmpty || !DpStore.Exists(id.Name) ? " (no such datapoint)" : ""));
                        break;
                    case "attrs":
                        var at = Send(eInvInterface.IDp2ReadAttributes, new InvSrvDp2ReadAttributes { m_DpIdentifier = new DpIdentifier(a[2]) });
                        // The alias printed is the first constructor argument of the returned
                        // attributes.
                        if (at.PmEx == null) Console.WriteLine("attributes: function=" + at.m_FunctionId + ", alias=" + ((Attributes)at.m_Attributes).m_CtorArgs[0]);
                        break;
                    case "props":
                    case "runtime":
                        // Without names the engine lists all the type function's properties.
                        string[] names = a.Length > 3 ? a.Skip(3).ToArray() : null;
                        // dynamic lets the two reply types, which share field names but no common
                        // declaration of them, be read by one loop. The InvBase cast gives the
                        // conditional a common type.
                        dynamic pr = a[1] == "props"
                            ? (InvBase)Send(eInvInterface.IDp2ReadProperties1, new InvSrvDp2ReadProperties1 { m_DpId = new DpIdentifier(a[2]), m_PropertyNamesOriginal = names })
                            : Send(eInvInterface.IDp2ReadRuntimeProperties, new InvSrvDp2ReadRuntimeProperties { m_DpId = new DpIdentifier(a[2]), m_PropertyNamesOriginal = names });
                        if (pr.PmEx == null)
                            foreach (DpVariantProperty p in (DpVariantProperty[])pr.m_DpVariantProperties)
                                Console.WriteLine("property: " + p.m_PropertyName + " = " + (p.m_DpVariant.HasClientMessage ? p.m_DpVariant.ErrorExpanded
                                    : p.m_DpVariant.Variant + (a[1] == "runtime" ? " at " + p.m_DpVariant.OnlineStamp.ToString("o") : "")) + " (" + ((Function)pr.m_FunctionType).FunctionId + ")");
                        break;
                    case "write":
                        // <dp> <property> <value>, repeated for several items; the host watches which elements the runtime gets
                        // (one for each item written, in the items' order) and prints their values
                        var items = Enumerable.Range(0, (a.Length - 2) / 3).Select(i => new DpVariantProperty(new DpVariant(a[2 + 3 * i], a[4 + 3 * i]), a[3 + 3 * i])).ToArray();
                        var elements = new Queue<string>();
                        // A watch on every element records, in order, each element the runtime
                        // sets during the write. It is removed as soon as the reply has arrived.
                        ulong watch = DpStore.Subscribe("*", (e, v) => elements.Enqueue(e));
                        bool written = Send(eInvInterface.IDp2WriteProperties, new InvSrvDp2WriteProperties { m_DpProperties = items }).PmEx == null;
                        DpStore.Unsubscribe(watch);
                        if (written)
                            foreach (DpVariantProperty p in items)
                                Console.WriteLine(p.m_DpVariant.HasClientMessage ? "not written: " + p.m_DpVariant.DpIdentifier + "." + p.m_PropertyName + ": " + p.m_DpVariant.ErrorExpanded
                                    : "written: " + p.m_DpVariant.DpIdentifier + "." + p.m_PropertyName + " = " + DpStore.Get(elements.Dequeue()));
                        break;
                    case "tags":
                        // An empty key set is sent with the tag request.
                        var t = Send(eInvInterface.IDpReadTag, new InvSrvDpReadTag { m_ArrDpId = a.Skip(2).Select(n => new DpIdentifier(n)).ToArray(), m_Keys = new HashSet<string>() });
                        foreach (var rpl in (TagRpl[])t.m_ArrTagRpl) Console.WriteLine(rpl);
                        break;
                    case "copy":
                        Send(eInvInterface.IDp2CopyDp, new InvSrvDp2CopyDp { m_DpSource = new DpIdentifier(a[2]), m_DpDestination = new DpIdentifier(a[3]) });
                        // Shows every element the copy created under the destination name.
                        foreach (string n in DpStore.Names(a[3] + ".*")) Console.WriteLine(n + " = " + DpStore.Get(n));
                        break;
                    case "period":
                        // <dp.el> <from> <to>: the values archived in the period (times in UTC)
                        var styles = System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal;
                        var rp = Send(eInvInterface.IDpReadPeriod, new InvSrvDpReadPeriod { m_DpIds = new[] { new DpIdentifier(a[2]) },
                            m_TimeStart = DateTime.Parse(a[3], null, styles), m_TimeEnd = DateTime.Parse(a[4], null, styles) });
                        foreach (DpTimeQualityVariants v in rp.m_DpTimeQualityVariants) Console.WriteLine("period: " + v);
                        break;
                    case "import":
                        Import(a[2]);
                        break;
                    case "globals":
                        // Global datapoints are resolved for the own system only.
                        var gl = Send(eInvInterface.IDp2ResolveGlobalDps, new InvSrvDp2ResolveGlobalDps { m_System = SystemLookup.OwnSystem });
                        foreach (DpIdentifier g in (DpIdentifier[])gl.m_DpIdentifiers) Console.WriteLine("global: " + g);
                        break;
                    case "subscribe":
                        // <kind> <what> <step>...: dp <dp.el,...> | dp2 <dp#property,...> | query <sql> | manip <type,...|*>; the steps
                        // happen in the runtime (<dp.el>=<value>, create:<dp>:<type>, delete:<dp>) or are requests (import:<file>, remove:<key>)
                        if ((a[2] == "query" || a[2] == "manip") && a.Skip(4).Any(st => st.StartsWith("remove:"))) throw new ArgumentException("remove: the engine has no removal for " + a[2] + " subscriptions (only for dp and dp2)");
                        // The request matches the kind. For dp2 each entry is "dp#property", and
                        // manip with "*" sends a null type filter, any other value a list of type
                        // names.
                        InvBase sub = a[2] == "dp" ? new InvSrvDpCov { m_DpIdentifiers = a[3].Split(',').Select(n => new DpIdentifier(n)).ToArray() }
                            : a[2] == "dp2" ? new InvSrvDp2Cov { m_DpProperties = a[3].Split(',').Select(n => new DpVariantProperty(new DpVariant(n.Split('#')[0], null), n.Split('#')[1])).ToArray() }
                            : a[2] == "query" ? new InvSrvDpCovQuery { m_SqlQuery = a[3] }
                            : (InvBase)new InvSrvDpManip { m_TypeFilter = a[3] == "*" ? null : a[3].Split(',') };
                        // The interface enum is chosen by the same kind test as the request.
                        Send(a[2] == "dp" ? eInvInterface.IDpCov : a[2] == "dp2" ? eInvInterface.IDp2Cov : a[2] == "query" ? eInvInterface.IDpCovQuery : eInvInterface.IDpManip, sub);
                        foreach (string step in a.Skip(4))
                        {
                            // Splits into at most three parts, so "create:D1:T" gives [create, D1,
                            // T] and any further ':' stays in the type.
                            string[] s = step.Split(new[] { ':' }, 3);
                            if (s[0] == "create") DpStore.Create(s[1], s[2]);
                            else if (s[0] == "delete") DpStore.Delete(s[1]);
                            else if (s[0] == "import") Import(s[1]);
                            else if (s[0] == "remove" && a[2] == "dp") Console.WriteLine("removed " + s[1] + ": " + (Send(eInvInterface.IDpCovRemove, new InvSubDpCovRemove { Subscription = sub, m_KeySub = int.Parse(s[1]) }).PmEx == null));
                            else if (s[0] == "remove") Console.WriteLine("removed " + s[1] + ": " + (Send(eInvInterface.IDp2CovRemove, new InvSubDp2CovRemove { Subscription = sub, m_KeySub = int.Parse(s[1]) }).PmEx == null));
                            else DpStore.Set(step.Substring(0, step.IndexOf('=')), step.Substring(step.IndexOf('=') + 1));
                        }
                        // Notifications collect on the subscription request while the steps run
                        // and are printed only at the end.
                        foreach (object n in sub.m_Notifications) Console.WriteLine("changed: " + n);
                        break;
                }
                return 0;
            });
            Program.Add("pvss-cns", "<project> views | nodes <pattern> | alias <path> | observe <filter> <dp.el> <value> | children | persist <path> <dp> | upwards <dp> | tagsup <dp> [key...]", "004: name-service views and nodes", a =>
            {
                Init(a[0]);
                switch (a[1])
                {
                    case "views":
                        var v = Send(eInvInterface.ICnsResolveViews, new InvSrvCnsResolveViews());
                        foreach (var view in (CnsView[])v.m_CnsViewsResolved) Console.WriteLine("view: " + view);
                        break;
                    case "nodes":
                    case "alias":
                        // One request serves both: the kind picks pattern or data matching, and
                        // a[2] is given as both pattern and path.
                        var n = Send(eInvInterface.ICnsResolveNodes, new InvSrvCnsResolveNodes { m_Kind = a[1] == "nodes" ? InvSrvCnsResolveNodes.eKind.ByPattern : InvSrvCnsResolveNodes.eKind.ByData, m_Pattern = a[2], m_Path = a[2] });
                        foreach (CnsTreeNode[] path in (List<CnsTreeNode[]>)n.m_Nodes) Console.WriteLine("node: " + string.Join(" / ", path.Select(x => x.ToString())));
                        break;
                    case "observe":
                        var ob = Send(eInvInterface.ICnsObserve, new InvSrvCnsObserve());
                        // The filter is set directly on the engine, with the observe request as
                        // its subscription and the same filter as both the full filter and the
                        // filter after the system part.
                        Engine.Singleton.pmeBlWithoutOcs(eInvInterface.ICnsSetFilter, new InvSubCnsSetFilter { Subscription = ob, m_ArrFilterFull = new[] { a[2] }, m_ArrFilterAfterSystem = new[] { a[2] } });
                        Console.WriteLine("filter: " + string.Join(",", (string[])ob.m_ArrFilterFull) + ", notified: " + Facade.Singleton.m_Notified.Count);
                        // A store change made after the filter is in place, so any notification it
                        // causes is listed below.
                        DpStore.Set(a[3], a[4]);
                        foreach (object o in ob.m_Notifications) Console.WriteLine("observed: " + o);
                        break;
                    case "children":
                        // Children of the own system's root node, one hierarchy deep.
                        var tc = Send(eInvInterface.ITreeGetChilds, new Siemens.Pvss.Mgr.Tree.InvSrvTreeGetChilds { m_Parent = new TreeNode(SystemLookup.OwnSystem), m_NumberOfHierarchies = 1 });
                        foreach (TreeNode c in tc.m_Childs) Console.WriteLine("child: " + c);
                        break;
                    case "upwards":
                        var up = Send(eInvInterface.IDpReadCnsUpwards, new Siemens.Pvss.Mgr.Dp.InvSrvDpReadCnsUpwards { m_ArrDpId = new[] { new DpIdentifier(a[2]) }, m_ArrRpl = new Siemens.Pvss.Mgr.Dp.CnsUpwardsRpl[1], m_MaxAge = 0 });
                        foreach (Siemens.Pvss.Mgr.Dp.CnsUpwardsRpl u in up.m_ArrRpl) Console.WriteLine("upwards: " + (u == null || u.m_CnsTreeNode == null ? "<none>" : u.m_CnsTreeNode.ToString()));
                        break;
                    case "tagsup":
                        var tu = Send(eInvInterface.IDpReadTagCnsUpwards, new Siemens.Pvss.Mgr.Dp.InvSrvDpReadTagCnsUpwards { m_ArrReq = new[] { new DpIdentifier(a[2]) }, m_Keys = new HashSet<string>(a.Skip(3)) });
                        // Only the first reply list is read, matching the single datapoint
                        // requested.
                        foreach (TagCnsUpwardsRpl r in tu.m_ArrListRpl[0]) Console.WriteLine("tags upwards: " + r);
                        break;
                    case "persist":
                        // After persisting, the store is asked which datapoint the path now links
                        // to.
                        Send(eInvInterface.ICnsPersist, new InvSrvCnsPersist { m_CnsTreeNode = new CnsTreeNode(a[2], new DpIdentifier(a[3])) });
                        Console.WriteLine("linked: " + DpStore.CnsLinkedDp(a[2]));
                        break;
                }
                return 0;
            });
            Program.Add("pvss-func", "<project> read|props <type|semantic> <name> | cache", "004: function model: read a function or its property names, load the functions as master data", a =>
            {
                Init(a[0]);
                if (a[1] == "cache")
                {
                    // The master data are the function datapoints' XML values.
                    var values = DpStore.Names("_Func_*.Xml").Select(n => new DpVariant(n, DpStore.Get(n))).ToArray();
                    // The whole cache is loaded in one request from these variants.
                    var c = Send(eInvInterface.ICacheCompleteMaster, new InvSrvCacheCompleteMaster { m_ArrDpVariant = values, m_CachePart = eCachePart.Complete });
                    foreach (Function fn in (Function[])c.m_ArrFunction)
                    {
                        Console.WriteLine("cached: " + fn.FunctionId + " (" + fn.Count + " properties)");
                        // Its mappers as the check left them: each rule's property (after its navigation), auto-inserted ones marked.
                        foreach (Mapper m in fn.Mappers) Console.WriteLine("  mapper " + m.Name + ": " + string.Join(", ", m.Values.Select(r => r.Name + " -> " + (r.Navigation.Length == 0 ? "" : r.Navigation + ":") + r.Property + (r.m_AutoInsert ? " (auto)" : ""))));
                    }
                    return 0;
                }
                if (a[1] == "props")
                {
                    // "semantic" selects a semantic function, and any other word selects a type
                    // function.
                    var k = a[2] == "semantic" ? FunctionId.eFunction.Semantic : FunctionId.eFunction.Type;
                    var gp = Send(eInvInterface.IFuncGetProperties, new InvSrvFuncGetProperties { m_FunctionId = new FunctionId(1u, a[3], k) });
                    // A null property list prints nothing.
                    if (gp.m_Properties != null) Console.WriteLine("properties: " + string.Join(",", (string[])gp.m_Properties));
                    return 0;
                }
                var kind = a[2] == "semantic" ? FunctionId.eFunction.Semantic : FunctionId.eFunction.Type;
                var f = Send(eInvInterface.IFuncRead, new InvSrvFuncRead { m_FunctionId = new FunctionId(1u, a[3], kind) });
                // Nothing is printed when no function came back.
                if (f.m_Function != null)
                    foreach (PropertyBase p in ((Function)f.m_Function).Values) Console.WriteLine("property: " + p);
                return 0;
            });
            Program.Add("pvss-alert", "<project> <dp.el>=<value>...", "004: subscribe to alerts, change values in the runtime; print the alerts", a =>
            {
                Init(a[0]);
                // The alert subscription is in place before the values change, and its
                // notifications are printed after all the changes.
                var al = Send(eInvInterface.IAlertCov, new InvSrvAlertCov());
                foreach (string step in a.Skip(1)) DpStore.Set(step.Substring(0, step.IndexOf('=')), step.Substring(step.IndexOf('=') + 1));
                foreach (object n in al.m_Notifications) Console.WriteLine("alert: " + n);
                return 0;
            });
            Program.Add("pvss-auth", "<project> userid <desktop user> [<web user>] | read <web user> <dp>... | enabled <user> | context <session> [<logged-on session>...]", "004: authorization: user id (the desktop's own, or a web request's), read access, user enabled, context check", a =>
            {
                // A desktop that sets its user acts for it; else the manager impersonates each web request's user.
                bool web = a[1] == "read" || (a[1] == "userid" && a.Length > 3);
                var desktop = new InvSrvMngrInitDesktop { m_DoSetUserId = !web };
                // The desktop's user id is part of the init request, so it is set before Init.
                if (a[1] == "userid") desktop.ContOperation.m_UserId = ushort.Parse(a[2]);
                Init(a[0], desktop);
                switch (a[1])
                {
                    case "userid":
                        var uid = new InvSrvAuthGetUserId();
                        // In web mode the web user id is carried on the request's own operation
                        // context.
                        if (web) uid.ContOperation.m_UserId = ushort.Parse(a[3]);
                        Console.WriteLine("user id: " + Send(eInvInterface.IAuthGetUserId, uid).m_Result);
                        break;
                    case "read":
                        foreach (string dp in a.Skip(3))
                        {
                            var rd = new InvSrvDpResolve { m_DpIdentifier = new DpIdentifier(dp) };
                            // Each resolve carries the web user id, and a datapoint is printed as
                            // readable only when its resolve was not aborted.
                            rd.ContOperation.m_UserId = ushort.Parse(a[2]);
                            if (Send(eInvInterface.IDpResolveDp, rd).PmEx == null) Console.WriteLine("readable: " + rd.m_DpIdentifier);
                        }
                        break;
                    case "enabled": Console.WriteLine("enabled: " + Send(eInvInterface.IAuthIsUserEnabled, new InvSrvAuthIsUserEnabled { m_UserId = ushort.Parse(a[2]) }).m_Result); break;
                    case "context":
                        // The facade signs the contexts it issues and knows the sessions that are logged on.
                        Facade.Singleton.IncludeCcomStackServer = true;
                        // Each further argument is registered as a logged-on session.
                        foreach (string s in a.Skip(3)) Facade.Singleton.SessionManager.m_Sessions[Guid.Parse(s)] = "session";
                        Guid g = Guid.Parse(a[2]);
                        // The signature is the session GUID in "N" format (32 hex digits, no
                        // hyphens), checked against the session given in a[2].
                        var ctx = new ContextOperation { SessionId = g, m_Signature = g.ToString("N") };
                        Console.WriteLine("valid: " + Send(eInvInterface.IAuthCheckContext, new InvSrvAuthCheckContext { m_ContextToCheck = ctx }).m_Result);
                        break;
                }
                return 0;
            });
            Program.Add("pvss-trigger", "<project> (<trigger> [arg])...", "004: maintenance triggers in turn (ReportFunction, CheckTypeFunction, UnitTest 1|2, FixBeforeDplExport CheckMissingDirty, ...); reports go to <project>/Log", a =>
            {
                Engine engine = Init(a[0]);
                for (int i = 1; i < a.Length; i++)
                {
                    // Trigger names are parsed case-sensitively. An integer right after a trigger
                    // becomes its argument, otherwise the argument is 0. For example "UnitTest 2
                    // ReportFunction" runs UnitTest with 2, then ReportFunction with 0.
                    var t = new InvSrvMngrTriggerInternals { m_TriggerEnum = (eTrigger)Enum.Parse(typeof(eTrigger), a[i]), m_TriggerArg = i + 1 < a.Length && int.TryParse(a[i + 1], out int arg) ? arg : 0 };
                    // Skips the integer already used as the argument, so it is not parsed as a
                    // trigger name.
                    if (i + 1 < a.Length && int.TryParse(a[i + 1], out arg)) i++;
                    Send(eInvInterface.IMngrTriggerInternals, t);
                    // An array result prints its item count, then each item on its own line; any
                    // other result prints as is.
                    Console.WriteLine("result: " + (t.m_Result is Array r ? r.Length + " items" + string.Concat(r.Cast<object>().Select(o => "\n  " + o)) : t.m_Result));
                    // After a UnitTest trigger, prints the Engine_DropperVariant elements it left
                    // in the store.
                    if (eTrigger.UnitTest == t.m_TriggerEnum) foreach (string n in DpStore.Names("Engine_DropperVariant*")) Console.WriteLine(n + " = " + DpStore.Get(n));
                }
                // Lists the files the triggers left under Log.
                foreach (string f in Directory.GetFiles(Path.Combine(a[0], "Log"))) Console.WriteLine("file: " + Path.GetFileName(f));
                return 0;
            });
            Program.Add("pvss-trace", "<project> <session> <text> [level:<n>] [running] [inject:<text>]", "004: trace a text for a session and mark the trace; set the runtime's trace level, signal the running event, inject work into the dispatcher", a =>
            {
                Engine engine = Init(a[0]);
                // These requests get no reply; the facade hands them to the engine without operation context.
                engine.pmeBlWithoutOcs(eInvInterface.ITraceTrace, new InvTraceTrace { m_SessionName = a[1], m_Text = a[2] });
                engine.pmeBlWithoutOcs(eInvInterface.ITraceMark, new InvTraceMark { m_Text = "mark" });
                // Only the captured trace lines starting with TRC or MARK are shown.
                foreach (string l in TrcWrp.s_Lines.Where(l => l.StartsWith("TRC") || l.StartsWith("MARK"))) Console.WriteLine(l);
                foreach (string step in a.Skip(3))
                {
                    // The steps are checked independently and may repeat. Each level step sets the
                    // runtime trace level.
                    if (step.StartsWith("level:")) engine.pmeBlWithoutOcs(eInvInterface.IMngrSetEtmTraceLevel, new InvBaseSetEtmTraceLevel { m_Level = int.Parse(step.Substring(6)) });
                    if (step == "running") engine.pmeBlWithoutOcs(eInvInterface.IMngrSetRunningEvent, new InvBaseSetRunningEvent());
                    // Injected work goes through the facade queue, and the command waits up to 20
                    // s for it to signal; the wait's outcome is not checked.
                    if (step.StartsWith("inject:")) { var inj = new Injected { m_Text = step.Substring(7) }; Facade.Singleton.enqueue(eInvInterface.IMngrInjectNoIfc, inj); inj.m_Done.WaitOne(c_Wait); }
                }
                // Shows the trace level and connected flag as the store holds them after all the
                // steps.
                Console.WriteLine("trace level: " + DpStore.s_TraceLevel + ", connected: " + DpStore.s_Connected);
                return 0;
            });
        }
    }
}
