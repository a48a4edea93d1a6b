/*
 * Adds console commands that work the PLC system library: listing instruction symbols, loading
 * library content per PLC family, printing a family's instruction tree, storing and validating a
 * hash, parsing and comparing display versions, and mapping library names to GUIDs and back.
 * Commands that read library content can take a root argument, which is written to
 * PlatformEnvironment.RootDirectory before any library object is created, so the content is read
 * from under that root. CreateLibraryContext builds the working context that the load, tree and
 * hash commands use. That context has a core context holding one root object, plus singleton DLCs
 * for project compatibility, library content, the hash store and the hash validator. ParseHex
 * turns the hex text of the hash command into bytes.
 */
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport;
using Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased;

namespace Start
{
    /// <summary>013/015: the PLC library services (015). The system library content lies under the installation root,
    /// which is the program's directory unless a command names another one.</summary>
    public static class Part013
    {
        /// <summary>
        /// Each Program.Add call gives a command name, its usage text, its description and a
        /// lambda. The lambda gets the command's arguments as a and returns the command's exit
        /// code.
        /// </summary>
        static void Register()
        {
            Program.Add("plclib-symbols", "[root]", "015: instruction symbols of the system library (<root>/Lib/Combining/content.xml)", a =>
            {
                // The root is set before the provider is constructed, so the symbols come from the
                // content under the given root.
                if (a.Length > 0) PlatformEnvironment.RootDirectory = a[0];
                // An ordinal sort prints the same order for the same content whatever the current
                // culture.
                var symbols = new InstructionSymbolsDataProvider().GetInstructionSymbols().OrderBy(s => s, StringComparer.Ordinal).ToList();
                foreach (string symbol in symbols) Console.WriteLine(symbol);
                Console.WriteLine(symbols.Count + " instruction symbols");
                return 0;
            });
            Program.Add("plclib-load", "[root]", "015: load the system library content (<root>/Lib/Combining/content.xml) and list it per PLC family", a =>
            {
                if (a.Length > 0) PlatformEnvironment.RootDirectory = a[0];
                // Each run makes a new library context, so the resource manager works on a context
                // that no earlier command has touched.
                var content = new Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager(CreateLibraryContext(), true);
                foreach (var plc in content.GetPlcInfos().OrderBy(p => p.PLC, StringComparer.Ordinal))
                {
                    // For each family, one line gives the entry counts of its three tables: named
                    // types, SFB numbers and versions.
                    Console.WriteLine(plc.PLC + ": " + plc.TypeBlockNameTypeGuidHt.Count + " named types, " + plc.SfbNumHtTypeGuidHt.Count + " SFBs, " + plc.VersionGuidVersionInfoHt.Count + " versions");
                    // SFB entries are listed in ascending order of their number key.
                    foreach (var sfb in plc.SfbNumHtTypeGuidHt.OrderBy(e => e.Key))
                        Console.WriteLine("  SFB " + sfb.Key + " -> " + sfb.Value);
                }
                return 0;
            });
            Program.Add("plclib-tree", "<plc family> [root]", "015: the instruction tree of a PLC family from the library content service, with the versions each element needs", a =>
            {
                if (a.Length > 1) PlatformEnvironment.RootDirectory = a[1];
                // The cast holds because CreateLibraryContext registers this id with a factory
                // that makes a LibraryContentService.
                var service = (Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService)((IWorkingContext)CreateLibraryContext()).DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
                // The delegate is declared as null first so that the lambda assigned to it can
                // call print for the child nodes.
                Action<Siemens.Welrator.PlcLanguages.BlockLogic.IGuiNode, string> print = null;
                print = (node, indent) =>
                {
                    var element = node as Siemens.Welrator.PlcLanguages.BlockLogic.IGuiElementNode;
                    // GetNeededElementVersions may return null. The empty array then makes the
                    // line end in "[]".
                    Console.WriteLine(indent + node.NameResId + (element == null ? "" : " " + element.Version + " type " + element.TypeGUID + " version " + element.VersionGUID
                        + " needs [" + string.Join(" ", service.GetNeededElementVersions(element.VersionGUID) ?? new Guid[0]) + "]"));
                    var folder = node as Siemens.Welrator.PlcLanguages.BlockLogic.IGuiStructureNode;
                    // Only structure nodes are descended into, and each level adds two spaces of
                    // indent.
                    if (folder != null) foreach (var child in folder.Children) print(child, indent + "  ");
                };
                // The filter returns NeutralResult for every element, so nothing is filtered out,
                // and a[0] names the PLC family.
                var tree = service.GetUnprofiledBasicTree(e => Siemens.Welrator.PlcLanguages.BlockLogic.LCSFilterResults.NeutralResult, a[0]);
                foreach (var node in tree) print(node, "");
                // An empty tree, for example for a family the content does not know, gives exit
                // code 1.
                return tree.Length == 0 ? 1 : 0;
            });
            Program.Add("plclib-hash", "<stored hex> [<checked hex>]", "015: store a system library hash in the library data object and validate a hash against it", a =>
            {
                // The store and the validator are taken from one context, so the validation runs
                // against the hash stored just before it.
                WorkingContext context = CreateLibraryContext();
                context.Get<IHashStore>().StoreHashValue(ParseHex(a[0]));
                // Without a second argument, null is handed in as the hash to check, and the
                // printed line then reads "no hash".
                bool equal = context.Get<IHashValidator>().IsEqualToStoredHash(a.Length > 1 ? ParseHex(a[1]) : null, true);
                // BitConverter.ToString prints the bytes as dash-separated pairs, so "0a1b" prints
                // as "0A-1B".
                Console.WriteLine("stored " + BitConverter.ToString(ParseHex(a[0])) + "; " + (a.Length > 1 ? a[1] : "no hash") + (equal ? " matches" : " does not match"));
                return equal ? 0 : 1;
            });
            Program.Add("plclib-version", "<V<major>.<minor>>", "015: parse a library display version", a =>
            {
                LibraryDisplayVersion version;
                // Text that TryParse rejects gives a message and exit code 1.
                if (!LibraryDisplayVersion.TryParse(a[0], out version))
                {
                    Console.WriteLine("not a library display version: " + a[0]);
                    return 1;
                }
                Console.WriteLine(version + " (major " + version.Major + ", minor " + version.Minor + ")");
                return 0;
            });
            Program.Add("plclib-compare", "<V<major>.<minor>> <V<major>.<minor>>", "015: order two library display versions as the library content does", a =>
            {
                int major, minor;
                // Major and minor are taken only from the first version, so the left side is
                // printed in its rebuilt display form and the right side as typed.
                Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager.DisplayVersionToMajorMinorVersions(a[0], out major, out minor);
                // The sign of the comparison picks ">", "<" or "="; the command returns 0 whatever
                // the order is.
                int order = Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager.CompareDisplayVersions(a[0], a[1]);
                Console.WriteLine(Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager.MajorMinorVersionToDisplayVersion(major, minor)
                                  + (order > 0 ? " > " : order < 0 ? " < " : " = ") + a[1]);
                return 0;
            });
            Program.Add("plclib-guid", "<library name | guid>", "015: the GUID of a system library name, or the name of a GUID", a =>
            {
                Guid guid;
                // An argument that parses as a GUID is looked up as a GUID; any other text is
                // treated as a library name.
                if (Guid.TryParse(a[0], out guid))
                {
                    string name = LibraryGuidMapper.GetName(guid);
                    // An empty name stands for an unknown GUID and gives exit code 1.
                    Console.WriteLine(name != "" ? name : "unknown library " + guid);
                    return name == "" ? 1 : 0;
                }
                guid = LibraryGuidMapper.GetGuid(a[0]);
                // Guid.Empty stands for an unknown name; a known GUID is printed in upper case.
                Console.WriteLine(guid == Guid.Empty ? "unknown library " + a[0] : guid.ToString().ToUpperInvariant());
                return guid == Guid.Empty ? 1 : 0;
            });
        }

