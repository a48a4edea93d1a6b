/*
 * Registers console commands that each build an in-memory project with one PLC of a given family,
 * wire the PLC library's block-logic services into its working context, then drive one service
 * (program information, library versions, per-PLC access, the document-based version provider,
 * named value types, the system library, XML export and import, block copying, instruction
 * profiles) and print what it returns. The static constructor first sets process-wide state: model
 * registration, type declarations, the controller type ID, two facades and a business-logic
 * factory for code blocks. CreateProject is the shared setup path: it builds the working context,
 * calls RegisterLibraryServices, adds the project store and calls AddPlc. Helpers such as
 * SwTargetOf, AttachTargetInfo, AddBlocks and RegisterDocumentLibraryDlcs then work on that
 * context and PLC. Each command returns 0 on success, and several return 1 when the element,
 * version or type list they look up is missing or empty.
 */
extern alias siblings;
using System;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Start
{
    /// <summary>015: the PLC library services on a project: a PLC of a family with its program information.</summary>
    public static class Part015
    {
        /// <summary>What the host knows once: the model of the sibling assemblies, which types are PLCs, the block logic utilities.</summary>
        static Part015()
        {
            // Registers the model found in the assembly that holds StandInTargetInfo. Because this
            // runs in a static constructor, it happens once, before any static member of this
            // class is first used, and so before any command below runs.
            ModelRegistry.Register(typeof(StandInTargetInfo).Assembly);
            // Attribute registration follows the model registration and comes before the type
            // declarations, so those declarations are made against a registry that already knows
            // the attributes.
            StandInCoreAttributes.Register();
            // Each DeclareType call maps a type ID to a class from the assembly reached through
            // the siblings alias and names a base type from the non-aliased assembly. The same
            // full names exist in both assemblies, so the siblings:: qualifier is what picks the
            // aliased class over the other one.
            StandInCoreContext.DeclareType(siblings::Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData.TypeId, typeof(siblings::Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData), typeof(Siemens.Automation.DomainModel.LibraryTypeData));
            StandInCoreContext.DeclareType(siblings::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.TypeId, typeof(siblings::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData), typeof(Siemens.Welrator.Lang.Model.Blocks.GeneralBlockSourceData));
            StandInCoreContext.DeclareType(siblings::Siemens.Welrator.Lang.Model.Blocks.UserTypeData.TypeId, typeof(siblings::Siemens.Welrator.Lang.Model.Blocks.UserTypeData), typeof(Siemens.Welrator.Lang.Model.Blocks.GeneralBlockSourceData));
            // AddPlc creates its PLC with this same type ID, so adding it here is what lets the
            // core objects made there count as controller targets.
            StandInCoreObject.ControllerTargetTypeIds.Add(Siemens.Welrator.HwConfiguration.Model.S7ControllerTargetData.TypeId.Value);
            // Both facades are static and process-wide. Every later caller in the process sees
            // these instances until something else assigns them.
            Siemens.Automation.CommonServices.Library.IecplUtilitiesFacade.Instance = new StandInIecplUtilities();
            Siemens.Automation.Basics.DataBinding.CoreExtensionFacade.Instance = Siemens.Automation.Basics.DataBinding.StandInCoreExtensionFacade.Create();
            // Business logic for any CodeBlockData object comes from this factory. OBs and
            // instruction implementations get the ICodeBlock interface of the PLC library's
            // assembly. Any other code block gets an empty interface list. For example, an FB made
            // by AddBlocks has BlockType FB, so it gets the interface only if its library root
            // names a compiler.
            StandInCoreObject.BusinessLogicFactories[siblings::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.FullName] = b => StandInIecplBlock.Create(b, IsOrganisationBlock(b) || IsInstructionBlock(b) ? new[] { s_CodeBlock } : new Type[0]);
        }

        /// <summary>The code block logic interface of the PLC library's assembly (the language packages declare one of the same name).</summary>
        private static readonly Type s_CodeBlock = typeof(PLCLibraryService).Assembly.GetType("Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock");

        /// <summary>Whether a block is an OB: the OB copy works on its code block logic; the system library's other blocks keep the library model of their parts.</summary>
        private static bool IsOrganisationBlock(ICoreObject block)
        {
            // A block without the general block source data yields null here, and such a block is
            // never treated as an OB.
            var data = block.TryGetAttributeSet<siblings::Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData>();
            // The static Equals also copes with a null BlockType, which then simply compares
            // unequal to OB.
            return data != null && Equals(data.BlockType, siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.OB);
        }

        /// <summary>Whether a block is an implementation of an instruction (its interface root names the compiler it is for): copied into a PLC it is a code block of the PLC's program.</summary>
        private static bool IsInstructionBlock(ICoreObject block)
        {
            // There can be no library root part. The null checks on this line and the next then
            // make the result false instead of throwing.
            ICoreObject root = siblings::Siemens.Welrator.Lang.PLInternal.BlockInterface.InterfaceModelHelper.GetLibraryRootPart(block);
            var library = root == null ? null : root.TryGetAttributeSet<siblings::Siemens.Welrator.Lang.Model.Structures.IInterfaceLibraryData>();
            // Only an interface library that names a compiler counts. A library root whose
            // Compiler is null gives false.
            return library != null && library.Compiler != null;
        }

        /// <summary>
        /// Runs the other Register methods in the listed order, then adds the program-information
        /// command. Each Program.Add call takes a command name, a usage string, a description and a
        /// handler that indexes its argument array a as the usage string lays it out.
        /// </summary>
        static void Register()
        {
            RegisterVersions();
            RegisterPlcAccess();
            RegisterDocumentLibrary();
            RegisterNamedValueTypes();
            RegisterNamedValueTypeUsage();
            RegisterSystemLibrary();
            RegisterInstructionProfiles();
            RegisterExport();
            RegisterCopy();
            // The program information is reached in two ways: first the factory answers whether it
            // is available for the PLC, then the business logic is taken from the program
            // information object under the same DLC name.
            Program.Add("plclib-programinfo", "<plc family> <settings xml>", "015: store library task card settings in the program information of a PLC, save the project and read them back", a =>
            {
                ICoreObject plc;
                // a[0] is the PLC family. CreateProject stores it on PLC_1 and hands that PLC back
                // through the out parameter.
                WorkingContext context = CreateProject(a[0], out plc);
                // The DLC name must match the one RegisterLibraryServices registers. The cast
                // fails if the loaded object does not implement the factory interface.
                var factory = (IProgramInformationDataFactory)context.Load("BlockLogic.ProgramInformationDataFactory");
                Console.WriteLine("program information available: " + factory.ProgramInformationDataIsAvailable(plc));
                // GetBusinessLogic is asked for the business logic under the factory's DLC name,
                // and the result is cast to ProgramInformationDataBL so its settings properties
                // can be set directly.
                var data = (ProgramInformationDataBL)((IBusinessLogicConnector)ProgramInformation.GetProgramInformationObject(plc)).GetBusinessLogic("BlockLogic.ProgramInformationDataFactory");
                var settings = new XmlDocument();
                // a[1] must be well-formed XML. LoadXml throws an XmlException otherwise, before
                // anything is stored.
                settings.LoadXml(a[1]);
                data.LibraryTaskCardSettingsCurrent = settings;
                // The settings are assigned, the project is saved, and only then is the
                // information storage updated. The lines printed after this show the values as
                // they read back after that sequence.
                ProjectContext(plc).Save();
                data.UpdateInformationStorage();
                Console.WriteLine("stored: " + data.LibraryTaskCardSettingsCurrent.OuterXml);
                // Prints true when a modification time other than default(DateTime) was recorded
                // for the task card settings.
                Console.WriteLine("changed: " + (data.LastTaskCardSettingsModification != default(DateTime)));
                return 0;
            });
        }

        /// <summary>
        /// Adds the command that reports which versions of one system library a PLC may use, which
        /// one it shows, and optionally stores a display version.
        /// </summary>
        static void RegisterVersions()
        {
            Program.Add("plclib-libversion", "<plc family> <library guid> [<display version>]", "015: the versions of a system library a PLC may use, the one it shows, and the one stored in its program information", a =>
            {
                ICoreObject plc;
                WorkingContext context = CreateProject(a[0], out plc);
                // a[1] must be a GUID. Guid.Parse throws a FormatException otherwise.
                Guid library = Guid.Parse(a[1]);
                var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
                // The library family is derived from the PLC through LCSDefines. It depends on the
                // family string that AddPlc stored as an expando attribute.
                Console.WriteLine("library family: " + LCSDefines.GetLibraryPLCFamily(plc));
                Console.WriteLine("applicable: " + string.Join(" ", versions.GetApplicableLibraryVersions(library, plc)));
                Console.WriteLine("shown: " + versions.GetVisualizationLibDisplayVersionByLibGuid(plc, library));
                // The store and read-back happen only when a third argument is given. Without it
                // the command only reads.
                if (a.Length > 2)
                {
                    versions.StoreLibDisplayVersionForLibGuid(plc, library, a[2], true);
                    // Reads back the stored version right after storing it, so it shows what the
                    // service kept for this library GUID on the PLC.
                    Console.WriteLine("stored: " + versions.GetStoredLibDisplayVersionByLibGuid(plc, library));
                    ProgramInformationDataBL data;
                    // The out value of GetLibraryTaskCardSettings is not used. Only the returned
                    // XML document is printed.
                    Console.WriteLine("program information: " + versions.GetLibraryTaskCardSettings(plc, out data).OuterXml);
                }
                return 0;
            });
        }

        /// <summary>
        /// Adds the command that builds the per-PLC library service provider and target accessor by
        /// hand, instead of loading them from the context.
        /// </summary>
        static void RegisterPlcAccess()
        {
            Program.Add("plclib-plcaccess", "<plc family> <type guid> [SFB<n>=<version>|SFC<n>=<version>...]", "015: the per-PLC library access (service provider and target accessor) on a PLC with the given system blocks: the family, the current version of a library type and whether the PLC supports it", a =>
            {
                ICoreObject plc;
                // Every argument after the type GUID is passed on as a system block entry. For
                // "plclib-plcaccess S71500 <guid> SFB4=1.0 SFC1=2.0", AddPlc stores "SFB4=1.0
                // SFC1=2.0" on the PLC.
                WorkingContext context = CreateProject(a[0], out plc, a.Skip(2).ToArray());
                // The provider reads the PLC through the target info that StandInTargetInfo.Of
                // builds for it. DlcLocater lets it resolve further services from this project's
                // context.
                var provider = new Siemens.Welrator.Lang.PlcLibrary.DOL.PlcLibServiceProvider(StandInTargetInfo.Of(plc), null, new Siemens.Welrator.Lang.PlcLibrary.DOL.DlcLocater(context));
                var access = new Siemens.Welrator.Lang.PlcLibrary.DOL.PlcLibTargetAccessor(provider);
                // The current version is looked up for the element type GUID given in a[1] through
                // the provider's PLC-specific part.
                var version = provider.PlcSpecific.GetCurrentVersionId(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementTypeId(Guid.Parse(a[1])));
                Console.WriteLine("library family: " + provider.LibraryPLCFamily);
                Console.WriteLine("current version: " + (version.IsValid ? version.ToString() : "none"));
                // Two checks are printed side by side: whether the version is valid on the current
                // target, and whether it is valid with no further argument.
                Console.WriteLine("valid on the PLC: " + access.IsValidVersionOnCurrentTarget(version) + ", " + access.IsValid(version, null));
                // The exit code depends only on whether a current version was found, not on the
                // two validity checks printed above.
                return version.IsValid ? 0 : 1;
            });
        }

        /// <summary>
        /// Adds the command that asks the document-based LibraryVersionProvider which element
        /// versions a PLC's library version admits.
        /// </summary>
        static void RegisterDocumentLibrary()
        {
            Program.Add("plclib-libprovider", "<plc family> <library name> [<element version>...] [exchange]", "015: the document-based library's version provider on a PLC: which element versions of a system library the PLC's library version admits; exchanging the PLC resets its library target", a =>
            {
                ICoreObject plc;
                WorkingContext context = CreateProject(a[0], out plc);
                var provider = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider");
                // The handler is attached before anything else is done, so the reset caused by the
                // optional exchange at the end is printed.
                provider.LibraryTargetReset += (sender, e) => Console.WriteLine("library target reset: " + e.Target.Name + " (" + e.Action + ")");
                // SwTargetOf converts the core PLC object to its software target, which is what
                // the provider's API takes.
                var target = SwTargetOf(context, plc);
                // A null predicate means the PLC has no library version for the library named in
                // a[1]. Every element version is then reported as not admitted.
                var predicate = provider.GetElementPredicate(target, a[1]);
                Console.WriteLine(a[1] + " on " + target.Name + ": " + (predicate == null ? "no library version" : "element versions of the PLC's library version"));
                // Only arguments after the library name are element versions. The literal word
                // "exchange" is excluded here and handled below.
                foreach (string version in a.Skip(2).Where(v => v != "exchange"))
                {
                    // Each version string is wrapped in a small ElementVersion object and proxied
                    // as ISystemLibraryElementVersion, so the predicate reads its Version property
                    // through that interface.
                    var elementVersion = StandInProxy.Create<Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel.ISystemLibraryElementVersion>(new ElementVersion { Version = version });
                    Console.WriteLine("  " + version + (predicate != null && predicate.Matches(null, elementVersion) ? " admitted" : " not admitted"));
                }
                // Contains looks at all arguments. The exchange runs after the listing, so the
                // admitted and not-admitted results show the state before the PLC is exchanged.
                if (a.Contains("exchange"))
                    ((Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.StandInMDDServiceFactory)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.MDDServiceFactory")).ExchangePlc(plc, true);
                // The exit code is 1 when no library version was found for the name, whatever the
                // element checks printed.
                return predicate == null ? 1 : 0;
            });
        }

        /// <summary>
        /// Adds the command that lists the system named value types a PLC may use, through the
        /// source that SystemNamedValueTypesSourceFactory creates for its software target.
        /// </summary>
        static void RegisterNamedValueTypes()
        {
            Program.Add("plclib-nvt", "<plc family> [<library>=<display version>...] [<name>|<namespace>.<name>...]", "015: the system named value types a PLC may use, through its named value types source: the named-value-type documents of the system library (<root>/Lib/Combining/Documents), imported when they match the hash the library stores, of the libraries that serve the PLC's family, in the versions its library versions admit (all of them, or those of the given names); a library version given is stored on the PLC first, and the source tells the named value types it removes and adds", a =>
            {
                ICoreObject plc;
                WorkingContext context = CreateProject(a[0], out plc);
                // The system library's own context gets its DLCs before the source is created and
                // loaded.
                RegisterDocumentLibraryDlcs(context);
                var factory = (Siemens.Welrator.Lang.SharedServices.FeatureToggles.INamedValueTypesSourceFactory)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSourceFactory");
                var source = factory.CreateNamedValueTypesSource(SwTargetOf(context, plc));
                // The ChangeInfo handler below is attached only after Load. Changes raised while
                // loading are therefore not printed, but those caused by the version stores that
                // follow are.
                source.Load();
                ((Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSource)source).ChangeInfo += (sender, e) =>
                {
                    foreach (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.IChangeInfoNamedValueType change in e.ChangeInfoNamedValueTypes)
                        Console.WriteLine(e.ChangeReason + ": " + change.ChangedContent + " " + Describe(change.NamedValueType));
                };
                // Arguments containing '=' are "library=display version" pairs. Only the first two
                // parts of the split are used, so "LibA=V1.0" stores V1.0 for LibA.
                foreach (string[] version in a.Skip(1).Where(arg => arg.Contains("=")).Select(arg => arg.Split('=')))
                    StoreLibraryVersion(context, plc, version[0], version[1]);
                // The same source object is used through three interfaces: as a lookup here,
                // through its declaration data below and through ChangeInfo above. Each cast
                // throws if the source does not implement that interface.
                var lookup = (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.INamedValueTypesLookup)source;
                // Arguments without '=' are type names, either plain or namespace-qualified.
                string[] names = a.Skip(1).Where(arg => !arg.Contains("=")).ToArray();
                // With names, the per-name results are concatenated in argument order, so a name
                // given twice lists its types twice. Without names, every type the lookup has is
                // listed.
                var types = names.Length > 0 ? names.SelectMany(name => lookup.GetNamedValueTypes(name)).ToList() : lookup.GetNamedValueTypes();
                foreach (var type in types)
                    Console.WriteLine(Describe(type));
                // Also prints what the source declares, by kind and declared name, after the type
                // listing.
                foreach (var declaration in ((Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.Service.Eventing.INamedValueTypesDeclarationDataSource)source).GetDeclarationDatas())
                    Console.WriteLine("declares " + declaration.Kind + " " + declaration.DeclaredName);
                // The source is shut down before the exit code is returned. The code is 1 when the
                // listing was empty.
                source.Shutdown();
                return types.Count == 0 ? 1 : 0;
            });
        }

        /// <summary>
        /// Adds the command that reports which system named value types a PLC's program uses, based
        /// on idents created from the arguments.
        /// </summary>
        static void RegisterNamedValueTypeUsage()
        {
            Program.Add("plclib-nvt-usage", "<plc family> <name>|<namespace>.<name>=<access kind>[,<access kind>...]...", "015: the system named value types a PLC's program uses, with the library version it uses: of the named value types its ident manager holds with their cross references (NamedValueAccess, NamedValueTypeTypeRefByLocalInterface|ByGlobalInterface|BySymbolStructure), those used otherwise than as a type that the system library gives the PLC as named value types", a =>
            {
                ICoreObject plc;
                WorkingContext context = CreateProject(a[0], out plc);
                // As in plclib-nvt, the system library's context gets its DLCs before the usage
                // provider is loaded.
                RegisterDocumentLibraryDlcs(context);
                var identManager = new Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager(plc, null, context);
                // Every argument after the family must have the form "name=kind[,kind...]". Idents
                // are numbered from 1 in argument order, so "Ns.A=NamedValueAccess" becomes ident
                // 1 with one access kind. Enum.Parse is case-sensitive and throws an
                // ArgumentException for an unknown kind.
                foreach (string[] ident in a.Skip(1).Select(arg => arg.Split('=')))
                    identManager.Idents.Add(new Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInNamedValueTypeIdent(identManager.Idents.Count + 1, ident[0],
                        ident[1].Split(',').Select(kind => (Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.XRefAccessKind)Enum.Parse(typeof(Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.XRefAccessKind), kind)).ToArray()));
                var usage = (Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ISystemNamedValueTypeUsageProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypeInfoProvider");
                // The provider is given the project context, the PLC's software target and the
                // filled ident manager. Its result is printed as key and value pairs.
                var used = usage.GetAllSystemNamedValueTypes(context, SwTargetOf(context, plc), identManager);
                foreach (var type in used)
                    Console.WriteLine(type.Key + " " + type.Value);
                // The exit code is 1 when no used system named value type was found.
                return used.Count == 0 ? 1 : 0;
            });
        }

        /// <summary>Stores the display version of a library (by name) on a PLC, and the store tells the change of the PLC's program information, as at the end of the transaction.</summary>
        public static void StoreLibraryVersion(WorkingContext context, ICoreObject plc, string library, string displayVersion)
        {
            // The library is named, not given by GUID. LibraryGuidMapper turns the name into the
            // GUID that LibraryVersionService stores under.
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            versions.StoreLibDisplayVersionForLibGuid(plc, Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryGuidMapper.GetGuid(library), displayVersion, true);
            // The attribute name sent here is the one plclib-programinfo sets on
            // ProgramInformationDataBL. Listeners on the program information object, such as a
            // named value types source, then react to the stored version.
            Notifications(plc).Send(Siemens.Automation.ObjectFrame.Notification.NotificationType.Do, Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes.AttributeModified,
                Siemens.Welrator.PlcLanguages.Utilities.ProgramInformation.GetProgramInformationObject(plc), "LibraryTaskCardSettingsCurrent");
        }

        /// <summary>A named value type as a file declares it: its name, base type and values.</summary>
        static string Describe(siblings::Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType namedValueType)
        {
            // The cast assumes the parser's NamedValueType class. Any other implementation of the
            // interface throws an InvalidCastException here.
            var type = (siblings::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.NamedValueType)namedValueType;
            // A type with Id Ns.Color, base type Int and values Red=1 and Green=2 gives "Ns.Color
            // : Int (Red := 1, Green := 2)". A type with no values ends in "()".
            return type.Id + " : " + type.BaseType + " (" + string.Join(", ", type.Values.Select(v => v.Key + " := " + v.Value)) + ")";
        }

        /// <summary>The DLCs of the document-based system library in the system library's working context, as the host registers them there.</summary>
        public static void RegisterDocumentLibraryDlcs(WorkingContext context)
        {
            // The three DLCs go into the system library's working context, not into the project's.
            // That context is reached through the resource manager's library persistence, so the
            // manager must already have opened the library.
            var syslib = (SysLibResourceManager)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
            var library = (WorkingContext)((IDlc)syslib.LibPersistence).WorkingContext;
            // Each DLC is a singleton keyed by its name and exposes one interface: the document
            // library service factory, the hash validator and the named-value-types parser
            // factory.
            library.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentLibraryServiceFactoryDlc", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentLibraryServiceFactoryDlc(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.IDocumentLibraryServiceFactory));
            library.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashValidator", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashValidator(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.IHashValidator));
            library.RegisterDlc("Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.NamedValueTypesParserServiceFactory", () => new siblings::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.NamedValueTypesParserServiceFactory(), DlcMode.Singleton, typeof(siblings::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.INamedValueTypesParserServiceFactory));
        }

        /// <summary>
        /// Adds the command that lists named value types while the system library is being
        /// generated, when the element selection service acts as the version provider.
        /// </summary>
        static void RegisterSelection()
        {
            Program.Add("plclib-selection", "<plc family> [<namespace>.<name>=<version>...] [clear]", "015: while the system library is generated, the element selection service is the library's version provider: the named value types source of a PLC lists the named value types selected (the versions beginning with the one given); clear: the selection is cleared afterwards and the PLC's library target reset", a =>
            {
                ICoreObject plc;
                Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ISystemLibraryElementSelectionService service;
                // CreateGenerationProject returns the selection service through its out parameter,
                // already added to the library context.
                WorkingContext context = CreateGenerationProject(a[0], out plc, out service);
                // The cast to the concrete service is needed for the reset event and for setting
                // and clearing selections, which the interface does not offer here.
                var selection = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.SystemLibraryElementSelectionService)service;
                selection.LibraryTargetReset += (sender, e) => Console.WriteLine("library target reset: " + e.Target.Name);
                // Everything that depends on generation mode happens inside this using block. The
                // return inside it still disposes the entered context.
                using (Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<Siemens.Welrator.Lang.Toolbox.ApplicationContext.PlcLibraryGeneration>.Enter())
                {
                    // Each "namespace.name=version" argument selects that element, starting from
                    // the version given.
                    foreach (string[] element in a.Skip(1).Where(e => e.Contains("=")).Select(e => e.Split('=')))
                        selection.SetSelectedLibraryElementInfo(element[0], element[1]);
                    var source = ((Siemens.Welrator.Lang.SharedServices.FeatureToggles.INamedValueTypesSourceFactory)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSourceFactory")).CreateNamedValueTypesSource(SwTargetOf(context, plc));
                    source.Load();
                    var types = ((Siemens.Welrator.Lang.Library.SystemLibrary.DOL.INamedValueTypesLookup)source).GetNamedValueTypes();
                    foreach (var type in types) Console.WriteLine(Describe(type));
                    // Clearing comes after the listing, so the printed types reflect the
                    // selection. The reset this may cause is printed by the handler above.
                    if (a.Contains("clear")) selection.ClearAllElements();
                    source.Shutdown();
                    return types.Count == 0 ? 1 : 0;
                }
            });
        }

        /// <summary>
        /// A project (with a PLC of the family) that generates the system library: the project is the system library's, whose
        /// store and element selection service (its version provider while it is generated) the host hands its working context.
        /// </summary>
        public static WorkingContext CreateGenerationProject(string family, out ICoreObject plc, out Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ISystemLibraryElementSelectionService selection)
        {
            // Starts from an ordinary project with its PLC, then adds the document library DLCs to
            // the system library's context.
            WorkingContext context = CreateProject(family, out plc);
            RegisterDocumentLibraryDlcs(context);
            var syslib = (SysLibResourceManager)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
            var library = (WorkingContext)((IDlc)syslib.LibPersistence).WorkingContext;
            // The project context's ITiaProject now resolves to the system library's project. The
            // lambda runs only when ITiaProject is first requested, not at registration.
            context.RegisterDlc("Siemens.Automation.ProjectManager.TiaProject", () => (IDlc)library.Get<Siemens.Automation.ProjectManager.ITiaProject>(), DlcMode.Singleton, typeof(Siemens.Automation.ProjectManager.ITiaProject));
            // The library context gets the library's own persistence as its ICorePersistence
            // singleton.
            library.RegisterDlc("Siemens.Automation.ObjectFrame.CorePersistence", () => (IDlc)syslib.LibPersistence, DlcMode.Singleton, typeof(ICorePersistence));
            // The selection service is built on the project context's software target service,
            // which RegisterLibraryServices registered there.
            selection = new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.SystemLibraryElementSelectionService(context.Get<Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.ISwTargetService>());
            // The service is added to the library context, not the project context, as a common
            // service.
            library.AddCommonService(selection);
            return context;
        }

        /// <summary>The software target of a PLC.</summary>
        public static Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget SwTargetOf(WorkingContext context, ICoreObject plc)
        {
            // Goes through the CoreToSplDomainObjectSupport DLC, which RegisterLibraryServices
            // maps to the shared swTargets provider. A null from TryGetDomainObject passes the
            // cast and is returned as null.
            return (Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget)((Siemens.Automation.DomainObject.ObjectFrameLegacy.ICoreToDomainObjectSupport)context.Load("Siemens.Welrator.Lang.SwTarget.Legacy.CoreToSplDomainObjectSupport")).TryGetDomainObject(typeof(Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.ISplSwTarget), plc);
        }

        /// <summary>
        /// Adds the command that opens the system library as its own project, looks up library
        /// types by version GUID and shows its state before and after the project closes.
        /// </summary>
        static void RegisterSystemLibrary()
        {
            Program.Add("plclib-syslib", "[<version guid>...]", "015: open the system library (<root>/Lib/Combining) as its own project for a project, look library types up by version GUID, close it with the project", a =>
            {
                ICoreObject plc;
                // The family is fixed at S71500 and the scope at "Project". This command takes
                // only version GUIDs as arguments.
                WorkingContext context = CreateProject("S71500", out plc);
                var syslib = (SysLibResourceManager)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
                // The system library's project is taken from the working context of the resource
                // manager's persistence and cast to its concrete class, so its Path and State can
                // be read.
                var library = (Siemens.Welrator.ComponentFramework.StandInTiaProject)((IDlc)syslib.LibPersistence).WorkingContext.DlcResolver.Get<Siemens.Automation.ProjectManager.ITiaProject>();
                Console.WriteLine("system library " + library.Path + ": " + library.State + ", scope " + ((IDlc)syslib.LibPersistence).WorkingContext.Scope);
                // With no arguments, only the header line and the line after closing are printed.
                foreach (string version in a)
                {
                    // Each argument must be a GUID. A version with no type object in the library
                    // gives null and is reported as such.
                    ICoreObject type = ((Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.ISysLibResourceManagerInternal)syslib).LookupLibTypeByVersionId(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(Guid.Parse(version)));
                    Console.WriteLine("  " + version + ": " + (type == null ? "no type object in the library" : type.GetName()));
                }
                // Only the project context is closed. The line after it shows how that affects the
                // library's state and whether the resource manager still holds its persistence.
                context.Close();
                Console.WriteLine("after the project closes: " + library.State + (syslib.LibPersistence == null ? ", released" : ""));
                // The exit code is always 0. The lookups above only print their results.
                return 0;
            });
        }

        /// <summary>
        /// Adds the command that stores library and element versions on a PLC, exports them as XML,
        /// and imports that export into a second project's PLC.
        /// </summary>
        static void RegisterExport()
        {
            Program.Add("plclib-export", "<plc family> <library guid> <display version> [<type guid>=<version guid>...]", "015: store a library version (and the given element versions) on a PLC and export the PLC's library versions (element versions, library versions, element version storage) as signed XML", a =>
            {
                ICoreObject plc;
                WorkingContext context = CreateProject(a[0], out plc);
                var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
                // a[1] must be a library GUID and a[2] its display version. Both are stored before
                // any element version is frozen.
                versions.StoreLibDisplayVersionForLibGuid(plc, Guid.Parse(a[1]), a[2], true);
                var content = (LibraryContentService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
                // Each later argument must be "typeGuid=versionGuid". Both parts go through
                // Guid.Parse, and each pair is frozen on the PLC in argument order.
                foreach (string[] element in a.Skip(3).Select(e => e.Split('=')))
                    content.FreezeLibAndElementVersion(plc, Guid.Parse(element[0]), Guid.Parse(element[1]), true);
                // The exact exported bytes are kept, because the import below is fed the same
                // array rather than the printed text.
                byte[] export = ExportLibraryVersionBytes(context, plc);
                Console.WriteLine(Text(export));
                ICoreObject other;
                // A second, independent project with its own PLC_1 of the same family receives the
                // import.
                WorkingContext target = CreateProject(a[0], out other);
                ((PLCLibraryService)target.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService"))
                    .ImportXmlForSysLibConvert(new System.IO.MemoryStream(export), other);
                Console.WriteLine("imported into a second PLC:");
                // Exporting the second PLC shows what the import stored, for comparison with the
                // first export printed above.
                Console.WriteLine(ExportLibraryVersions(target, other));
                return 0;
            });
        }

        /// <summary>
        /// Adds the two copy commands: a library element into a PLC's program, and a system library
        /// OB under a chosen number.
        /// </summary>
        static void RegisterCopy()
        {
            Program.Add("plclib-copy", "<plc family> <element> [<display version>] [SFB<n>=<version>|SFC<n>=<version>...] [FB<n>...]", "015: find a library element for a PLC with the given system blocks (by name, or name and display version) in the system library and copy its block into the PLC's program; a PLC with blocks of the given numbers already makes the copy take a free number", a =>
            {
                ICoreObject plc;
                // Only arguments starting with "SF" become system blocks of the PLC. For "TON V1.0
                // SFB4=1.0 FB1", that is just "SFB4=1.0".
                WorkingContext context = CreateProject(a[0], out plc, a.Skip(2).Where(b => b.StartsWith("SF", StringComparison.Ordinal)).ToArray());
                // The target info and library accessor are attached before the element lookup,
                // which works on the PLC.
                AttachTargetInfo(context, plc);
                // Arguments starting with "FB" give the numbers of blocks already in the program.
                // "FB1" becomes 1, and a suffix that is not a number throws a FormatException. The
                // folder is created even when no FB is given.
                AddBlocks(plc, "Program blocks", a.Skip(2).Where(b => b.StartsWith("FB", StringComparison.Ordinal)).Select(b => int.Parse(b.Substring(2))).ToArray());
                // The display version is the first argument that is neither a system block nor an
                // FB. Any further such arguments are ignored.
                string version = a.Skip(2).FirstOrDefault(v => !v.StartsWith("SF", StringComparison.Ordinal) && !v.StartsWith("FB", StringComparison.Ordinal));
                var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                // With a version, the name becomes "DVER:" plus element plus ":" plus version, so
                // element TON with V1.0 is looked up as "DVER:TON:V1.0". Without one, the plain
                // name is used.
                IPLCLibraryElement element = service.FindPlcLibraryElement(version == null ? a[1] : "DVER:" + a[1] + ":" + version, plc, LibraryElementNamespace.Default);
                if (element == null)
                {
                    Console.WriteLine("no library element " + a[1] + " for the PLC");
                    return 1;
                }
                // The copied block is the one reported. Its IsDerivedFrom link, if any, names the
                // library type it came from.
                ICoreObject block = service.CopyPlcLibraryObjectToProject(element, plc, true);
                ICoreObject type = block.GetLinkedObject(Siemens.Automation.ObjectFrame.CoreObject.IsDerivedFrom);
                Console.WriteLine("copied " + DescribeBlock(block) + ", derived from " + (type == null ? "nothing" : type.GetName() + " (" + type.GetObjectType().Name + ")"));
                return 0;
            });
            // The second command copies an OB: a[1] is the OB's number in the library, a[2] is the
            // number it gets in the program, and a[3] is an optional language.
            Program.Add("plclib-copy-ob", "<plc family> <library OB number> <number> [<language>]", "015: find an organisation block of the system library for a PLC (classic or unified) by its number and copy it into the PLC's program blocks under the given number, in the given language (KOP unless given)", a =>
            {
                ICoreObject plc;
                WorkingContext context = CreateProject(a[0], out plc);
                AttachTargetInfo(context, plc);
                ICoreObject folder = AddBlocks(plc, "Program blocks");
                // With no fourth argument the language is "KOP". Any given name must match a
                // ProgrammingLanguage member exactly.
                ICoreObject block = CopyOrganisationBlock(context, plc, folder, int.Parse(a[1]), int.Parse(a[2]), a.Length > 3 ? a[3] : "KOP");
                if (block == null)
                {
                    Console.WriteLine("no OB " + a[1] + " in the system library for the PLC");
                    return 1;
                }
                // The compile units are read through dynamic binding from the block's business
                // logic. A missing CompileUnits or ProgrammingLanguage member raises a binder
                // error at run time, not at compile time.
                Console.WriteLine("copied " + DescribeBlock(block) + ", language " + block.GetAttributeSet<siblings::Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData>().BlockLanguage
                    + ", compile units: " + string.Join(" ", ((System.Collections.IEnumerable)((dynamic)block.TryGetBlockBL<object>()).CompileUnits).Cast<dynamic>().Select(u => (object)u.ProgrammingLanguage)));
                return 0;
            });
        }

        /// <summary>The system library's OB of the number for the PLC, copied into the folder under the given number in the language (null: the library has no such OB).</summary>
        public static ICoreObject CopyOrganisationBlock(WorkingContext context, ICoreObject plc, ICoreObject folder, int libraryNumber, int number, string language)
        {
            // The service is loaded by its DLC name and also used through its internal interface
            // for the copy.
            var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
            // The OB is looked up by its library number, not by the number it will get in the
            // program.
            ICoreObject libraryOB = service.FindBlock(siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.OrgBlock, libraryNumber, plc);
            // Returns null without copying when the library has no such OB for this PLC.
            if (libraryOB == null) return null;
            // The language name is parsed case-sensitively, so an unknown name throws an
            // ArgumentException before any copy. The new number goes in through the "Number"
            // entry, and the copied block's core object is returned.
            return ((IPLCLibraryServiceInternal)service).CopyOrganisationblock(folder, libraryOB,
                (siblings::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage)Enum.Parse(typeof(siblings::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage), language), 0xFFFE,
                new NameObjectCollection { { "Number", number } }).CoreObject;
        }

        /// <summary>The target info the hardware configuration keeps for a PLC, with the PLC's access to the system library.</summary>
        public static void AttachTargetInfo(WorkingContext context, ICoreObject plc)
        {
            // The library accessor comes from the PLC library service, which CreateProject
            // registered in the context.
            var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
            // The accessor is stored on the PLC first. After that, the same PLC's underlying core
            // object gets its TargetInfo.
            plc.SetExpandoAttribute(StandInTargetInfo.PlcLibraryAttribute, service.CreateTargetAccessor(StandInTargetInfo.Of(plc)));
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).TargetInfo = StandInTargetInfo.Of(plc);
        }

        /// <summary>The block source data of the PLC languages' model.</summary>
        static readonly Type s_BlockSourceData = typeof(siblings::Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData);

        /// <summary>A folder of the PLC's program with function blocks of the given numbers (FB&lt;n&gt;).</summary>
        public static ICoreObject AddBlocks(ICoreObject plc, string folderName, params int[] numbers)
        {
            // The folder is created under the PLC in the PLC's own core context and is then named.
            ICoreObject folder = GeneratedCodeHelper.CreateInstance(plc.Context, Siemens.Automation.DomainModel.FolderData.TypeId, plc);
            folder.SetName(folderName);
            // Each number adds one code block in the folder. AddBlocks(plc, "Program blocks", 1,
            // 2) creates FB1 and FB2. With no numbers, the folder stays empty.
            foreach (int number in numbers)
            {
                ICoreObject block = GeneratedCodeHelper.CreateInstance(plc.Context, siblings::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.TypeId, folder);
                block.SetName("FB" + number);
                // Block source data is attached to the new block and filled through dynamic
                // access, which is how DescribeBlock and the OB check later read BlockType.
                dynamic data = StandInAttributeValues.Attach(block, s_BlockSourceData);
                data.BlockType = siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.FB;
                data.Number = number;
            }
            return folder;
        }

        /// <summary>The block a library element was copied to: its name, block class and number (an object without block source data, as an
        /// instruction's proxy: its object type), and the folder it is in.</summary>
        public static string DescribeBlock(ICoreObject block)
        {
            // TryGetAttributeSet yields null when the block has no block source data, and the
            // object type's name is printed instead.
            dynamic data = block.TryGetAttributeSet(s_BlockSourceData);
            // An FB1 in folder "Program blocks" is described as "FB1: FB 1 in Program blocks".
            return block.GetName() + ": " + (data == null ? block.GetObjectType().Name : data.BlockType + " " + data.Number) + " in " + block.GetParent().GetName();
        }

        /// <summary>The library versions of a PLC as the PLC library service exports them (signed XML).</summary>
        public static string ExportLibraryVersions(WorkingContext context, ICoreObject plc)
        {
            // Decodes the same bytes that ExportLibraryVersionBytes returns.
            return Text(ExportLibraryVersionBytes(context, plc));
        }

        /// <summary>The export as the file holds it (the signature covers these bytes).</summary>
        public static byte[] ExportLibraryVersionBytes(WorkingContext context, ICoreObject plc)
        {
            // The export is written into memory. ToArray copies the stream's whole content,
            // whatever its position is afterwards.
            var export = new System.IO.MemoryStream();
            ((PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService")).ExportXml(export, plc);
            return export.ToArray();
        }

        /// <summary>
        /// Turns the exported bytes into text for printing.
        /// </summary>
        private static string Text(byte[] export)
        {
            // This StreamReader constructor checks for a byte order mark, so a leading UTF-8 mark
            // is skipped. Otherwise the bytes are read as UTF-8.
            return new System.IO.StreamReader(new System.IO.MemoryStream(export), System.Text.Encoding.UTF8).ReadToEnd();
        }

        /// <summary>
        /// Adds the command that shows an instruction profile's business logic reacting to the
        /// profile notifications the store sends.
        /// </summary>
        static void RegisterInstructionProfiles()
        {
            Program.Add("plclib-profile", "[Project|Library]", "015: the business logic of an instruction profile in a project (or library): it listens to its profile object and tells of the profile changes the store sends (do and update), until its last listener leaves", a =>
            {
                ICoreObject plc;
                // The optional argument is the scope, "Project" unless given, so the same profile
                // can be tried in a library context.
                WorkingContext context = CreateProject("S71500", a.Length > 0 ? a[0] : "Project", out plc);
                ICoreObject profile;
                var logic = AddInstructionProfile(context, "Profile_1", out profile);
                // The notification service of the PLC's store is used both to count subscriptions
                // and to send the two notifications.
                var notifications = Notifications(plc);
                EventHandler<Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.ProfileChangedEventArgs> changed = (sender, e) => Console.WriteLine("profile changed (" + (e.IsDo ? "do" : "update") + ")");
                // The subscription count is printed only after the handler is attached, so it
                // includes whatever the business logic subscribed for this listener.
                logic.ProfileChanged += changed;
                Console.WriteLine(profile.GetName() + " in scope " + ((IWorkingContext)context).Scope + ": " + notifications.Count + " subscriptions");
                // A ModelChange and then an UpdateBl notification are sent for the created
                // profile. The handler prints "do" or "update" from IsDo for each change the logic
                // reports.
                notifications.Send(Siemens.Automation.ObjectFrame.Notification.NotificationType.ModelChange, Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes.CreatedObject, profile);
                notifications.Send(Siemens.Automation.ObjectFrame.Notification.NotificationType.UpdateBl, Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes.CreatedObject, profile);
                // After the handler is detached, the second count shows whether the logic dropped
                // its store subscription.
                logic.ProfileChanged -= changed;
                Console.WriteLine("after the last listener leaves: " + notifications.Count + " subscriptions");
                return 0;
            });
        }

        /// <summary>An instruction profile object in the project, with the business logic its factory DLC makes on it.</summary>
        public static Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile.IInstructionProfileBusinessLogic AddInstructionProfile(WorkingContext context, string name, out ICoreObject profile)
        {
            // The DLC name is kept in a const because the factory is registered and then asked for
            // the business logic under the same name. A mismatch would give no business logic.
            const string factory = "Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileBusinessLogicFactory";
            // Passing true lets Activator.CreateInstance use a non-public parameterless
            // constructor of the factory.
            context.RegisterDlc(factory, () => (IDlc)Activator.CreateInstance(typeof(InstructionProfileBusinessLogicFactory), true), DlcMode.Singleton, typeof(IBusinessLogicObjectFactory));
            // The profile is a root object of the context's core context, not a child of the PLC.
            profile = ((StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>())).CreateRootObject(Siemens.Welrator.Lang.Model.Libraries.InstructionProfileData.TypeId);
            profile.SetName(name);
            // The cast fails if the factory hands back something other than an instruction profile
            // business logic.
            return (Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile.IInstructionProfileBusinessLogic)((IBusinessLogicConnector)profile).GetBusinessLogic(factory);
        }

        /// <summary>The model change notifications of the store an object lives in, as the host sends them.</summary>
        public static StandInNotificationService Notifications(ICoreObject obj)
        {
            // The object's persistence must provide INotificationService through IServiceProvider.
            // The proxy is unwrapped to the concrete service, so Count and Send are available.
            return (StandInNotificationService)StandInProxy.TargetOf(((IServiceProvider)obj.Persistence).GetService(typeof(Siemens.Automation.ObjectFrame.Notification.INotificationService)));
        }

        /// <summary>A version of a library element as the document library lists it.</summary>
        sealed class ElementVersion
        {
            /// <summary>
            /// Version is typed as object. plclib-libprovider sets it to the version string given
            /// on the command line.
            /// </summary>
            public object Version { get; set; }
        }

        /// <summary>
        /// The host's side for a project: a working context of the project with its core context and command processor, one PLC (a controller
        /// target of the family) holding its program information object, and the block logic DLCs that work on them.
        /// </summary>
        public static WorkingContext CreateProject(string family, out ICoreObject plc, params string[] systemBlocks)
        {
            // Scope "Project" is what every command uses, except plclib-profile, which can pass
            // another scope.
            return CreateProject(family, "Project", out plc, systemBlocks);
        }

        /// <summary>The same in a working context of the given scope (a library's is "Library").</summary>
        public static WorkingContext CreateProject(string family, string scope, out ICoreObject plc, params string[] systemBlocks)
        {
            // The working context is created with the scope given, such as "Project" or "Library".
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, scope);
            // The core context is registered first. Both RegisterLibraryServices and the project
            // store setup below depend on it.
            context.RegisterDlc("Siemens.Automation.ObjectFrame.CoreContext", StandInCoreContext.CreateDlc, DlcMode.Singleton, typeof(ICoreContext));
            context.RegisterDlc("Siemens.Automation.CommonServices.ReleaseManagement.ServicePackProjectCompatibilityService", () => new Siemens.Welrator.PlcLanguages.LogicalObject.Lib.ProjectCompatibilityService(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.LogicalObject.Lib.IProjectCompatibilityServiceEvents));
            context.RegisterDlc("Siemens.Automation.CommonServices.FeedbackService", () => new Siemens.Automation.CommonServices.StandInFeedbackService().AsDlc(), DlcMode.Singleton, typeof(Siemens.Automation.CommonServices.IFeedbackService));
            context.RegisterDlc("Siemens.Welrator.ComponentFramework.TiaProjectManager", () => new Siemens.Welrator.ComponentFramework.StandInTiaProjectManager(), DlcMode.Singleton, typeof(Siemens.Welrator.ComponentFramework.ITiaProjectManager));
            // Settings are kept in memory only.
            context.AddCommonService<Siemens.Automation.CommonServices.SettingsService.ISettingsService>(new Siemens.Automation.CommonServices.SettingsService.MemorySettingsService());
            var processor = new CommandProcessor(context);
            // The command processor gets a proxied property-command target before it is added as
            // the context's ICommandProcessor.
            processor.AddTarget(StandInProxy.Create<ICommandTarget>(new StandInPropertyCommands()));
            context.AddCommonService<ICommandProcessor>(processor);
            // All PLC library and block language services are registered before the core context
            // is first resolved and the PLC is created.
            RegisterLibraryServices(context);
            // Getting ICoreContext creates the singleton core context and unwraps it to its
            // concrete class.
            var core = (StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>());
            context.AddCommonService(StandInProjectStore.Create(core.Proxy, context));
            // The environment type is set to Project whatever the scope is.
            core.EnvironmentType = Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.EnvironmentType.Project;
            // Every project gets exactly one PLC, named PLC_1, carrying the family and the system
            // blocks.
            plc = AddPlc(context, "PLC_1", family, systemBlocks);
            return context;
        }

        /// <summary>The PLC library's DLCs and the services of the block languages they work with, as the host registers them in a
        /// project's working context (beside its core context, feedback, project manager and settings).</summary>
        public static void RegisterLibraryServices(WorkingContext context)
        {
            // Every DLC registered here is a singleton created by its lambda when first requested.
            // The string names are the ones the commands pass to Load.
            context.RegisterDlc("BlockLogic.ProgramInformationDataFactory", () => new ProgramInformationDataFactory(), DlcMode.Singleton, typeof(IProgramInformationDataFactory));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.MDDServiceFactory", () => new Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.StandInMDDServiceFactory(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.IMDDServiceFactoryInternal), typeof(Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService.IMDDServiceFactory));
            // One proxied software-target provider serves three interfaces at once: core-to-domain
            // and domain-to-core support, and the target service.
            IDlc swTargets = StandInProxy.Create<IDlc>(new Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.StandInSwTargetProvider(typeof(Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.ISplSwTarget)),
                typeof(Siemens.Automation.DomainObject.ObjectFrameLegacy.ICoreToDomainObjectSupport), typeof(Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.IDomainToCoreObjectSupport), typeof(Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.ISwTargetService));
            // The same swTargets instance is returned under three DLC names, so SwTargetOf and the
            // target service always see one provider.
            context.RegisterDlc("Siemens.Welrator.Lang.SwTarget.SplSwTargetProvider", () => swTargets, DlcMode.Singleton, typeof(Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.IDomainToCoreObjectSupport));
            context.RegisterDlc("Siemens.Welrator.Lang.SwTarget.Legacy.CoreToSplDomainObjectSupport", () => swTargets, DlcMode.Singleton, typeof(Siemens.Automation.DomainObject.ObjectFrameLegacy.ICoreToDomainObjectSupport));
            context.RegisterDlc("Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.SwTargetService", () => swTargets, DlcMode.Singleton, typeof(Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.ISwTargetService));
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.UpdatePlcToLatestVersionNotificationAdapter", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.UpdatePlcToLatestVersionNotificationAdapter(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.IUpdatePlcToLatestVersionNotificationAdapter), typeof(Siemens.Welrator.PlcLanguages.BlockLogic.IUpdatePlcToLatestVersionNotification));
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ILibraryVersionProvider));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileService", () => new InstructionProfileService(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.IInstructionProfileService));
            // SysLibResourceManager owns the system library's persistence and its working context,
            // which RegisterDocumentLibraryDlcs and CreateGenerationProject reach through it.
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager", () => new SysLibResourceManager(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.ISysLibResourceManagerPrivate));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.LCSResourceManager", () => new LcsResourceManager(), DlcMode.Singleton, typeof(LcsResourceManager));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService", () => new LibraryContentService(), DlcMode.Singleton, typeof(ILibraryContentService));
            context.RegisterDlc("Siemens.Automation.DomainServices.CompileService.CompileCommands", () => new Siemens.Welrator.PlcLanguages.Bootstrap.StandInCompileCommands(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.Bootstrap.ICompileCommandExtension));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService", () => new LibraryVersionService(), DlcMode.Singleton, typeof(ILibraryVersionService));
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSourceFactory", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSourceFactory(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.SharedServices.FeatureToggles.INamedValueTypesSourceFactory));
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentLibraryElementsInfoProviderDlc", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentLibraryElementsInfoProviderDlc(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary.IDocumentLibraryElementsInfoProviderFactory));
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypeInfoProvider", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypeInfoProvider(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ISystemNamedValueTypeUsageProvider));
            context.RegisterDlc(Siemens.Welrator.HwConfiguration.Model.DlcIds.Iecpl.SplTransactionManager, () => new Siemens.Welrator.HwConfiguration.Model.StandInSplTransactionManager(), DlcMode.Singleton, typeof(Siemens.Welrator.HwConfiguration.Model.ISplTransactionManager));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.TargetInfoCache", () => new StandInTargetInfoContainerCache(), DlcMode.Singleton, typeof(siblings::Siemens.Welrator.Lang.SwTarget.DOLExternal.ITargetInfoCache));
            context.RegisterDlc("PlcLanguages.Blocklogic.SystemfolderService", () => new StandInIecplSystemfolderService(), DlcMode.Singleton, typeof(Siemens.Automation.DomainServices.EmptyValueCheckService.IECPLSystemfolderService));
            // One proxied block service also answers for the internal block service and the
            // release state interfaces.
            context.AddCommonService(StandInProxy.Create<Siemens.Automation.ObjectFrame.Extensions.IBlockService>(new StandInBlockService(), typeof(Siemens.Automation.ObjectFrame.EntityFramework.IBlockServiceInternal), typeof(Siemens.Welrator.PlcLanguages.StringDefs.IIecplObjectReleaseState)));
            context.AddCommonService<Siemens.Welrator.PlcLanguages.SettingsService.ISCLInitService>(new Siemens.Welrator.PlcLanguages.SettingsService.StandInSclInitService());
            context.AddCommonService<Siemens.Welrator.PlcLanguages.Utilities.XmlUtilities.IFolderService>(new Siemens.Welrator.PlcLanguages.Utilities.XmlUtilities.StandInFolderService());
            context.AddCommonService<Siemens.Automation.ReleaseManagement.GlobalizationUtilities.IBlockCompileSupport>(new StandInBlockCompileSupport());
            context.AddCommonService<Siemens.Welrator.Lang.LibraryBlock.IIECPLSystemfolderService>(new Siemens.Welrator.Lang.LibraryBlock.StandInLibrarySystemfolderService());
            // DlcLocaterOf is static. Each project created overwrites it, and it builds a locater
            // from whatever working context the object belongs to.
            StandInCoreObject.DlcLocaterOf = o => new Siemens.Welrator.Lang.Toolbox.DlcLocater(o.GetWorkingContext());
            // The PLC library service is registered last, under four interfaces including
            // ICopyHook. Its lambda runs only when a command first loads it.
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService", () => new PLCLibraryService(), DlcMode.Singleton, typeof(IPLCLibraryServicePrivate), typeof(IPLCLibraryService), typeof(IPLCLibraryServiceInternal), typeof(Siemens.Welrator.PlcLanguages.Utilities.ICopyHook));
        }

        /// <summary>A PLC of the family in the project: a controller target with its program information object.</summary>
        public static ICoreObject AddPlc(WorkingContext context, string name, string family, params string[] systemBlocks)
        {
            var core = (StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>());
            // A root object of the controller target type ID, which the static constructor
            // registered as a controller type.
            ICoreObject plc = core.CreateRootObject(Siemens.Welrator.HwConfiguration.Model.S7ControllerTargetData.TypeId);
            plc.SetName(name);
            plc.SetExpandoAttribute(StandInTargetInfo.PlcFamilyAttribute, family);
            // The system blocks are stored space-separated. ["SFB4=1.0", "SFC1=2.0"] becomes
            // "SFB4=1.0 SFC1=2.0".
            plc.SetExpandoAttribute(StandInTargetInfo.SystemBlocksAttribute, string.Join(" ", systemBlocks));
            // The program information source object is created as a child of the PLC. The program
            // information commands and the version store work on it.
            GeneratedCodeHelper.CreateInstance(core.Proxy, Siemens.Automation.DomainModel.ProgramInformationSourceData.TypeId, plc);
            return plc;
        }

        /// <summary>
        /// Gives the concrete core context of an object. plclib-programinfo calls Save on it.
        /// </summary>
        static StandInCoreContext ProjectContext(ICoreObject obj)
        {
            // Unwraps the proxy behind the object's context to reach the concrete
            // StandInCoreContext.
            return (StandInCoreContext)StandInProxy.TargetOf(obj.Context);
        }
    }
}
