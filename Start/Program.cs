using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Start
{
    /// <summary>One command of the start: its name, its arguments and what it runs.</summary>
    public sealed class Command
    {
        public string Name;
        public string Usage;
        public string Help;
        public Func<string[], int> Run;
    }

    /// <summary>
    /// The program's start. The parts are plug-ins that a host program loads; this program does the host's part:
    /// each part file (Part*.cs) registers its commands through a static method named Register*(Commands).
    /// </summary>
    public static partial class Program
    {
        public static readonly SortedDictionary<string, Command> Commands = new SortedDictionary<string, Command>(StringComparer.OrdinalIgnoreCase);

        public static void Add(string name, string usage, string help, Func<string[], int> run)
        {
            Commands[name] = new Command { Name = name, Usage = usage, Help = help, Run = run };
        }

        public static int Main(string[] args)
        {
            foreach (MethodInfo m in typeof(Program).Assembly.GetTypes()
                         .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                         .Where(m => m.Name.StartsWith("Register", StringComparison.Ordinal) && m.GetParameters().Length == 0)
                         .OrderBy(m => m.DeclaringType.Name + "." + m.Name))
                m.Invoke(null, null);
            if (args.Length == 0 || !Commands.TryGetValue(args[0], out Command cmd))
            {
                if (args.Length > 0) Console.Error.WriteLine("unknown command: " + args[0]);
                Console.WriteLine("usage: Start.exe <command> [arguments]");
                Console.WriteLine("commands:");
                foreach (Command c in Commands.Values)
                    Console.WriteLine("  " + (c.Name + " " + c.Usage).PadRight(48) + " " + c.Help);
                return args.Length == 0 ? 0 : 2;
            }
            try
            {
                return cmd.Run(args.Skip(1).ToArray());
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                return 1;
            }
        }
    }
}