        /// <summary>The host's side for the system library: a working context with the library's core context (one root
        /// object, the library data) and the library DLCs that work on it.</summary>
        public static WorkingContext CreateLibraryContext()
        {
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, "Library", "SystemLibrary");
            // The factory creates the core context DLC, reaches its target object through
            // StandInProxy.TargetOf, and creates the root object before handing the DLC out. The
            // root object therefore exists on the first load.
            context.RegisterDlc("Siemens.Automation.ObjectFrame.CoreContext", () =>
            {
                IDlc coreContext = StandInCoreContext.CreateDlc();
                ((StandInCoreContext)StandInProxy.TargetOf(coreContext)).CreateRootObject(GeneratedCodeHelper.CreateTypeId(1));
                return coreContext;
            }, DlcMode.Singleton, typeof(ICoreContext));
            context.RegisterDlc("Siemens.Automation.CommonServices.ReleaseManagement.ServicePackProjectCompatibilityService", () => new Siemens.Welrator.PlcLanguages.LogicalObject.Lib.ProjectCompatibilityService(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.LogicalObject.Lib.IProjectCompatibilityServiceEvents));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService", () => new Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.BlockLogic.ILibraryContentService));
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashStore", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashStore(), DlcMode.Singleton, typeof(IHashStore));
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashValidator", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashValidator(), DlcMode.Singleton, typeof(IHashValidator));
            return context;
        }

        static byte[] ParseHex(string hex)
        {
            // Dashes are removed first, so "0A-1B" and "0A1B" both parse to the bytes 0x0A and
            // 0x1B.
            hex = hex.Replace("-", "");
            // Each pair of characters becomes one byte. Because Length / 2 truncates, an odd last
            // character is dropped: "ABC" gives 0xAB. Any non-hex pair makes Convert.ToByte throw
            // a FormatException.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }
    }
}
