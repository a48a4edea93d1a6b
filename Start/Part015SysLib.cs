/*
 * Registers the commands that create a system library from named-value-type files, merge other
 * libraries into one, and run library generation. Create and merge open the target folder with
 * OpenLibrary, which makes the folder, opens it as a project, ensures it has a root data object
 * and registers the document, parser, hash and workflow DLCs. Each of these commands then feeds
 * its workflow one input at a time and calls the workflow's after-all step last. It prints results
 * through Print and the library's final documents and hash through PrintLibrary, and errors from
 * any step are OR-ed into the exit code. The generation command instead works in the system
 * library's working context of a fresh project, inside a library generation application context.
 */
extern alias siblings;
using System;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;

namespace Start
{
    /// <summary>015: building the system library: its named-value-type files taken in when the library is created, libraries merged into it.</summary>
    public static class Part015SysLib
    {
        static void Register()
        {
            Program.Add("plclib-create-syslib", "<library folder> <library name|.libProj file>=<named value types file>...", "015: create a system library in the folder (a library project, made when missing): its workflow takes each named-value-type file in for its library (named, or named by the library project file), then writes the files into the library's documents and stores their hash; prints each result and what the library then holds", a =>
            {
                WorkingContext library = OpenLibrary(a[0]);
                var workflow = (IDocumentLibraryServiceCreateSysLibWorkflowIntegration)library.Load("Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceCreateSysLibWorkflowIntegration");
                bool failed = false;
                // Splitting with a count of 2 keeps a file path that contains '=' whole. An
                // argument without '=' has no file[1] and throws.
                foreach (string[] file in a.Skip(1).Select(f => f.Split(new[] { '=' }, 2)))
                {
                    // A name ending in ".libProj", in any case, is read as a library project file,
                    // and the workflow takes the library name from its XML. Any other name is used
                    // as given.
                    string name = file[0].EndsWith(".libProj", StringComparison.OrdinalIgnoreCase) ? workflow.GetLibraryName(LibraryProjectFile(file[0])) : file[0];
                    // Using |= keeps the loop going after a failed file, so every file is handled
                    // and reported, and any error still makes the exit code 1.
                    failed |= Print(file[1] + " (" + name + ")", workflow.HandleLibraryFile(new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.FileInfoWrapper(file[1]), name));
                }
                // The after-all step runs once, after every file, whether or not an earlier file
                // failed.
                failed |= Print("after all files", workflow.DoAfterAllLibraryFilesAreHandled());
                // The library is printed only after the after-all step, so the output shows the
                // documents and hash that step left behind.
                PrintLibrary(library);
                return failed ? 1 : 0;
            });
            Program.Add("plclib-merge-syslib", "<library folder> <library folder to merge>...", "015: merge libraries (library projects with named-value-type documents and their hash) into a system library (made when missing): its workflow takes each library's documents in when they match the hash that library stores, then writes them into the system library's documents and stores their hash; prints each result and what the system library then holds", a =>
            {
                WorkingContext library = OpenLibrary(a[0]);
                var workflow = (Siemens.Welrator.Lang.PlcLibrary.DOLInternal.IDocumentLibraryServiceMergeSysLibWorkflowIntegration)library.Load("Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceMergeSysLibWorkflowIntegration");
                bool failed = false;
                // Each source goes through OpenLibrary as well, so a source folder that does not
                // exist is created as an empty library with only its data object.
                foreach (string source in a.Skip(1))
                    failed |= Print(source, workflow.HandleLibrary(OpenLibrary(source)));
                failed |= Print("after all libraries", workflow.DoAfterAllLibrariesAreHandled());
                PrintLibrary(library);
                return failed ? 1 : 0;
            });
        }

