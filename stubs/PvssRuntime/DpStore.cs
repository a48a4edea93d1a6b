// Stand-in: the SCADA runtime's datapoint store, held in memory: values by element name, aliases, CNS links,
// change subscriptions, users and each element's value history (every write appends a timestamped value);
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
    public static ushort s_UserId = 0;
    public static int s_TraceLevel = 0;
    public static string s_ProjectName = "project";
    public static bool s_Connected;
    static ulong s_NextSubscription = 1;

    public static void Connect() { s_Connected = true; }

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

    public static bool Exists(string name)
    {
        string e = Element(name);
        lock (s_Lock) return s_DpTypes.ContainsKey(e) || s_Values.Keys.Any(k => k == e || k.StartsWith(e + ".", StringComparison.Ordinal));
    }

    /// <summary>Creates the datapoint with its type; false when it exists already.</summary>
    public static bool Create(string dp, string dpType)
    {
        if (Exists(dp)) return false;
        lock (s_Lock) s_DpTypes[Element(dp)] = dpType;
        return true;
    }

    public static object Get(string name)
    {
        lock (s_Lock) return s_Values.TryGetValue(Element(name), out object v) ? v : null;
    }

    public static void Set(string name, object value) { Set(name, value, true); }

    public static void Set(string name, object value, bool notify)
    {
        string e = Element(name);
        List<Action<string, object>> callbacks = new List<Action<string, object>>();
        lock (s_Lock)
        {
            s_Values[e] = value;
            Archive(e, DateTime.UtcNow, value);
            if (notify)
                foreach (var s in s_Subscriptions.Values)
                    if (s.Item1 == e || Regex.IsMatch(e, "^" + Regex.Escape(s.Item1).Replace("\\*", ".*") + "$")) callbacks.Add(s.Item2);
        }
        foreach (var cb in callbacks) cb(e, value);
    }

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
        var rx = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
        lock (s_Lock) return s_Values.Keys.Where(k => rx.IsMatch(k)).OrderBy(k => k, StringComparer.Ordinal).ToArray();
    }

    public static ulong Subscribe(string pattern, Action<string, object> callback)
    {
        lock (s_Lock) { ulong id = s_NextSubscription++; s_Subscriptions[id] = Tuple.Create(Element(pattern), callback); return id; }
    }

    public static void Unsubscribe(ulong id) { lock (s_Lock) s_Subscriptions.Remove(id); }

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
    /// Loads lines "Dp.El = value", "type Dp = DpType", "alias Name = Dp.El", "cns View/Path = Dp.El", "user 7" and
    /// "history 2026-12-01T10:00:00Z Dp.El = value" (a value archived at that time) from a file;
    /// values that parse as numbers are stored as numbers.
    /// </summary>
    public static void Load(string file)
    {
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
            if (line.StartsWith("user ", StringComparison.Ordinal)) { s_EnabledUsers.Add(ushort.Parse(line.Substring(5).Trim())); continue; }
            int eq = line.IndexOf('=');
            if (eq < 0) continue;
            string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
            if (key.StartsWith("type ", StringComparison.Ordinal)) s_DpTypes[key.Substring(5).Trim()] = val;
            else if (key.StartsWith("alias ", StringComparison.Ordinal)) s_Aliases[key.Substring(6).Trim()] = val;
            else if (key.StartsWith("cns ", StringComparison.Ordinal)) s_CnsLinks[key.Substring(4).Trim()] = val;
            else if (key.StartsWith("history ", StringComparison.Ordinal))
            {
                string[] timeAndName = key.Substring(8).Trim().Split(new[] { ' ' }, 2);
                Archive(timeAndName[1].Trim(), DateTime.Parse(timeAndName[0], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal), Parse(val));
            }
            else s_Values[key] = Parse(val);
        }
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
