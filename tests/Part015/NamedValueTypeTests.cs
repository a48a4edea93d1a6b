/*
 * Checks the source of system named value types that a PLC gets from the system library's
 * documents. It covers which types a PLC sees for its family and library versions, how name
 * lookups behave with and without a namespace, and what change events a library version update
 * raises. It also checks how the stored hash and the feature toggles gate access, and how the
 * document service reports files it cannot import. SourceFactory sets up a project with the
 * document library registered, then returns the factory together with the PLC's target and the
 * library's root object. Most tests create a source from that factory and query it through
 * INamedValueTypesLookup, while Describe reduces each type to "Id:value keys".
 */
using System;
using System.IO;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service;
using Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.SharedServices.FeatureToggles;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the system named value types a PLC may use, from the system library's documents, as the start joins them to a project.</summary>
    public class NamedValueTypeTests
    {
        /// <summary>
        /// Order matters: the project and PLC come first, the document library DLCs are registered
        /// on its context before the target is read, and the factory is loaded last. libraryData is
        /// the first root object of the system library's persistence context, where the library
        /// hash is kept as an expando attribute.
        /// </summary>
        static INamedValueTypesSourceFactory SourceFactory(string family, out Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target, out ICoreObject libraryData)
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject(family, out plc);
            Start.Part015.RegisterDocumentLibraryDlcs(context);
            target = Start.Part015.SwTargetOf(context, plc);
            var syslib = (SysLibResourceManager)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
            // RootObjects is enumerated non-generically and cast; First throws if the library
            // context has no root object.
            libraryData = Enumerable.Cast<ICoreObject>((System.Collections.IEnumerable)syslib.LibPersistence.LibraryContext.RootObjects).First();
            return (INamedValueTypesSourceFactory)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSourceFactory");
        }

        static string Describe(Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType type)
        {
            // The cast accepts only the concrete NamedValueType and throws InvalidCastException
            // otherwise; TimerMode with values Pulse, OnDelay, OffDelay becomes its full id, a
            // colon and "Pulse,OnDelay,OffDelay", with keys in the order Values yields them.
            var namedValueType = (NamedValueType)type;
            return namedValueType.Id + ":" + string.Join(",", namedValueType.Values.Select(v => v.Key));
        }

        [Fact]
        public void WhileTheLibraryIsGeneratedAPlcGetsTheSelectedNamedValueTypes()
        {
            ICoreObject plc;
            Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ISystemLibraryElementSelectionService service;
            // A generation project supplies the element selection service used while the library
            // is built.
            var context = Start.Part015.CreateGenerationProject("S71500", out plc, out service);
            var selection = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.SystemLibraryElementSelectionService)service;
            // Everything below runs inside the PlcLibraryGeneration application context, which is
            // left when the using block disposes it.
            using (Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<Siemens.Welrator.Lang.Toolbox.ApplicationContext.PlcLibraryGeneration>.Enter())
            {
                // Selecting TimerMode at library version "2" is expected to give its four-value
                // form with Accumulate, not the three values the other tests see.
                selection.SetSelectedLibraryElementInfo("Siemens.Simatic.Timer.TimerMode", "2");
                var source = ((INamedValueTypesSourceFactory)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSourceFactory")).CreateNamedValueTypesSource(Start.Part015.SwTargetOf(context, plc));
                source.Load();
                Assert.Equal(new[] { "Siemens.Simatic.Timer.TimerMode:Pulse,OnDelay,OffDelay,Accumulate" }, ((INamedValueTypesLookup)source).GetNamedValueTypes().Select(Describe));
                int resets = 0;
                // Clearing the selection is expected to raise LibraryTargetReset exactly once.
                selection.LibraryTargetReset += (sender, e) => resets++;
                selection.ClearAllElements();
                Assert.Equal(1, resets);
            }
        }

        [Fact]
        public void APlcGetsTheNamedValueTypesOfItsLibraryVersions()
        {
            // The library root object is discarded here; only the hash test needs it.
            var factory = SourceFactory("S71500", out var target, out _);
            var source = factory.CreateNamedValueTypesSource(target);
            var lookup = (INamedValueTypesLookup)source;

            // Declared names are sorted before comparing; CountDirection has no namespace, while
            // TimerMode has one.
            Assert.Equal(new[] { "CountDirection", "Siemens.Simatic.Timer.TimerMode" },
                ((Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.Service.Eventing.INamedValueTypesDeclarationDataSource)source).GetDeclarationDatas().Select(d => d.DeclaredName).OrderBy(n => n));
            Assert.Equal(new[] { "CountDirection:Up,Down", "Siemens.Simatic.Timer.TimerMode:Pulse,OnDelay,OffDelay" }, lookup.GetNamedValueTypes().Select(Describe).OrderBy(d => d));
            // The full name finds one type, the bare "TimerMode" finds none, and the bare name
            // with its namespace as second argument finds it, so a name is not matched by its last
            // segment alone.
            Assert.Equal("Siemens.Simatic.Timer.TimerMode:Pulse,OnDelay,OffDelay", Describe(Assert.Single(lookup.GetNamedValueTypes("Siemens.Simatic.Timer.TimerMode"))));
            Assert.Single(lookup.GetNamedValueTypes("CountDirection"));
            Assert.Empty(lookup.GetNamedValueTypes("TimerMode"));
            Assert.Single(lookup.GetNamedValueTypes("TimerMode", "Siemens.Simatic.Timer"));
        }

        [Fact]
        public void TheSystemNamedValueTypesAProgramUsesByValueAreReportedWithTheirLibraryVersion()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            Start.Part015.RegisterDocumentLibraryDlcs(context);
            // The ident manager is created directly on the PLC and its ident list is then filled
            // by hand, each ident with an id, a type name and its access kinds.
            var identManager = new Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager(plc, null, context);
            identManager.Idents.Add(new StandInNamedValueTypeIdent(1, "Siemens.Simatic.Timer.TimerState", XRefAccessKind.NamedValueTypeTypeRefByLocalInterface, XRefAccessKind.NamedValueAccess));
            identManager.Idents.Add(new StandInNamedValueTypeIdent(2, "Siemens.Simatic.Timer.TimerState", XRefAccessKind.NamedValueAccess));
            identManager.Idents.Add(new StandInNamedValueTypeIdent(3, "Siemens.Simatic.Timer.TimerMode", XRefAccessKind.NamedValueAccess));
            identManager.Idents.Add(new StandInNamedValueTypeIdent(4, "CountDirection", XRefAccessKind.NamedValueTypeTypeRefByGlobalInterface, XRefAccessKind.NamedValueTypeTypeRefBySymbolStructure));
            var usage = (ISystemNamedValueTypeUsageProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypeInfoProvider");

            var used = usage.GetAllSystemNamedValueTypes(context, Start.Part015.SwTargetOf(context, plc), identManager);

            // Only TimerState is expected, paired with library version "1.0"; TimerMode, accessed
            // by value only, and CountDirection, referenced only as a type, are not reported.
            Assert.Equal("1.0", Assert.Single(used, u => u.Key == "Siemens.Simatic.Timer.TimerState").Value);
            Assert.Single(used);
        }

        [Fact]
        public void AChangedLibraryVersionOfThePlcIsToldAsTheNamedValueTypesItRemovesAndAdds()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            // A second PLC of the same family lets the test show that another PLC's version change
            // raises nothing for this source.
            ICoreObject other = Start.Part015.AddPlc(context, "PLC_2", "S71500");
            Start.Part015.RegisterDocumentLibraryDlcs(context);
            var factory = (INamedValueTypesSourceFactory)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSourceFactory");
            var source = (Siemens.Welrator.Lang.PlcLibrary.DOL.SystemNamedValueTypesSource)factory.CreateNamedValueTypesSource(Start.Part015.SwTargetOf(context, plc));
            var changes = new System.Collections.Generic.List<string>();
            // Each change event is flattened to "reason content description" strings, one per
            // changed type, in the order the event lists them.
            source.ChangeInfo += (sender, e) => changes.AddRange(e.ChangeInfoNamedValueTypes.Cast<IChangeInfoNamedValueType>().Select(c => e.ChangeReason + " " + c.ChangedContent + " " + Describe(c.NamedValueType)));
            ((Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.INamedValueTypesSource)source).Load();

            // Storing Timer library V2.0 on the other PLC must not notify this PLC's source.
            Start.Part015.StoreLibraryVersion(context, other, "Timer", "V2.0");
            Assert.Empty(changes);

            // On its own PLC the update is expected as adds of the V2.0 types (TimerMode gains
            // Accumulate, TimerState gains Paused) followed by removes of the old forms, all with
            // reason LIBRARY_VERSION_UPDATE.
            Start.Part015.StoreLibraryVersion(context, plc, "Timer", "V2.0");
            Assert.Equal(new[]
            {
                "LIBRARY_VERSION_UPDATE ADD Siemens.Simatic.Timer.TimerMode:Pulse,OnDelay,OffDelay,Accumulate",
                "LIBRARY_VERSION_UPDATE ADD Siemens.Simatic.Timer.TimerState:Idle,Running,Elapsed,Paused",
                "LIBRARY_VERSION_UPDATE REMOVE Siemens.Simatic.Timer.TimerMode:Pulse,OnDelay,OffDelay",
                "LIBRARY_VERSION_UPDATE REMOVE Siemens.Simatic.Timer.TimerState:Idle,Running,Elapsed",
            }, changes);
        }

        [Fact]
        public void OnlyLibrariesOfThePlcsFamilyServeIt()
        {
            // For an S71200 PLC the lookup is expected to be empty, while the same setup for
            // S71500 yields two types.
            var factory = SourceFactory("S71200", out var target, out _);
            Assert.Empty(((INamedValueTypesLookup)factory.CreateNamedValueTypesSource(target)).GetNamedValueTypes());
        }

        [Fact]
        public void DocumentsThatDoNotMatchTheStoredHashAreNotUsedUntilTheyMatch()
        {
            var factory = SourceFactory("S71500", out var target, out var libraryData);
            var lookup = (INamedValueTypesLookup)factory.CreateNamedValueTypesSource(target);
            // The stored hash is kept so it can be restored; "00" stands for a value that does not
            // match the documents.
            string stored = libraryData.GetExpandoAttribute<string>("SystemLibraryHash");

            libraryData.SetExpandoAttribute("SystemLibraryHash", "00");
            // While the hash differs, GetNamedValueTypes throws InvalidOperationException whose
            // message mentions the hash.
            Assert.Contains("hash", Assert.Throws<InvalidOperationException>(() => lookup.GetNamedValueTypes()).Message);

            libraryData.SetExpandoAttribute("SystemLibraryHash", stored);
            // After the hash is restored, the same lookup object finds the two types again, so the
            // hash check happens on each call rather than once at creation.
            Assert.Equal(2, lookup.GetNamedValueTypes().Count);
        }

        [Fact]
        public void TheFeatureTogglesGateTheSourceAndTheProvider()
        {
            var factory = SourceFactory("S71500", out var target, out _);
            try
            {
                // Enabled is a shared, mutable set; the finally block re-adds both sub-features so
                // later tests do not run with them switched off.
                FeatureSystemNamedValueTypes.Enabled.Remove(SubFeatureSystemNamedValueTypes.ACCESS_SYSTEM_NAMED_VALUE_TYPES_BY_DOCUMENT_SERVICE);
                // Without document service access the factory returns null instead of a source.
                Assert.Null(factory.CreateNamedValueTypesSource(target));
                FeatureSystemNamedValueTypes.Enabled.Add(SubFeatureSystemNamedValueTypes.ACCESS_SYSTEM_NAMED_VALUE_TYPES_BY_DOCUMENT_SERVICE);
                FeatureSystemNamedValueTypes.Enabled.Remove(SubFeatureSystemNamedValueTypes.UsageBlockInterface);
                // With document access on but UsageBlockInterface off, creating a source throws
                // NotSupportedException.
                Assert.Throws<NotSupportedException>(() => factory.CreateNamedValueTypesSource(target));
            }
            finally
            {
                FeatureSystemNamedValueTypes.Enabled.Add(SubFeatureSystemNamedValueTypes.ACCESS_SYSTEM_NAMED_VALUE_TYPES_BY_DOCUMENT_SERVICE);
                FeatureSystemNamedValueTypes.Enabled.Add(SubFeatureSystemNamedValueTypes.UsageBlockInterface);
            }
        }

        [Fact]
        public void AFileThatIsNoValidNamedValueTypeFileIsAnErrorAndAddsNothing()
        {
            // A fresh folder under the temp path keeps the written files apart and is deleted
            // recursively in finally.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                // The factory returns a pair; only the document library service is kept.
                var (_, service) = new DocumentLibraryServiceFactory(new NamedValueTypesParserServiceFactory()).Create();
                // Writes content to a file of the given name in the folder and imports it as a
                // library file of library "Timer", returning the import result.
                Func<string, string, Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.Result> import = (name, content) =>
                {
                    File.WriteAllText(Path.Combine(folder, name), content);
                    return service.Import(new LibraryFile(new FileInfoWrapper(Path.Combine(folder, name)), "Timer"));
                };

                // A NamedValueType without a Name, one of Kind FB, and truncated XML are each
                // reported as errors.
                Assert.True(import("a.xml", "<NamedValueTypes Version='1.0'><NamedValueType Kind='UDT' /></NamedValueTypes>").HasErrors);
                Assert.True(import("b.xml", "<NamedValueTypes Version='1.0'><NamedValueType Kind='FB' Name='T' /></NamedValueTypes>").HasErrors);
                Assert.True(import("c.xml", "<NamedValueTypes").HasErrors);
                // A non-XML file is not an error but yields one information entry; after all four
                // imports the service holds no library.
                var readme = import("readme.txt", "text");
                Assert.False(readme.HasErrors);
                Assert.Single(readme.Informations);
                Assert.Empty(service.Libraries);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
