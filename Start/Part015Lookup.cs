/*
 * Registers command-line commands with Program that each build a project with a PLC of a given
 * family, get the PLC's library access, and then look up, copy, list or describe elements of the
 * system library. Most commands take the family first. Arguments that IsSystemBlock accepts go to
 * TargetAccess, which creates the project with those system blocks, stores the features on the
 * PLC, attaches target info and reads the IPlcLibTargetAccess back from the PLC. The other
 * arguments are read by Criteria, or by the command itself, and every result is printed to the
 * console. The exit code is 0 or 1; some commands choose it by whether anything was found.
 */
extern alias siblings;
using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PlcLibrary.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using BlockClass = siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass;
using Mnemonic = Siemens.Welrator.Lang.PlcLibrary.DOL.Mnemonic;

namespace Start
{
    /// <summary>015: the library access of a PLC (what the hardware configuration keeps for it): lookups in the system library and its meta data.</summary>
    public static class Part015Lookup
    {
        /// <summary>
        /// Registers plclib-lookup, which returns 0 when at least one criterion finds an element
        /// and 1 otherwise, including when no criteria are given.
        /// </summary>
        static void Register()
        {
            Program.Add("plclib-lookup", "<plc family> [SFB<n>=<v>|SFC<n>=<v>|feature:<name>=<value>...] [instancable] <type guid>[/<part name>]|name:<type name>[@<version>]|header:<family>,<name>,<author>,<version>[,<interface modified>]|<block class>:<number>|OB:<number>...", "015: look library elements up for a PLC with the given system blocks, through the PLC's library access: by type (the version current on the PLC; an instruction's implementation by its part name), by type name (a block's type external name, or a version guid[:<part name>]; the version asked for when the PLC has it), by classic block header (empty fields: not given), by block address (e.g. SfbTypeSystemBlock:3) or as an organisation block; instancable: only elements with a part to instantiate; prints what each lookup finds", a =>
            {
                ICoreObject plc;
                // The same IsSystemBlock filter splits the arguments here and in the loop below,
                // so each argument is either PLC set-up or a criterion, never both.
                IPlcLibTargetAccess access = TargetAccess(a[0], a.Skip(1).Where(IsSystemBlock).ToArray(), out plc);
                // One context serves every lookup; "instancable" may appear anywhere after the
                // family and switches the part filter on for all criteria.
                var context = new LookupContext(LookupOption.Default) { OnlyInstancablePart = a.Contains("instancable") };
                int found = 0;
                // "instancable" is left out here because Criteria would otherwise try to read it
                // as a block class address.
                foreach (string criteria in a.Skip(1).Where(c => !IsSystemBlock(c) && c != "instancable"))
                {
                    IPlcLibElement element = access.LookupInLibrary(Criteria(criteria), context);
                    Console.WriteLine(criteria + ": " + (element == null ? "not found" : Describe(element)));
                    if (element != null) found++;
                }
                return found > 0 ? 0 : 1;
            });
        }

        /// <summary>
        /// Registers plclib-copytoplc; like plclib-lookup, it returns 0 when at least one element
        /// is copied.
        /// </summary>
        static void RegisterCopyToPlc()
        {
            Program.Add("plclib-copytoplc", "<plc family> [SFB<n>=<v>|SFC<n>=<v>...] <type guid>[/<part name>]|name:<type name>[@<version>]|header:<family>,<name>,<author>,<version>[,<interface modified>]|<block class>:<number>|OB:<number>[:<number after copy>[:<language>]]...", "015: look library elements up for a PLC (as plclib-lookup) and copy each into the PLC's program through the PLC's library access (an OB under the number, in the language, KOP unless given; an instruction with the implementation named); prints where each element then is and its block in the PLC", a =>
            {
                ICoreObject plc;
                IPlcLibTargetAccess access = TargetAccess(a[0], a.Skip(1).Where(IsSystemBlock).ToArray(), out plc);
                // Runs once, before any element is copied.
                Part015.AddBlocks(plc, "Program blocks");
                int copied = 0;
                // This command has no instancable option, so every argument that is not PLC set-up
                // is a criterion; each copy gets a fresh default context.
                foreach (string criteria in a.Skip(1).Where(c => !IsSystemBlock(c)))
                {
                    IPlcLibElement element = access.CopyToPlc(Criteria(criteria), new LookupContext(LookupOption.Default));
                    // Where the element now is comes from the parent of the concrete part's core
                    // object; an element without a concrete part is reported as having none
                    // copied.
                    Console.WriteLine(criteria + ": " + (element == null ? "not copied" : Describe(element) + (element.ConcretePart == null ? ", no part copied" : " in " + ((ICoreObject)element.ConcretePart.CoreObject).GetParent().GetName())));
                    if (element != null) copied++;
                }
                return copied > 0 ? 0 : 1;
            });
        }

