using System;
using System.Runtime.InteropServices;
using Siemens.Automation.Edd.Base.EddlApiWrapper;

namespace Start
{
    /// <summary>003: the EDD engine's types. The start does the engine's side: it takes the callbacks a caller hands in,
    /// passes them across as function pointers and calls them back, and reports the interop layouts.</summary>
    static class Part003
    {
        static void Register()
        {
            Program.Add("edd-callback", "<function> <handle>", "003: marshal an eddCallBack to a function pointer and call it back", a =>
            {
                var func = (EDD_CALLBACK_FUNC)Enum.Parse(typeof(EDD_CALLBACK_FUNC), a[0]);
                eddCallBack cb = (f, h, meta, v) => { Console.WriteLine("callback " + f + " (" + (int)f + ") on handle " + h); return 0; };
                IntPtr fp = Marshal.GetFunctionPointerForDelegate(cb);
                int rc = Marshal.GetDelegateForFunctionPointer<eddCallBack>(fp)(func, uint.Parse(a[1]), IntPtr.Zero, IntPtr.Zero);
                GC.KeepAlive(cb);
                Console.WriteLine("result " + rc);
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
    }
}
