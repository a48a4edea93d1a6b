using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport;
using Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased;

namespace Start
{
    /// <summary>013/015: the PLC library services (015). The system library content lies under the installation root,
    /// which is the program's directory unless a command names another one.</summary>
    static class Part013
    {
        static void Register()
        {
            Program.Add("plclib-symbols", "[root]", "015: instruction symbols of the system library (<root>/Lib/Combining/content.xml)", a =>
            {
                if (a.Length > 0) PlatformEnvironment.RootDirectory = a[0];
                var symbols = new InstructionSymbolsDataProvider().GetInstructionSymbols().OrderBy(s => s, StringComparer.Ordinal).ToList();
                foreach (string symbol in symbols) Console.WriteLine(symbol);
                Console.WriteLine(symbols.Count + " instruction symbols");
                return 0;
            });
            Program.Add("plclib-version", "<V<major>.<minor>>", "015: parse a library display version", a =>
            {
                LibraryDisplayVersion version;
                if (!LibraryDisplayVersion.TryParse(a[0], out version))
                {
                    Console.WriteLine("not a library display version: " + a[0]);
                    return 1;
                }
                Console.WriteLine(version + " (major " + version.Major + ", minor " + version.Minor + ")");
                return 0;
            });
            Program.Add("plclib-guid", "<library name | guid>", "015: the GUID of a system library name, or the name of a GUID", a =>
            {
                Guid guid;
                if (Guid.TryParse(a[0], out guid))
                {
                    string name = LibraryGuidMapper.GetName(guid);
                    Console.WriteLine(name ?? "unknown library " + guid);
                    return name == null ? 1 : 0;
                }
                guid = LibraryGuidMapper.GetGuid(a[0]);
                Console.WriteLine(guid == Guid.Empty ? "unknown library " + a[0] : guid.ToString().ToUpperInvariant());
                return guid == Guid.Empty ? 1 : 0;
            });
        }
    }
}