        /// <summary>
        /// Registers plclib-fbt, which always returns 0, even when a name is not in the library.
        /// </summary>
        static void RegisterFbTypes()
        {
            Program.Add("plclib-fbt", "<plc family> [SFB<n>=<v>|SFC<n>=<v>...] <FB type name>...", "015: the FB types that derive (directly or further down) from an FB type of the system library for a PLC, as the type system asks the FB type hierarchy provider of the library", a =>
            {
                ICoreObject plc;
                // The returned access is not needed here; only the PLC and its working context
                // are.
                TargetAccess(a[0], a.Skip(1).Where(IsSystemBlock).ToArray(), out plc);
                var context = (Siemens.Automation.Basics.WorkingContext)plc.GetWorkingContext();
                // The provider is registered as a singleton under this name before the Load on the
                // next line, which depends on that registration; passing true lets Activator use a
                // non-public constructor.
                context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.FbtHierarchyProvider", () => (Siemens.Automation.Basics.IDlc)Activator.CreateInstance(typeof(FbtHierarchyProvider), true), Siemens.Automation.Basics.DlcMode.Singleton, typeof(Siemens.Welrator.Lang.API.TypeSystem.IResponsibleHierarchyProvider));
                var provider = (FbtHierarchyProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.FbtHierarchyProvider");
                // Library elements are located through the same working context the provider was
                // registered in.
                var library = new LookupLibraryElements(new DlcLocater(context));
                foreach (string name in a.Skip(1).Where(n => !IsSystemBlock(n)))
                {
                    IPLCLibraryElement type = library.LookupInLibrary(name);
                    if (type == null) { Console.WriteLine(name + ": no type in the library"); continue; }
                    siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.ISplSwType swType = ((IIECPLObject)type.Datatype.GetIECPLObject()).SwType;
                    // IsResponsible is checked before asking for derivations; the derived type
                    // names are joined with spaces.
                    Console.WriteLine(name + ": " + (provider.IsResponsible(swType) ? "derived " + string.Join(" ", provider.GetAllDerivationsOfType(StandInTargetInfo.Of(plc), swType).Select(t => (string)t.Name)) : "no FB type"));
                }
                return 0;
            });
        }

        /// <summary>
        /// Registers plclib-meta, which always returns 0; the forbidden elements are printed even
        /// when no items are given.
        /// </summary>
        static void RegisterMeta()
        {
            Program.Add("plclib-meta", "<plc family> [SFB<n>=<v>|SFC<n>=<v>|feature:<name>=<value>...] [<block class>|OB:<number>|<version guid>...]", "015: the library meta data of a PLC with the given system blocks, through its library access: the library elements its device data forbids; per block class (e.g. FunctionBlock) the numbers the library reserves and its instancable basic types, per OB its help file and tool tip, per element version the engineering version it needs", a =>
            {
                ICoreObject plc;
                IPlcLibMeta meta = TargetAccess(a[0], a.Skip(1).Where(IsSystemBlock).ToArray(), out plc).Meta;
                Console.WriteLine("forbidden: " + string.Join(" ", meta.DisallowedElements()));
                foreach (string item in a.Skip(1).Where(i => !IsSystemBlock(i)))
                {
                    Guid version;
                    // Items are tried as a version GUID first, then as "OB:<number>", and
                    // otherwise as a block class name, which Enum.Parse rejects with an exception
                    // if unknown; "OB:82" gives Substring(3) = "82", the OB number 82.
                    if (Guid.TryParse(item, out version))
                        Console.WriteLine(item + " needs engineering version " + meta.RequiredESVersion(new PlcLibElementVersionId(version)));
                    else if (item.StartsWith("OB:", StringComparison.Ordinal))
                        Console.WriteLine(item + " help " + meta.GetOBHelpFile(int.Parse(item.Substring(3))) + ", tool tip " + meta.GetOBToolTip(int.Parse(item.Substring(3))));
                    else
                    {
                        var blockClass = (BlockClass)Enum.Parse(typeof(BlockClass), item);
                        // Reserved numbers are sorted ascending; instancable basic types print as
                        // name, block type and number.
                        Console.WriteLine(item + " reserved: " + string.Join(" ", meta.GetReservedLibBlockNumbers(blockClass).OrderBy(n => n))
                            + ", instancable: " + string.Join(" ", meta.GetInstancableBasicTypes(blockClass).Select(t => t.Name + " " + t.Blocktype + " " + t.Number)));
                    }
                }
                return 0;
            });
        }

        /// <summary>What the device data of the PLC states: its system blocks (SFB&lt;n&gt;=&lt;version&gt;) and features (feature:&lt;name&gt;=&lt;value&gt;).</summary>
        static void RegisterInstructions()
        {
            // Registers plclib-instructions, which returns 1 when the tree has no top-level nodes
            // and 0 otherwise.
            Program.Add("plclib-instructions", "<plc family> [SFB<n>=<v>|SFC<n>=<v>|feature:<name>=<value>...] <language> [<mnemonic>] [<section>...]", "015: the instruction tree an editor of the language shows for a PLC with the given system blocks (sections Basic, Extended, Technology, Communication, Optional of the content's palettes), through the PLC's library access: folders, categories and elements with the versions the PLC's library versions give and the one shown", a =>
            {
                ICoreObject plc;
                // The access must be a PlcLibTargetAccessor, otherwise the cast throws; its
                // CurrentVersion supplies the PLC-specific access that builds trees.
                var access = (IPlcLibPlcSpecificAccess)((PlcLibTargetAccessor)TargetAccess(a[0], a.Skip(1).Where(IsSystemBlock).ToArray(), out plc)).CurrentVersion;
                // rest[0] must be a ProgrammingLanguage name; with no non-system argument,
                // indexing it throws.
                string[] rest = a.Skip(1).Where(i => !IsSystemBlock(i)).ToArray();
                var language = (siblings::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage)Enum.Parse(typeof(siblings::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage), rest[0]);
                // A mnemonic is taken only from rest[1], and only if it names a Mnemonic value;
                // otherwise Default is used.
                Mnemonic mnemonic = rest.Length > 1 && Enum.IsDefined(typeof(Mnemonic), rest[1]) ? (Mnemonic)Enum.Parse(typeof(Mnemonic), rest[1]) : Mnemonic.Default;
                // Sections are read from rest[1] onward and unknown names are skipped, so a
                // mnemonic at rest[1] is ignored here; "Basic Extended" gives Basic | Extended,
                // and none gives All.
                var sections = rest.Skip(1).Where(r => Enum.IsDefined(typeof(LibTreeSection), r)).Select(r => (LibTreeSection)Enum.Parse(typeof(LibTreeSection), r)).ToList();
                IPlcLibInstructionTree tree = access.CreateInstructionTree(language, mnemonic, sections.Count == 0 ? LibTreeSection.All : sections.Aggregate((x, y) => x | y));
                // Declared as null first so the lambda below can call itself for child nodes.
                Action<ILibTreeNode, string> print = null;
                print = (node, indent) =>
                {
                    // Section nodes print their section; other nodes print their name and
                    // languages, a null language list printing as empty; versions and a valid
                    // shown version follow, and elements add their version id and a disabled mark.
                    Console.WriteLine(indent + node.Type + " " + (node.Type == LibTreeNodeType.Section ? node.Section.ToString() : node.Name + " [" + string.Join(" ", node.Languages ?? new string[0]) + "]")
                        + (node.Versions == null ? "" : " versions " + string.Join(" ", node.Versions)) + (node.DisplayedVersion.IsValid ? " shown " + node.DisplayedVersion : "")
                        + (node.Type == LibTreeNodeType.Element ? " " + node.VersionId + (node.IsEnabled ? "" : " disabled") : ""));
                    // Each level of depth adds two spaces of indentation.
                    foreach (ILibTreeNode child in node) print(child, indent + "  ");
                };
                foreach (ILibTreeNode section in tree) print(section, "");
                return tree.Count() == 0 ? 1 : 0;
            });
        }

        /// <summary>
        /// Registers plclib-libelements; it always builds an S71500 project without system blocks,
        /// and returns 0 only if some item is found.
        /// </summary>
        static void RegisterLibraryElements()
        {
            Program.Add("plclib-libelements", "[<version guid>|<type name>...]", "015: look library types up in the system library (<root>/Lib/Combining) by element version or by name, as the library's element lookup does", a =>
            {
                ICoreObject plc;
                var context = Part015.CreateProject("S71500", out plc);
                var lookup = new LookupLibraryElements(new DlcLocater(context));
                int found = 0;
                foreach (string item in a)
                {
                    Guid version;
                    // Items that parse as GUIDs are looked up as element versions; all others are
                    // looked up as names.
                    IPLCLibraryElement element = Guid.TryParse(item, out version) ? lookup.LookupInLibrary(new PlcLibElementVersionId(version)) : lookup.LookupInLibrary(item);
                    // A missing Datatype prints as an empty visible part.
                    Console.WriteLine(item + ": " + (element == null ? "not in the library" : element.CoreObject.GetName() + " (" + element.CoreObject.GetObjectType().Name + "), visible part " + element.Datatype?.GetName()));
                    if (element != null) found++;
                }
                return found > 0 ? 0 : 1;
            });
        }

        /// <summary>
        /// Needs both the prefix and an "=", so "SFB3=1.0" is PLC set-up while "SFB3" or
        /// "feature:x" is passed on as a criterion.
        /// </summary>
        static bool IsSystemBlock(string arg) { return (arg.StartsWith("SF", StringComparison.Ordinal) || arg.StartsWith("feature:", StringComparison.Ordinal)) && arg.Contains("="); }

        /// <summary>The lookup criteria a caller gives for the text: a type GUID, a type name, a classic block header, a block address or an OB number.</summary>
        static LookupCriteria Criteria(string text)
        {
            // The checks run in order: name:, header:, type GUID with an optional part, OB
            // address, and finally block class address.
            if (text.StartsWith("name:", StringComparison.Ordinal))
            {
                string[] nameAndVersion = text.Substring(5).Split('@');
                return new LookupCriteria { TypeName = nameAndVersion[0], ElementVersion = LibElementVersion.Parse(nameAndVersion.Length > 1 ? nameAndVersion[1] : null) };
            }
            if (text.StartsWith("header:", StringComparison.Ordinal))
            {
                string[] header = text.Substring(7).Split(',');
                // Missing or empty fields become null; "header:,Blk,,1.0" gives Family null, Name
                // "Blk", Author null, Version "1.0" and a default InterfaceModified.
                Func<int, string> field = i => i < header.Length && header[i].Length > 0 ? header[i] : null;
                // The interface date is parsed with the invariant culture, so it reads the same on
                // every machine.
                return new LookupByClassicHeader { Family = field(0), Name = field(1), Author = field(2), Version = field(3),
                    InterfaceModified = field(4) == null ? default(DateTime) : DateTime.Parse(field(4), System.Globalization.CultureInfo.InvariantCulture) };
            }
            Guid type;
            // "<guid>/Impl" gives a type id criterion with the concrete part name "Impl"; without
            // "/", the plain type id is used.
            string[] typeAndPart = text.Split('/');
            if (Guid.TryParse(typeAndPart[0], out type)) return typeAndPart.Length > 1 ? ((LookupCriteria)new PlcLibElementTypeId(type)).WithConcretePartName(typeAndPart[1]) : new PlcLibElementTypeId(type);
            string[] address = text.Split(':');
            // "OB:1:123" gives LibraryNumber 1, NumberAfterCopy 123 and the language KOP; without
            // a third field, NumberAfterCopy is 0.
            if (address[0] == "OB") return new LookupOrganizationBlock { LibraryNumber = int.Parse(address[1]), NumberAfterCopy = address.Length > 2 ? int.Parse(address[2]) : 0,
                LanguageAfterCopy = (siblings::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage)Enum.Parse(typeof(siblings::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage), address.Length > 3 ? address[3] : "KOP"), Pip = 0xFFFE };
            // Anything left must be "<block class>:<number>"; "SfbTypeSystemBlock:3" gives that
            // block class with Number 3, and an unknown class or a missing number throws.
            return new Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver.LookupByAddress { BlockType = (BlockClass)Enum.Parse(typeof(BlockClass), address[0]), Number = int.Parse(address[1]) };
        }

        /// <summary>
        /// Builds one line from the element's name, part, type and version GUIDs and location, and
        /// adds its concrete part's name, block type and number when it has one.
        /// </summary>
        static string Describe(IPlcLibElement element)
        {
            return element.DisplayName + " (" + element.PartName + ") type " + element.TypeGuid + " version " + element.VersionGuid + ", " + element.Location
                + (element.ConcretePart == null ? "" : ", concrete part " + element.ConcretePart.Name + " " + element.ConcretePart.Blocktype + " " + element.ConcretePart.Number);
        }

        /// <summary>A project with a PLC of the family and the given system blocks, and the library access the hardware configuration keeps for it.</summary>
        public static IPlcLibTargetAccess TargetAccess(string family, string[] systemBlocks, out ICoreObject plc)
        {
            // Only SF-prefixed entries become system blocks of the PLC; features are handled on
            // the next line.
            var context = Part015.CreateProject(family, out plc, systemBlocks.Where(b => b.StartsWith("SF", StringComparison.Ordinal)).ToArray());
            // Features are stored space-joined with the prefix removed, so "feature:a=1" and
            // "feature:b=2" become "a=1 b=2"; this is set before AttachTargetInfo runs.
            plc.SetExpandoAttribute(StandInTargetInfo.FeaturesAttribute, string.Join(" ", systemBlocks.Where(b => b.StartsWith("feature:", StringComparison.Ordinal)).Select(b => b.Substring(8))));
            Part015.AttachTargetInfo(context, plc);
            // The library access is read back from the PLC's expando attribute after target info
            // is attached.
            return (IPlcLibTargetAccess)plc.GetExpandoAttribute<object>(StandInTargetInfo.PlcLibraryAttribute);
        }
    }
}
