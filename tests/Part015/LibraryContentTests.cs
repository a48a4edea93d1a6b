/*
 * Builds library content XML in memory and runs code against it. The XML is written under a fresh
 * temporary root, and the platform root and meta directories point there for the duration of the
 * call. Element builds one library element with a single version for a list of PLC families, and
 * Resource wraps folders of elements into a palette. Tests read this content through the LCS
 * resource manager in a project and in a library context. They check which versions are accepted
 * and which disagreements between folders or families are refused.
 */
using System;
using System.IO;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: library content of one's own, read by the library content (project or library scope).</summary>
    public class LibraryContentTests
    {
        /// <summary>An element of the library Timer V1.0 with one version, for PLC elements of families (a part of the name when given).</summary>
        internal static string Element(int n, string neededEs, string sfb, string part, params string[] families)
        {
            // Each family gets one PLC entry with SCL as its language and the name E plus n. An
            // SFB name is added only when sfb is given, and a part list with an instance DB only
            // when part is given.
            string plcs = string.Concat(Array.ConvertAll(families, f => "<PLC><Family>" + f + "</Family><ProgrammingLanguages><Language Name='SCL' /></ProgrammingLanguages><NameList><SpecificName NameKind='LDT' Name='E" + n + "' />"
                + (sfb == null ? "" : "<SpecificName NameKind='SFB' Name='" + sfb + "' />") + "</NameList>" + (part == null ? "" : "<PartList><Part S7CodeBlockName='P" + n + "'><InstanceDB DefaultNameResID='" + part + "' /></Part></PartList>") + "</PLC>"));
            // Both GUIDs end in n after eleven fixed digits, so n must be a single digit to fill
            // the twelve-digit group. A part makes the version a library type, otherwise an
            // instruction. NeededEsVersion is written only when given.
            return "<UILibElement TypeGUID='00000000-0000-4000-8000-00000000000" + n + "' Type='FB'><Visualization NameResID='E" + n + "' /><Versions><Version VersionGUID='00000000-0000-4000-8000-0000000000a" + n
                + "' DisplayVersion='V1.0' IsLibraryElement='" + (part == null ? "LibInstruction" : "LibType") + "'" + (neededEs == null ? "" : " NeededEsVersion='" + neededEs + "'") + "><PLCFeature>" + plcs
                + "</PLCFeature><CreatedByLibVersion LibGUID='0DE300C4-F8C2-44D8-9CD8-97CE98037571' DisplayVersion='V1.0' /></Version></Versions></UILibElement>";
        }

        /// <summary>Runs with the content of the folders (each a list of elements) under an installation root of its own.</summary>
        internal static T WithContent<T>(Func<T> run, params string[] folders) { return WithResources(run, Resource("Instructions", folders)); }

        /// <summary>A palette of the content with the folders.</summary>
        internal static string Resource(string palette, params string[] folders)
        {
            return "<UIResource Palette='" + palette + "'>" + string.Concat(Array.ConvertAll(folders, f => "<UILibFolder><Visualization NameResID='F' />" + f + "</UILibFolder>")) + "</UIResource>";
        }

        internal static T WithResources<T>(Func<T> run, string resources, string project = null)
        {
            // A new GUID-named folder under the temp path keeps each run's content apart. The
            // current root and meta directories are saved first so they can be put back.
            string root = PlatformEnvironment.RootDirectory, meta = PlatformEnvironment.MetaDirectory, own = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(own + "Lib/Combining");
            File.WriteAllText(own + "Lib/Combining/content.xml", "<Content><UIContent>" + resources + "</UIContent></Content>");
            if (project != null) File.WriteAllText(own + "Lib/Combining/project.xml", "<Project EnvironmentType='ProjectLibraryContext'>" + project + "</Project>");
            PlatformEnvironment.RootDirectory = own;
            PlatformEnvironment.MetaDirectory = own + "Meta/";
            // The finally block restores both directories even when run throws, so later tests see
            // the original locations.
            try { return run(); }
            finally { PlatformEnvironment.RootDirectory = root; PlatformEnvironment.MetaDirectory = meta; }
        }

        static Siemens.Welrator.PlcLanguages.LibraryService.PlcInfoContainer ReadInProject(params string[] folders)
        {
            return WithContent(() =>
            {
                ICoreObject plc;
                return ((LcsResourceManager)Start.Part015.CreateProject("S71500", out plc).Load("Siemens.Welrator.PlcLanguages.BlockLogic.LCSResourceManager")).GetPlcInfo("S71500");
            }, folders);
        }

        [Fact]
        public void AProjectReadsNoVersionForANewerEngineeringSystem()
        {
            // Element 2 needs a newer engineering system and is not read. Only SFB 7 of element 1
            // shows up, although element 1 occurs in both folders.
            var plc = ReadInProject(Element(1, "10.2.1", "7", null, "S71500") + Element(2, "19.1.2", "8", null, "S71500"), Element(1, "10.2.1", "7", null, "S71500"));
            Assert.Equal(new[] { 7 }, plc.SfbNumHtTypeGuidHt.Keys);
            // A needed version with only two parts is rejected as an invalid format rather than
            // skipped.
            Assert.Contains("invalid format", Assert.ThrowsAny<Exception>(() => ReadInProject(Element(1, "15.1", "7", null, "S71500"))).Message);
        }

        [Fact]
        public void AVersionTellsTheSameInEachFolderAndForEachFamily()
        {
            Func<string[], LcsResourceManager> read = folders => WithContent(() => new LcsResourceManager(Start.Part013.CreateLibraryContext(), true), folders);
            // An element may appear again with fewer families. Its parts and its name list must
            // agree wherever it appears, or reading throws with a message naming the difference.
            Assert.NotNull(read(new[] { Element(1, null, null, "DB", "S71500", "S71200"), Element(1, null, null, "DB", "S71500") }).GetPlcInfo("S71200"));
            Assert.Contains("part 'P1': InstanceDB", Assert.ThrowsAny<Exception>(() => read(new[] { Element(1, null, null, "DB", "S71500") + Element(1, null, null, "DB2", "S71200") })).Message);
            Assert.Contains("NameList", Assert.ThrowsAny<Exception>(() => read(new[] { Element(1, null, "7", null, "S71500"), Element(1, null, "9", null, "S71500") })).Message);
        }
    }
}
