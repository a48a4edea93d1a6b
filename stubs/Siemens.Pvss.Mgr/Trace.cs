// Stand-in: the manager framework's tracing (TrcWrp, TrcExt, Logger): writes to the console's error stream and keeps the lines.
using System;
using System.Collections.Generic;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr
{
    public static partial class TrcWrp
    {
        public static readonly List<string> s_Lines = new List<string>();
        public static bool s_Echo = true;
        static string fmt(string format, object[] args)
        {
            try { return args == null || args.Length == 0 ? format : string.Format(format, args); } catch (FormatException) { return format; }
        }
        public static void Write(string level, string text)
        {
            lock (s_Lines) s_Lines.Add(level + ": " + text);
            if (s_Echo) Console.Error.WriteLine(level + ": " + text);
        }
        /// <summary>Debug lines are kept; they are echoed only when the environment variable TRCWRP_DEBUG is set.</summary>
        public static void Deb(string format, params object[] args) { string t = fmt(format, args); lock (s_Lines) s_Lines.Add("DEB: " + t); if (Environment.GetEnvironmentVariable("TRCWRP_DEBUG") != null) Console.Error.WriteLine("DEB: " + t); }
        public static void Err(string format, params object[] args) { Write("ERR", fmt(format, args)); }
        public static void Err(string format, string arg0, string arg1) { Write("ERR", fmt(format, new object[] { arg0, arg1 })); }
        public static void Err(object context, string format, params object[] args) { Write("ERR", context + ": " + fmt(format, args)); }
        public static void ErrNoStack(string format, params object[] args) { Write("ERR", fmt(format, args)); }
        public static void War(string format, params object[] args) { Write("WAR", fmt(format, args)); }
        public static void WarNoStack(string format, params object[] args) { Write("WAR", fmt(format, args)); }
        public static void WarUncond(string format, params object[] args) { Write("WAR", fmt(format, args)); }
        public static void WarUncondWithStack(string format, params object[] args) { Write("WAR", fmt(format, args)); }
        public static void War(Exception exc, object context, string format = null, params object[] args) { Write("WAR", context + ": " + exc.Message + (format == null ? "" : " " + fmt(format, args))); }
        public static void Exc(Exception exc, string format, object[] args) { Write("EXC", exc.Message + " " + fmt(format, args)); }
        public static void WarUncondWithStack(int code, string text) { Write("WAR", code + ": " + text); }
        public static void Exc(Exception exc, object context, string format = null, params object[] args) { Deb("{0}", exc.ToString()); Write("EXC", context + ": " + exc.Message + (format == null ? "" : " " + fmt(format, args))); }
    }
}

namespace Siemens.Pvss.Mgr
{
    public partial class Logger
    {
        public readonly List<string> m_Lines = new List<string>();
        public virtual void Write(string text) { m_Lines.Add(text); }
    }
    /// <summary>The trace extension of one request: whether calls are traced, and the formatter they go to.</summary>
    public partial class TrcExt : Logger
    {
        public bool IsCall { get; set; } = true;
        public VisitFmt Vf { get; set; } = new VisitFmt();
        public static VisitFmt NewVfConditional(TrcExt trcExt, object context, string format, params object[] args)
        {
            if (trcExt == null || !trcExt.IsCall) return null;
            VisitFmt vf = trcExt.Vf;
            vf.AppendFormat(format, args);
            return vf;
        }
    }
}
namespace Siemens.Pvss.Mgr.Types
{
    /// <summary>The framework's request error: a numbered client message with its arguments.</summary>
    public partial class PvssMgrException
    {
        public Siemens.Pvss.Types.ClientMessageImpl m_ClientMessage;
        public PvssMgrException(System.Exception inner, Siemens.Pvss.Types.ClientMessageImpl cm) : base(cm == null ? inner?.Message : cm.ErrorExpanded, inner) { m_ClientMessage = cm; }
        public string ErrorExpanded { get { return m_ClientMessage != null ? m_ClientMessage.ErrorExpanded : Message; } }
        public int Number { get { return m_ClientMessage?.m_ClientMessage?.m_Number ?? 0; } }
        public static PvssMgrException Create(System.Exception inner, string text = null) { if (inner != null && !(inner is PvssMgrException)) TrcWrp.Deb("{0}", inner.ToString()); return inner as PvssMgrException ?? new PvssMgrException(inner, new Siemens.Pvss.Types.ClientMessageImpl(0, text ?? inner?.Message)); }
        public static PvssMgrException CreateWithClientMessage(System.Exception inner, Siemens.Pvss.Types.ClientMessageImpl cm) { return new PvssMgrException(inner, cm); }
        public static PvssMgrException CreateWithClientMessage(System.Exception inner, int number, params object[] args) { return new PvssMgrException(inner, new Siemens.Pvss.Types.ClientMessageImpl(number, args)); }
        public static string ToString(System.Exception e) { return e == null ? string.Empty : e.GetType().Name + ": " + e.Message; }
        public override string ToString() { return ErrorExpanded; }
    }
}