        static void RegisterGeneration()
        {
            Program.Add("plclib-libgen", "[<version guid>:<part name>|<part name>...]", "015: generate the system library: while the library generation runs, the library's generation support registers the block of each library type of the system library (<root>/Lib/Combining) under its reference, then looks each given reference (or part name) up as the generation resolves the blocks' references", a =>
            {
                ICoreObject plc;
                WorkingContext context = Part015.CreateProject("S71500", out plc);
                // The system library resource manager belongs to the project context, and its
                // library persistence carries the system library's own working context.
                var syslib = (Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
                var library = (WorkingContext)((IDlc)syslib.LibPersistence).WorkingContext;
                // The creation service is registered as the singleton behind
                // IPlcLibGenerationSupport, which the Get below depends on.
                library.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.PLCLibraryCreationService", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.PLCLibraryCreationService(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem.IPlcLibGenerationSupport));
                // Registration and lookups run inside the PlcLibraryGeneration application
                // context, which is left when the using block disposes it.
                using (Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<Siemens.Welrator.Lang.Toolbox.ApplicationContext.PlcLibraryGeneration>.Enter())
                {
                    var generation = library.Get<Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem.IPlcLibGenerationSupport>();
                    var store = library.Get<ICoreContext>();
                    // The query returns every object derived from LibraryTypeData in the library's
                    // store, and each type's first VisibleParts link is the block that gets
                    // registered.
                    foreach (ICoreObject type in (System.Collections.IEnumerable)store.GetCoreObjectCollection(store.CreateQuery("USING Siemens.Automation.DomainModel SELECT t.OBJECTS FROM DERIVED(LibraryTypeData) t")))
                    {
                        var element = generation.RegisterLibElement((Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject)((ICoreObject)type.GetFirstLinkedObject(siblings::Siemens.Welrator.Lang.Model.Blocks.CoreLibraryObject.VisibleParts)).GetIECPLObject());
                        Console.WriteLine("registered " + element.DisplayName + " V" + element.Version + " as " + element.VersionGuid + ":" + element.PartName);
                    }
                    // Lookups start only after every library type has been registered, so any
                    // reference the library holds can resolve.
                    foreach (string reference in a)
                    {
                        // "guid:part" is looked up by version id and part name. Anything else,
                        // including a name with more than one ':', is looked up by name alone.
                        string[] parts = reference.Split(':');
                        Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject block = parts.Length == 2
                            ? generation.Lookup(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(Guid.Parse(parts[0])), parts[1])
                            : generation.LookupByName(reference);
                        Console.WriteLine(reference + ": " + block.Name + " " + block.Blocktype + " " + block.Number);
                    }
                }
                // The command returns 0 whenever every lookup completes.
                return 0;
            });
        }

        /// <summary>A library project's file (XML) as the workflow reads it.</summary>
        static Siemens.Automation.Basics.Xml.SecureXmlDocument LibraryProjectFile(string path)
        {
            var document = new Siemens.Automation.Basics.Xml.SecureXmlDocument();
            document.Load(path);
            return document;
        }

        /// <summary>
        /// Prints the result's informations and then its errors. It prints "ok" only when both
        /// lists are empty, and it returns HasErrors so callers can OR it into their failure flag.
        /// </summary>
        static bool Print(string what, Result result)
        {
            foreach (string information in result.Informations) Console.WriteLine(what + ": " + information);
            foreach (string error in result.Errors) Console.WriteLine(what + ": error: " + error);
            if (result.Errors.Count == 0 && result.Informations.Count == 0) Console.WriteLine(what + ": ok");
            return result.HasErrors;
        }

        /// <summary>The documents the library's project holds and the hash its data object stores.</summary>
        static void PrintLibrary(WorkingContext library)
        {
            // The documents come from the global document service that the library's factory
            // creates.
            var documents = ((Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.ISplDocumentServiceTiaFactory)library.Load("Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.SplDocumentServiceTiaFactory")).CreateGlobalService();
            foreach (dynamic document in documents.GetDocuments())
                Console.WriteLine("document " + string.Join("/", ((System.Collections.Generic.IEnumerable<string>)document.Path).Concat(new[] { (string)document.Name })));
            // OpenLibrary ensures at least one root object, so First finds the library data object
            // that holds the hash.
            ICoreObject data = ((System.Collections.IEnumerable)library.Get<ICoreContext>().RootObjects).Cast<ICoreObject>().First();
            // The hash sits in the expando attribute "SystemLibraryHash", and "none" means nothing
            // has been stored yet.
            Console.WriteLine("stored hash: " + (data.GetExpandoAttribute<string>("SystemLibraryHash") ?? "none"));
        }

        /// <summary>
        /// A library project opened by the project manager (made when the folder does not exist, with its library data object),
        /// with the DLCs the host registers in a library's working context for its documents.
        /// </summary>
        public static WorkingContext OpenLibrary(string folder)
        {
            // CreateDirectory does nothing when the folder already exists, so an existing library
            // is opened as it is.
            Directory.CreateDirectory(folder);
            var project = new Siemens.Welrator.ComponentFramework.StandInTiaProjectManager().OpenProject(new Siemens.Welrator.ComponentFramework.Session.OpenProjectParams(folder));
            var library = (WorkingContext)project.WorkingContext;
            var core = (StandInCoreContext)StandInProxy.TargetOf(library.Get<ICoreContext>());
            // The root data object is created only when there is none, so reopening a library
            // keeps its existing data object and stored hash.
            if (!core.RootObjects.Cast<ICoreObject>().Any()) core.CreateRootObject(GeneratedCodeHelper.CreateTypeId(1));
            // Each DLC is registered as a singleton in this library's context. The commands then
            // load the two workflow integrations by the names registered here.
            library.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentLibraryServiceFactoryDlc", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentLibraryServiceFactoryDlc(), DlcMode.Singleton, typeof(IDocumentLibraryServiceFactory));
            library.RegisterDlc("Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.NamedValueTypesParserServiceFactory", () => new siblings::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.NamedValueTypesParserServiceFactory(), DlcMode.Singleton, typeof(siblings::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.INamedValueTypesParserServiceFactory));
            library.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashStore", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashStore(), DlcMode.Singleton, typeof(IHashStore));
            library.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashValidator", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.HashValidator(), DlcMode.Singleton, typeof(IHashValidator));
            library.RegisterDlc("Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceCreateSysLibWorkflowIntegration", () => new Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceCreateSysLibWorkflowIntegration(), DlcMode.Singleton, typeof(IDocumentLibraryServiceCreateSysLibWorkflowIntegration));
            library.RegisterDlc("Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceMergeSysLibWorkflowIntegration", () => new Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceMergeSysLibWorkflowIntegration(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.PlcLibrary.DOLInternal.IDocumentLibraryServiceMergeSysLibWorkflowIntegration));
            return library;
        }
    }
}
