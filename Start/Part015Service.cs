/*
 * Registers four host commands, and each follows the same path: build a project with one PLC
 * through Part015, load services from its working context by DLC name, call one PLC library
 * service job and print what comes back. The update command stores the given library versions
 * first and subscribes to the version provider's reset event before it calls the update.
 * Afterwards it reads what the feedback service has collected. Find-and-copy, the instruction
 * queries and the conversion-time interface root lookup use the same create, load, call and print
 * sequence, and Stored is the shared helper that reads library versions back.
 */
extern alias siblings;
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Start
{
    /// <summary>015: the PLC library service's jobs on a PLC, as the host's commands call them.</summary>
    public static class Part015Service
    {
        static void RegisterUpdate()
        {
            Program.Add("plclib-update", "<plc family> [<library guid>=<display version>...]", "015: update a PLC to the latest library versions, as the PLC's update command does: the library versions stored on it (given ones first) are reset, the DLCs that follow updates are told (the document library's version provider resets the PLC's library target) and the output window tells of it", a =>
            {
                ICoreObject plc;
                WorkingContext context = Part015.CreateProject(a[0], out plc);
                var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
                // Each extra argument is split at every '=', so "guid=version" gives the version
                // as version[1]. An argument without '=' throws IndexOutOfRangeException, and a
                // malformed GUID makes Guid.Parse throw.
                foreach (string[] version in a.Skip(1).Select(v => v.Split('=')))
                    versions.StoreLibDisplayVersionForLibGuid(plc, Guid.Parse(version[0]), version[1], true);
                var provider = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider");
                // The handler is attached before UpdatePlcToLatestVersion runs, so any library
                // target reset raised during the update is printed as it happens.
                provider.LibraryTargetReset += (sender, e) => Console.WriteLine("library target reset: " + e.Target.Name + " (" + e.Action + ")");
                // This snapshot and the one after the update read the same libraries, so each
                // stored or shown version can be compared across the update.
                Console.WriteLine("before: " + Stored(context, plc, a.Skip(1)));
                var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                CommandResult result = service.UpdatePlcToLatestVersion(plc);
                Console.WriteLine("update: " + result.ReturnCode);
                Console.WriteLine("after: " + Stored(context, plc, a.Skip(1)));
                // The loaded feedback service is resolved to its proxy target so that its Messages
                // list, which holds what was reported to the output window, can be read.
                var feedback = (Siemens.Automation.CommonServices.StandInFeedbackService)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(context.Load("Siemens.Automation.CommonServices.FeedbackService"));
                foreach (var message in feedback.Messages) Console.WriteLine("output window: " + message);
                // Only CommandReturnCodes.Ok gives exit code 0. Every other return code gives 1.
                return result.ReturnCode == CommandReturnCodes.Ok ? 0 : 1;
            });
        }

        static void RegisterFindAndCopy()
        {
            Program.Add("plclib-findcopy", "<plc family> [SFB<n>=<v>|SFC<n>=<v>...] <type name>|<block class>:<number>...", "015: find library types for a PLC with the given system blocks by name or by block class and number (e.g. SfbTypeSystemBlock:3) and copy each into the PLC's program blocks, as a block that calls a library type does; prints each copy and the library type it derives from", a =>
            {
                ICoreObject plc;
                // Arguments that start with "SF" and contain '=' describe the PLC's system blocks
                // and go to CreateProject. Any other argument with '=' is ignored.
                WorkingContext context = Part015.CreateProject(a[0], out plc, a.Skip(1).Where(b => b.StartsWith("SF", StringComparison.Ordinal) && b.Contains("=")).ToArray());
                Part015.AttachTargetInfo(context, plc);
                ICoreObject folder = Part015.AddBlocks(plc, "Program blocks");
                var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                int copied = 0;
                // Only arguments without '=' are looked up, so a type name containing '=' cannot
                // be requested.
                foreach (string type in a.Skip(1).Where(b => !b.Contains("=")))
                {
                    // Exactly two parts, as in "SfbTypeSystemBlock:3", select lookup by block
                    // class and number. Enum.Parse and int.Parse throw on a bad class or number,
                    // and any other shape, such as "A:B:C", is looked up as a name.
                    string[] address = type.Split(':');
                    ICoreObject copy = address.Length == 2
                        ? service.FindAndCopyLibraryType((siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass)Enum.Parse(typeof(siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass), address[0]), int.Parse(address[1]), folder, true)
                        : service.FindAndCopyLibraryType(type, folder, LibraryElementNamespace.Default, true);
                    // The library type a copy came from is read through its IsDerivedFrom link,
                    // and no copy means no link to follow.
                    ICoreObject derivedFrom = copy == null ? null : copy.GetLinkedObject(Siemens.Automation.ObjectFrame.CoreObject.IsDerivedFrom);
                    Console.WriteLine(type + ": " + (copy == null ? "no library type for the PLC" : "copied " + Part015.DescribeBlock(copy) + ", derived from " + (derivedFrom == null ? "nothing" : derivedFrom.GetName())));
                    if (copy != null) copied++;
                }
                // The command succeeds when at least one requested type was copied, even if others
                // were not found.
                return copied > 0 ? 0 : 1;
            });
        }

        static void RegisterInstruction()
        {
            Program.Add("plclib-instruction", "<plc family> <instruction version guid> [<compiler>] [op:<selector>...] [card:<name>:<selector>=<operation>...] [type:<parameter>[:<other parameter>=<its type>]...]", "015: what an instruction of the system library offers a PLC, as editors and compilers ask the PLC library service: EN/ENO and whether ENO can be switched off, its private compilers, the compiler of its code blocks, the operations of a selector (for the compiler, Siemens.Welrator.IECPL unless given), the cardinality of the code block chosen by an operation and the operand types a template parameter allows (those of code blocks that also allow the other parameter's type)", a =>
            {
                ICoreObject plc;
                WorkingContext context = Part015.CreateProject(a[0], out plc);
                // The instruction is found in the system library by its version GUID, and element
                // is null when the library has no such version.
                var element = new Siemens.Welrator.Lang.PlcLibrary.DOL.LookupLibraryElements(new Siemens.Welrator.Lang.PlcLibrary.DOL.DlcLocater(context)).LookupInLibrary(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(Guid.Parse(a[1])));
                if (element == null)
                {
                    Console.WriteLine("no instruction " + a[1] + " in the system library");
                    return 1;
                }
                // The generic interface data of the library element is the input to every service
                // query below.
                var genIf = element.CoreObject.GetAttributeSet<siblings::Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData>();
                var service = (Siemens.Welrator.PlcLanguages.PLInternal.IPLCLibraryServiceInternal)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                // The compiler is the first argument after the GUID that has no ':'. Because of
                // that, op:, card: and type: arguments are never taken as the compiler.
                string compiler = a.Skip(2).FirstOrDefault(x => !x.Contains(":")) ?? "Siemens.Welrator.IECPL";
                Console.WriteLine(element.CoreObject.GetName() + ": EN/ENO " + service.GetEnEno(genIf, plc) + ", ENO can be switched off " + service.GetIsEnoDeactivateableFromPLCArray(genIf, plc));
                Console.WriteLine("private compilers: " + string.Join(" ", service.GetPrivateCompiler(genIf, plc)));
                Console.WriteLine("compiler of its code blocks: " + string.Join(" ", service.GetTypeOfCompilerForCodeBlock(null, genIf, a[1], plc)));
                foreach (string selector in a.Skip(2).Where(x => x.StartsWith("op:", StringComparison.Ordinal)).Select(x => x.Substring(3)))
                    Console.WriteLine("operations " + selector + ": " + string.Join(" ", service.GetTemplateOperations(genIf, selector, null, compiler, a[1], plc)));
                // Splitting on both ':' and '=' turns "card:CB:SEL=ADD" into ["CB","SEL","ADD"]:
                // the code block's name, the selector and the operation. Fewer parts throw
                // IndexOutOfRangeException.
                foreach (string[] card in a.Skip(2).Where(x => x.StartsWith("card:", StringComparison.Ordinal)).Select(x => x.Substring(5).Split(':', '=')))
                    Console.WriteLine("cardinality " + card[0] + " for " + card[1] + "=" + card[2] + ": " + service.GetTemplateCardinality(genIf, card[0], null, null, new[] { card[1] }, new[] { card[2] }, compiler, plc));
                // "type:IN1:IN2=Int" splits into ["IN1","IN2","Int"], which asks for IN1's types
                // among code blocks that allow Int for IN2. With fewer than three parts, such as
                // "type:IN1", both restricting values are passed as null.
                foreach (string[] type in a.Skip(2).Where(x => x.StartsWith("type:", StringComparison.Ordinal)).Select(x => x.Substring(5).Split(':', '=')))
                    Console.WriteLine("types " + type[0] + (type.Length > 2 ? " for " + type[1] + "=" + type[2] : "") + ": " + string.Join(" ", service.GetTemplateParameterTypes(genIf, type[0], type.Length > 2 ? type[1] : null, type.Length > 2 ? type[2] : null, null, plc, compiler, element.CoreObject).Select(t => (string)t.Name)));
                // Once the instruction exists, the command reports success regardless of what the
                // queries returned.
                return 0;
            });
        }

        static void RegisterUpgradeRoot()
        {
            Program.Add("plclib-upgrade-root", "[noconversion] <part name> <version guid>", "015: while the project is converted from an older release, the root of the generated interface of a system library block, found by its name (as a LIKE pattern, with its wildcards taken as they are) and the version of its library type, as the conversion asks the PLC library service for it; without conversion the service refuses", a =>
            {
                ICoreObject plc;
                // The PLC family is fixed here because only the project's persistence matters for
                // this lookup.
                WorkingContext context = Part015.CreateProject("S71500", out plc);
                // The persistence proxy's target gets its conversion flag set before the service
                // call. The flag is true unless the first argument is exactly "noconversion", and
                // without it the service refuses the lookup.
                var store = context.GetCommonService<ICorePersistence>();
                ((Siemens.Automation.ObjectFrame.Private.StandInProjectStore)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(store)).IsProjectConversionActive = a[0] != "noconversion";
                // The flag word is removed wherever it appears, so args[0] is always the part name
                // and args[1] the version GUID.
                string[] args = a.Where(x => x != "noconversion").ToArray();
                var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                ICoreObject root = service.GetInterfaceRootPartForSysLibUpgrade(store, args[0], Guid.Parse(args[1]));
                // InterfaceModified is printed in the sortable "s" pattern, yyyy-MM-ddTHH:mm:ss.
                Console.WriteLine(root == null ? "no generated interface of " + args[0] + " in version " + args[1]
                    : "interface root " + root.GetName() + " of " + root.GetParent().GetName() + ", modified " + root.GetAttributeSet<Siemens.Automation.CommonServices.Exceptions.IInterfaceVersionData>().InterfaceModified.ToString("s"));
                return root == null ? 1 : 0;
            });
        }

        /// <summary>The library versions stored on the PLC for the given libraries, and those the PLC shows.</summary>
        static string Stored(WorkingContext context, ICoreObject plc, System.Collections.Generic.IEnumerable<string> libraries)
        {
            // The argument strings are those of the update command, so only the GUID before the
            // first '=' is used.
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            // A missing stored version prints "none", while the shown version is printed exactly
            // as the service returns it.
            return string.Join(", ", libraries.Select(l => Guid.Parse(l.Split('=')[0])).Select(l => l + " stored " + (versions.GetStoredLibDisplayVersionByLibGuid(plc, l) ?? "none") + " shown " + versions.GetVisualizationLibDisplayVersionByLibGuid(plc, l)));
        }
    }
}
