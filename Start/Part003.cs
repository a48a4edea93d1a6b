using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Siemens.Automation.Edd.Base.EddlApiWrapper;

namespace Start
{
    /// <summary>003: the EDD engine's types. The start does the engine's side: it takes the callbacks a caller hands in,
    /// passes them across as function pointers and calls them back, and reports the interop layouts.</summary>
    public static class Part003
    {
        static void Register()
        {
            Program.Add("edd-callback", "<function> <handle>", "003: marshal an eddCallBack to a function pointer and call it back", a =>
            {
                foreach (string line in Callback(a[0], a[1])) Console.WriteLine(line);
                return 0;
            });
            Program.Add("edd-notify", "compiler <level> <message> <number> <file> <line> | attribute <handle> <attribute id>", "003: marshal a compiler message or meta attribute change notification to a function pointer and call it back", a =>
            {
                foreach (string line in Notify(a)) Console.WriteLine(line);
                return 0;
            });
            Program.Add("edd-layout", "<struct>", "003: size and field offsets of an EDD interop struct", a =>
            {
                Type t = typeof(eddCallBack).Assembly.GetType("Siemens.Automation.Edd.Base.EddlApiWrapper." + a[0], true);
                Console.WriteLine(t.Name + " size " + Marshal.SizeOf(t));
                foreach (var f in t.GetFields())
                    Console.WriteLine("  " + f.Name + " @" + Marshal.OffsetOf(t, f.Name));
                return 0;
            });
        }

        /// <summary>The caller's callback as the engine holds it: crossed to a function pointer and back.</summary>
        static T Across<T>(T callback) where T : Delegate => Marshal.GetDelegateForFunctionPointer<T>(Marshal.GetFunctionPointerForDelegate(callback));

        static T Parse<T>(string text) => (T)Enum.Parse(typeof(T), text);

        /// <summary>The engine calls a caller's eddCallBack for a function on an object handle.</summary>
        public static List<string> Callback(string function, string handle)
        {
            var lines = new List<string>();
            eddCallBack cb = (f, h, meta, v) => { lines.Add("callback " + f + " (" + (int)f + ") on handle " + h); return 0; };
            lines.Add("result " + Across(cb)(Parse<EDD_CALLBACK_FUNC>(function), uint.Parse(handle), IntPtr.Zero, IntPtr.Zero));
            GC.KeepAlive(cb);
            return lines;
        }

        /// <summary>The engine notifies a caller of a compiler message or of a changed meta attribute.</summary>
        public static List<string> Notify(string[] a)
        {
            var lines = new List<string>();
            if (a[0] == "compiler")
            {
                DLG_CompilerMessageNotify notify = (level, message, number, file, line) =>
                    lines.Add("compiler " + level + " (" + (int)level + ") " + number + " at " + file + ":" + line + ": " + message);
                Across(notify)(Parse<mEDD_CompileLogLevel>(a[1]), a[2], uint.Parse(a[3]), a[4], uint.Parse(a[5]));
                GC.KeepAlive(notify);
            }
            else if (a[0] == "attribute")
            {
                DLG_MetaAttributeChangedNotify notify = (handle, attribute) => lines.Add("attribute " + attribute + " (" + (ushort)attribute + ") changed on handle " + handle);
                Across(notify)(uint.Parse(a[1]), Parse<EDDL_ATTRID>(a[2]));
                GC.KeepAlive(notify);
            }
            else throw new ArgumentException("edd-notify: compiler or attribute, not " + a[0]);
            return lines;
        }
    }
}
