// Stand-in: the SCADA runtime's datapoint store, held in memory: values by element name, aliases, CNS links,
// change subscriptions, alerts, users with their read access, global datapoints, queries and each element's value history (every write appends a timestamped value);
// it can be loaded from a plain "name = value" file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

public partial class DpStore
{
    static readonly object s_Lock = new object();
    public static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>(StringComparer.Ordinal);
    public static readonly Dictionary<string, string> s_Aliases = new Dictionary<string, string>(StringComparer.Ordinal);
    public static readonly Dictionary<string, string> s_CnsLinks = new Dictionary<string, string>(StringComparer.Ordinal);
    public static readonly Dictionary<ulong, Tuple<string, Action<string, object>>> s_Subscriptions = new Dictionary<ulong, Tuple<string, Action<string, object>>>();
    public static readonly Dictionary<string, string> s_DpTypes = new Dictionary<string, string>(StringComparer.Ordinal);
    public static readonly Dictionary<string, List<KeyValuePair<DateTime, object>>> s_History = new Dictionary<string, List<KeyValuePair<DateTime, object>>>(StringComparer.Ordinal);
    public static readonly HashSet<ushort> s_EnabledUsers = new HashSet<ushort> { 0 };
    public static int s_TraceLevel = 0;
    public static string s_ProjectName = "project";
    public static bool s_Connected;
    static ulong s_NextSubscription = 1;

    /// <summary>Connects a manager; it is told of each datapoint created (after) and deleted (before the removal).</summary>
    public static void Connect(Action<string> created, Action<string> deleted) { s_Connected = true; s_Created = created; s_Deleted = deleted; }
    static Action<string> s_Created, s_Deleted;

    /// <summary>The element part of a name: "Dp.El:_original.._value" → "Dp.El".</summary>
    public static string Element(string name)
    {
        if (name == null) return null;
        string n = name;
        int sys = n.IndexOf(':');
        // a leading "System1:" is a system name: a config part starts with '_'
        if (sys >= 0 && (sys + 1 == n.Length || n[sys + 1] != '_')) n = n.Substring(sys + 1);
        int cfg = n.IndexOf(':');
        return cfg >= 0 ? n.Substring(0, cfg) : n;
    }

    /// <summary>
    /// The key a name's value is stored under: the element for the element's value ("Dp.El", "Dp.El:_original.._value",
    /// "Dp.El:_online.._value"), else the element with its config attribute ("Dp.El:_general.._string_01").
    /// </summary>
    public static string Key(string name)
    {
        if (name == null) return null;
        string n = name;
        int sys = n.IndexOf(':');
        if (sys >= 0 && (sys + 1 == n.Length || n[sys + 1] != '_')) n = n.Substring(sys + 1);
        int cfg = n.IndexOf(':');
        if (cfg < 0) return n;
        string c = n.Substring(cfg + 1);
        return Regex.IsMatch(c, "^_(original|online)\\.[^.]*\\._value$") ? n.Substring(0, cfg) : n.Substring(0, cfg).TrimEnd('.') + ":" + c;
    }

    public static bool Exists(string name)
    {
        string e = Element(name);
        lock (s_Lock) return s_DpTypes.ContainsKey(e) || s_Values.Keys.Any(k => k == e || k.StartsWith(e + ".", StringComparison.Ordinal) || k.StartsWith(e + ":", StringComparison.Ordinal));
    }

    /// <summary>Creates the datapoint with its type; false when it exists already.</summary>
    public static bool Create(string dp, string dpType)
    {
        if (Exists(dp)) return false;
        lock (s_Lock) s_DpTypes[Element(dp)] = dpType;
        s_Created?.Invoke(Element(dp));
        return true;
    }

    /// <summary>Deletes the datapoint with its elements; false when it does not exist.</summary>
    public static bool Delete(string dp)
    {
        string d = Element(dp);
        if (!Exists(d)) return false;
        s_Deleted?.Invoke(d);
        lock (s_Lock)
        {
            s_DpTypes.Remove(d);
            foreach (string k in s_Values.Keys.Where(k => k == d || k.StartsWith(d + ".", StringComparison.Ordinal) || k.StartsWith(d + ":", StringComparison.Ordinal)).ToList()) s_Values.Remove(k);
        }
        return true;
    }

