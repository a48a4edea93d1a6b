/*
 * Tests that a system library can be built by feeding single named-value-type files through a
 * create workflow, or by merging whole libraries through a merge workflow. Each way ends with a
 * finishing call and a check of the document names the library then lists. Every test opens its
 * library in a fresh temporary folder, so no documents carry over between tests. The second class
 * creates a project and reaches the library's working context through the system library resource
 * manager. It registers a generation service in that context and checks registration and lookup of
 * a block inside the library-generation application context.
 */
using System;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: a system library is built from named-value-type files, or by merging libraries into it.</summary>
    public class SystemLibraryBuildTests
    {
        /// <summary>
        /// The shipped library under the output directory is the source of the files taken in. It
        /// is also a whole library that is merged.
        /// </summary>
        static readonly string Shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lib", "Combining");

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens. The folder is not created here, so
        /// the path can also serve as a file that does not exist.
        /// </summary>
        static string NewFolder() { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")); }

        static string[] Documents(WorkingContext library)
        {
            // The factory is loaded by its type name from the library's own context, so the global
            // document service sees only that library's documents.
            var documents = ((Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.ISplDocumentServiceTiaFactory)library.Load("Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.SplDocumentServiceTiaFactory")).CreateGlobalService();
            // The names are kept in the order the service returns them, and the tests compare
            // whole arrays, so that order is part of what they check.
            return documents.GetDocuments().Select(d => (string)d.Name).ToArray();
        }

        [Fact]
        public void ACreatedLibraryHoldsTheFilesItTookInWithTheirHash()
        {
            WorkingContext library = Start.Part015SysLib.OpenLibrary(NewFolder());
            var workflow = (IDocumentLibraryServiceCreateSysLibWorkflowIntegration)library.Load("Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceCreateSysLibWorkflowIntegration");

            // The shipped timer file is accepted under the group "Timer".
            Assert.False(workflow.HandleLibraryFile(new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.FileInfoWrapper(Path.Combine(Shipped, "Documents", "Timer", "TimerTypes_V1.0.xml")), "Timer").HasErrors);
            // A path that does not exist is reported through HasErrors rather than thrown. The
            // later document list shows that nothing was taken in from it.
            Assert.True(workflow.HandleLibraryFile(new Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.FileInfoWrapper(NewFolder()), "Timer").HasErrors);
            // The finishing step runs once after all files have been handled.
            Assert.False(workflow.DoAfterAllLibraryFilesAreHandled().HasErrors);

            // Only the accepted file is listed.
            Assert.Equal(new[] { "TimerTypes_V1.0.xml" }, Documents(library));
            // Called with null and false, the validator reports no match.
            Assert.True(library.Get<Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.IHashValidator>().IsEqualToStoredHash(null, false) == false);
        }

        [Fact]
        public void AMergedLibraryIsTakenInOnlyWhenItMatchesItsHash()
        {
            WorkingContext library = Start.Part015SysLib.OpenLibrary(NewFolder());
            var workflow = (IDocumentLibraryServiceMergeSysLibWorkflowIntegration)library.Load("Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentLibraryServiceMergeSysLibWorkflowIntegration");
            // The tampered copy keeps the shipped project.xml but replaces the timer document with
            // a minimal one. Its content then no longer matches what the library records for it.
            string tampered = NewFolder();
            Directory.CreateDirectory(Path.Combine(tampered, "Documents", "Timer"));
            File.Copy(Path.Combine(Shipped, "project.xml"), Path.Combine(tampered, "project.xml"));
            File.WriteAllText(Path.Combine(tampered, "Documents", "Timer", "TimerTypes_V1.0.xml"), "<NamedValueTypes PlcFamily='S71500' Version='1.0' />");

            // The tampered library is refused.
            Assert.True(workflow.HandleLibrary(Start.Part015SysLib.OpenLibrary(tampered)).HasErrors);
            // The shipped library is accepted.
            Assert.False(workflow.HandleLibrary(Start.Part015SysLib.OpenLibrary(Shipped)).HasErrors);
            Assert.False(workflow.DoAfterAllLibrariesAreHandled().HasErrors);

            // All three shipped documents are listed, and the tampered version of
            // TimerTypes_V1.0.xml did not enter.
            Assert.Equal(new[] { "CounterTypes_V1.0.xml", "TimerTypes_V1.0.xml", "TimerTypes_V2.0.xml" }, Documents(library));
        }
    }
}

namespace Tests.Part015
{
    using Siemens.Automation.ObjectFrame;

    /// <summary>015: while the system library is generated, its blocks are registered and their references resolved.</summary>
    public class LibraryGenerationTests
    {
        [Fact]
        public void RegisteredBlocksAreFoundByReferenceOrNameAndOthersWereNotImported()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var syslib = (Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
            // The system library has a working context of its own, separate from the project's
            // context.
            var library = (WorkingContext)((IDlc)syslib.LibPersistence).WorkingContext;
            // The service is registered as a singleton under IPlcLibGenerationSupport, so the Get
            // on the next line returns this instance.
            library.RegisterDlc("Generation", () => new Siemens.Welrator.Lang.PlcLibrary.DOL.PLCLibraryCreationService(), DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem.IPlcLibGenerationSupport));
            var generation = library.Get<Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem.IPlcLibGenerationSupport>();
            // The timer's data type is looked up through the project's context, not the library's.
            var timer = new Siemens.Welrator.Lang.PlcLibrary.DOL.LookupLibraryElements(new Siemens.Welrator.Lang.PlcLibrary.DOL.DlcLocater(context)).LookupInLibrary("IEC_TIMER").Datatype;
            // This is a fixed version id, passed as the first argument to Lookup.
            var version = new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(new Guid("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61"));

            // The calls inside run in the library-generation application context, which is left
            // when the using block disposes it.
            using (Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<Siemens.Welrator.Lang.Toolbox.ApplicationContext.PlcLibraryGeneration>.Enter())
            {
                // The first registration of the timer returns version 1.0.0.
                Assert.Equal(new Version(1, 0, 0), generation.RegisterLibElement((Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject)timer.GetIECPLObject()).Version);
                // The lookup by version id and name ignores case: "iec_timer" finds IEC_TIMER.
                Assert.Equal("IEC_TIMER", generation.Lookup(version, "iec_timer").Name);
                Assert.Equal("IEC_TIMER", generation.LookupByName("IEC_TIMER").Name);
                // A name that was never registered throws NotSupportedException instead of
                // returning null.
                Assert.Throws<NotSupportedException>(() => generation.Lookup(version, "IEC_COUNTER"));
                // Registering the same block a second time throws ArgumentException.
                Assert.Throws<ArgumentException>(() => generation.RegisterLibElement((Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject)timer.GetIECPLObject()));
            }
        }
    }
}