    public static object Get(string name)
    {
        lock (s_Lock) return s_Values.TryGetValue(Key(name), out object v) ? v : null;
    }

    public static void Set(string name, object value) { Set(name, value, true); }

    /// <summary>The time the runtime last set the element's value (this run), or the time the store was loaded.</summary>
    public static DateTime Stamp(string name) { lock (s_Lock) return s_Stamps.TryGetValue(Element(name), out DateTime t) ? t : s_Loaded; }
    static readonly Dictionary<string, DateTime> s_Stamps = new Dictionary<string, DateTime>(StringComparer.Ordinal);
    static DateTime s_Loaded = DateTime.UtcNow;

    public static void Set(string name, object value, bool notify)
    {
        string e = Key(name);
        List<Action<string, object>> callbacks = new List<Action<string, object>>();
        KeyValuePair<string, object>[] alert = null;
        lock (s_Lock)
        {
            object old = s_Values.TryGetValue(e, out object o) ? o : null;
            s_Values[e] = value;
            s_Stamps[e] = DateTime.UtcNow;
            Archive(e, DateTime.UtcNow, value);
            if (notify)
                foreach (var s in s_Subscriptions.Values)
                    if (s.Item1 == e || Regex.IsMatch(e, "^" + Regex.Escape(s.Item1).Replace("\\*", ".*") + "$")) callbacks.Add(s.Item2);
            if (notify && s_AlertLimits.TryGetValue(e, out double limit) && Above(old, limit) != Above(value, limit))
                alert = new[] { new KeyValuePair<string, object>(e + ":_alert_hdl.._value", value), new KeyValuePair<string, object>(e + ":_alert_hdl.._direction", Above(value, limit)) };
        }
        foreach (var cb in callbacks) cb(e, value);
        if (alert != null) RaiseAlert(alert);
    }

    /// <summary>Alert handling: an element's alert comes when its value rises above its limit and goes when it falls back to it.</summary>
    public static readonly Dictionary<string, double> s_AlertLimits = new Dictionary<string, double>(StringComparer.Ordinal);
    static bool Above(object value, double limit) { return double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) && d > limit; }

    static void Archive(string element, DateTime time, object value)
    {
        if (!s_History.TryGetValue(element, out var list)) s_History[element] = list = new List<KeyValuePair<DateTime, object>>();
        list.Add(new KeyValuePair<DateTime, object>(time, value));
    }

    /// <summary>The element's archived values from <paramref name="from"/> to <paramref name="to"/> (both included), oldest first.</summary>
    public static KeyValuePair<DateTime, object>[] Period(string name, DateTime from, DateTime to)
    {
        lock (s_Lock)
            return s_History.TryGetValue(Element(name), out var list)
                ? list.Where(h => h.Key >= from && h.Key <= to).OrderBy(h => h.Key).ToArray()
                : new KeyValuePair<DateTime, object>[0];
    }

    public static void Copy(string source, string destination)
    {
        string s = Element(source), d = Element(destination);
        lock (s_Lock)
            foreach (var kv in s_Values.Where(kv => kv.Key == s || kv.Key.StartsWith(s + ".", StringComparison.Ordinal)).ToList())
                s_Values[d + kv.Key.Substring(s.Length)] = kv.Value;
    }

    public static string[] Names(string pattern)
    {
        // Config attributes are listed only for a pattern that names a config.
        var rx = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
        lock (s_Lock) return s_Values.Keys.Where(k => rx.IsMatch(k) && (!k.Contains(":") || pattern.Contains(":"))).OrderBy(k => k, StringComparer.Ordinal).ToArray();
    }

    public static ulong Subscribe(string pattern, Action<string, object> callback)
    {
        lock (s_Lock) { ulong id = s_NextSubscription++; s_Subscriptions[id] = Tuple.Create(Element(pattern), callback); return id; }
    }

    public static void Unsubscribe(ulong id) { lock (s_Lock) { s_Subscriptions.Remove(id); s_AlertSubscriptions.Remove(id); } }

    static readonly Dictionary<ulong, Action<IntPtr>> s_AlertSubscriptions = new Dictionary<ulong, Action<IntPtr>>();
    /// <summary>Connects to the alerts: each comes as a native alert attribute list (time, refresh flag, its attribute values).</summary>
    public static ulong SubscribeAlerts(Action<IntPtr> callback) { lock (s_Lock) { ulong id = s_NextSubscription++; s_AlertSubscriptions[id] = callback; return id; } }
    static unsafe void RaiseAlert(KeyValuePair<string, object>[] items)
    {
        List<Action<IntPtr>> callbacks;
        lock (s_Lock) callbacks = s_AlertSubscriptions.Values.ToList();
        AlertAttrList* list = NativeHelper.NewAttrList(DateTime.UtcNow, items);
        try { foreach (var cb in callbacks) cb((IntPtr)list); }
        finally { NativeHelper.FreeAttrList(list); }
    }

    /// <summary>Read access: a datapoint listed here may be read by its users only; others are open to every enabled user.</summary>
    public static readonly Dictionary<string, HashSet<ushort>> s_Access = new Dictionary<string, HashSet<ushort>>(StringComparer.Ordinal);
    public static bool MayRead(ushort userId, string name)
    {
        lock (s_Lock) return s_EnabledUsers.Contains(userId) && (!s_Access.TryGetValue(Element(name).Split('.')[0], out var users) || users.Contains(userId));
    }

    /// <summary>The datapoints declared global (seen by every system).</summary>
    public static readonly List<string> s_Globals = new List<string>();

    /// <summary>
    /// The elements a query selects, with the selected config attribute: "SELECT '[.El]:_config.._attr' FROM 'pattern'
    /// [REMOTE 'sys'] [WHERE _DPT = \"Type\" | WHERE '[.El]:_config.._attr' &lt;op&gt; number]"; null when the query is not of that form.
    /// </summary>
    public static string[] Query(string query)
    {
        var m = Regex.Match(query ?? string.Empty, "^SELECT '(?<el>[^:']*)(?<cfg>:[^']*)?' FROM '(?<from>[^']*)'(?: REMOTE '[^']*')?"
            + "(?: WHERE (?:_DPT = \"(?<type>\\w+)\"|'(?<wel>[^:']*)(?<wcfg>:[^']*)?' (?<op>[<>=]|!=|<=|>=) (?<num>-?[0-9.]+)))?$");
        if (!m.Success) return null;
        var result = new List<string>();
        foreach (string dp in Names(m.Groups["from"].Value).Select(n => n.Split('.')[0]).Concat(s_DpTypes.Keys).Distinct().OrderBy(n => n, StringComparer.Ordinal))
        {
            if (!Regex.IsMatch(dp, "^" + Regex.Escape(m.Groups["from"].Value).Replace("\\*", ".*").Replace("\\?", ".") + "$")) continue;
            if (m.Groups["type"].Success && DpType(dp) != m.Groups["type"].Value) continue;
            // Without an element the datapoint and each of its elements is selected; the condition's element is relative to
            // the datapoint when it names one, else to the selected item.
            foreach (string item in m.Groups["el"].Value.Length == 0 ? new[] { dp }.Concat(Names(dp + ".*")) : Names(dp + m.Groups["el"].Value))
            {
                string where = (m.Groups["wel"].Value.Length == 0 ? item : dp + m.Groups["wel"].Value) + m.Groups["wcfg"].Value;
                if (m.Groups["op"].Success && !Compare(Get(where), m.Groups["op"].Value, double.Parse(m.Groups["num"].Value, System.Globalization.CultureInfo.InvariantCulture))) continue;
                result.Add(item + m.Groups["cfg"].Value);
            }
        }
        return result.ToArray();
    }

    static bool Compare(object value, string op, double num)
    {
        if (!double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d)) return false;
        switch (op) { case "<": return d < num; case ">": return d > num; case "<=": return d <= num; case ">=": return d >= num; case "!=": return d != num; default: return d == num; }
    }

    public static string FindByAlias(string alias)
    {
        lock (s_Lock) return alias != null && s_Aliases.TryGetValue(alias, out string dp) ? dp : null;
    }

    public static string GetAlias(string name)
    {
        string e = Element(name);
        lock (s_Lock) return s_Aliases.Where(kv => kv.Value == e).Select(kv => kv.Key).FirstOrDefault();
    }

    public static string CnsLinkedDp(string cnsPath)
    {
        lock (s_Lock) return cnsPath != null && s_CnsLinks.TryGetValue(cnsPath, out string dp) ? dp : null;
    }

    /// <summary>The datapoint type of a datapoint (its first name part), or null.</summary>
    public static string DpType(string dp) { lock (s_Lock) return dp != null && s_DpTypes.TryGetValue(Element(dp).Split('.')[0], out string t) ? t : null; }

    public static bool IsUserEnabled(ushort userId) { lock (s_Lock) return s_EnabledUsers.Contains(userId); }

    /// <summary>
    /// Loads lines "Dp.El = value", "type Dp = DpType", "alias Name = Dp.El", "cns View/Path = Dp.El", "user 7", "global Dp",
    /// "alert Dp.El = limit", "access Dp = user..." and "history 2026-12-01T10:00:00Z Dp.El = value" (a value archived at that time) from a file;
    /// values that parse as numbers are stored as numbers. A runtime has no datapoint without a type: the values of a datapoint
    /// without a type line are refused; the refusals are returned.
    /// </summary>
    public static string[] Load(string file)
    {
        var dps = new HashSet<string>(StringComparer.Ordinal);
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
            if (line.StartsWith("user ", StringComparison.Ordinal)) { s_EnabledUsers.Add(ushort.Parse(line.Substring(5).Trim())); continue; }
            if (line.StartsWith("global ", StringComparison.Ordinal)) { s_Globals.Add(line.Substring(7).Trim()); continue; }
            int eq = line.IndexOf('=');
            if (eq < 0) continue;
            string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
            if (key.StartsWith("type ", StringComparison.Ordinal)) s_DpTypes[key.Substring(5).Trim()] = val;
            else if (key.StartsWith("alias ", StringComparison.Ordinal)) s_Aliases[key.Substring(6).Trim()] = val;
            else if (key.StartsWith("cns ", StringComparison.Ordinal)) s_CnsLinks[key.Substring(4).Trim()] = val;
            else if (key.StartsWith("alert ", StringComparison.Ordinal)) s_AlertLimits[key.Substring(6).Trim()] = double.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
            else if (key.StartsWith("access ", StringComparison.Ordinal)) s_Access[key.Substring(7).Trim()] = new HashSet<ushort>(val.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(ushort.Parse));
            else if (key.StartsWith("history ", StringComparison.Ordinal))
            {
                string[] timeAndName = key.Substring(8).Trim().Split(new[] { ' ' }, 2);
                Archive(timeAndName[1].Trim(), DateTime.Parse(timeAndName[0], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal), Parse(val));
            }
            else { s_Values[Key(key)] = Parse(val); dps.Add(Element(key).Split('.')[0]); }
        }
        string[] refused = dps.Where(dp => !s_DpTypes.ContainsKey(dp)).ToArray();
        foreach (string k in s_Values.Keys.Where(k => refused.Contains(Element(k).Split('.')[0])).ToList()) s_Values.Remove(k);
        return refused.Select(dp => "datapoint " + dp + " has no type line: not loaded").ToArray();
    }

    static object Parse(string val)
    {
        if (long.TryParse(val, out long l)) return l;
        if (double.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d)) return d;
        return val;
    }
}
public partial class DpStore
{
    public static KeyValuePair<string, object>[] Snapshot() { lock (s_Lock) return s_Values.ToArray(); }
}
