/*
 * Builds a small library in memory and checks how a PLC's library access resolves lookups by type
 * name and by classic block header. The library holds two versions of an FB type and one FC type,
 * each with a classic block header. Version and Type produce two kinds of XML fragment: Version
 * for the library's instruction resource, Type for the project's type objects. WithDrives hands
 * both to LibraryContentTests.WithResources and passes the resulting target access to a test.
 * Found turns each result into a short text, so a test compares one joined string.
 */
using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PlcLibrary.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: a PLC's library access looks elements up by type name and by classic block header.</summary>
    public class NameAndHeaderLookupTests
    {
        /// <summary>
        /// Library GUID written into every Version fragment as CreatedByLibVersion, so all three
        /// versions belong to one library.
        /// </summary>
        const string Lib = "0DE300C4-F8C2-44D8-9CD8-97CE98037571";

        /// <summary>
        /// Returns one Version element of the instruction resource: an SCL library type of the
        /// S71500 family whose LDT name is name, recording the library display version that created
        /// it.
        /// </summary>
        static string Version(string guid, string version, string name, string libVersion)
        {
            return "<Version VersionGUID='" + guid + "' DisplayVersion='" + version + "' IsLibraryElement='LibType'><PLCFeature><PLC><Family>S71500</Family><ProgrammingLanguages><Language Name='SCL' /></ProgrammingLanguages>"
                + "<NameList><SpecificName NameKind='LDT' Name='" + name + "' /></NameList></PLC></PLCFeature><CreatedByLibVersion LibGUID='" + Lib + "' DisplayVersion='" + libVersion + "' /></Version>";
        }

        /// <summary>A library type version whose block (of the class and number) carries the classic header "DRIVES/&lt;name&gt;/ACME/&lt;header version&gt;" and the interface-modified id.</summary>
        static string Type(string name, string type, int number, string typeGuid, string versionGuid, string headerVersion, DateTime interfaceModified)
        {
            // Renders one Value element of attribute set set and property property, with text v.
            Func<string, string, string, string> value = (set, property, v) => "<Value Set='" + set + "' Property='" + property + "'>" + v + "</Value>";
            // The type object and its code block carry the same type id and version id, so a block
            // matched by header leads back to one library version.
            string ids = value("Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes", "TypeObjectId", typeGuid) + value("Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes", "VersionId", versionGuid);
            // Each entry is split at '=' into property and value; for example "HeaderName=MOTOR"
            // becomes property HeaderName with text MOTOR, and only the text between the first and
            // second '=' is taken.
            string header = string.Concat(new[] { "HeaderFamily=DRIVES", "HeaderName=" + name, "HeaderAuthor=ACME", "HeaderVersion=" + headerVersion }.Select(h => value("Siemens.Welrator.Lang.Model.Blocks.IPlcHeaderData", h.Split('=')[0], h.Split('=')[1])));
            // The type object owns its context and holds the code block as a visible part; the
            // interface-modified id is written as the DateTime's Ticks, and the header test
            // expects a time one second off to match nothing.
            return "<Object Type='Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData' Name='" + name + "' OwnContext='true'>" + ids
                + "<Object Type='Siemens.Welrator.Lang.Model.Blocks.CodeBlockData' Name='" + name + "' Relation='Siemens.Welrator.Lang.Model.Blocks.CoreLibraryObject.VisibleParts' Inverse='Siemens.Automation.ObjectFrame.CoreObject.VisiblePartInverse'>" + ids + header
                + "<Value Set='Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData' Property='BlockType' Type='Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass'>" + type + "</Value>"
                + value("Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData", "Number", number.ToString()) + value("Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData", "InterfaceModifiedId", interfaceModified.Ticks.ToString()) + "</Object></Object>";
        }

        /// <summary>Runs with the types MOTOR (FB20, V1.0 and V1.1, their blocks of one header) and VALVE (FC21, V1.0) on a PLC's library access.</summary>
        static T WithDrives<T>(Func<IPlcLibTargetAccess, T> run)
        {
            // MOTOR is an FB with versions b1 (V1.0) and b2 (V1.1), and VALVE is an FC with one
            // version c1; the last two characters of each version GUID are what Found prints.
            string content = "<UILibElement TypeGUID='5d000000-0000-4000-8000-000000000001' Type='FB'><Visualization NameResID='MOTOR' /><Versions>" + Version("5d000000-0000-4000-8000-0000000000b1", "V1.0", "MOTOR", "V1.0")
                + Version("5d000000-0000-4000-8000-0000000000b2", "V1.1", "MOTOR", "V1.1") + "</Versions></UILibElement><UILibElement TypeGUID='5d000000-0000-4000-8000-000000000002' Type='FC'><Visualization NameResID='VALVE' /><Versions>"
                + Version("5d000000-0000-4000-8000-0000000000c1", "V1.0", "VALVE", "V1.0") + "</Versions></UILibElement>";
            // Both MOTOR versions share block FB20, header version 1.0 and interface time, so
            // their headers are identical; VALVE is FC21 with header version 2.0.
            string project = Type("MOTOR", "FB", 20, "5d000000-0000-4000-8000-000000000001", "5d000000-0000-4000-8000-0000000000b1", "1.0", new DateTime(2023, 6, 1, 8, 0, 0))
                + Type("MOTOR", "FB", 20, "5d000000-0000-4000-8000-000000000001", "5d000000-0000-4000-8000-0000000000b2", "1.0", new DateTime(2023, 6, 1, 8, 0, 0))
                + Type("VALVE", "FC", 21, "5d000000-0000-4000-8000-000000000002", "5d000000-0000-4000-8000-0000000000c1", "2.0", new DateTime(2024, 3, 1, 10, 0, 0));
            // run executes inside WithResources, so the access and the resources it reads exist
            // only for the duration of the call.
            return LibraryContentTests.WithResources(() => { ICoreObject plc; return run(Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc)); }, LibraryContentTests.Resource("Instructions", content), project);
        }

        /// <summary>
        /// Null becomes "none"; otherwise the display name plus Substring(34) of the 36-character
        /// GUID text, its last two characters, so version ...b2 gives "MOTOR b2".
        /// </summary>
        static string Found(IPlcLibElement element) { return element == null ? "none" : element.DisplayName + " " + element.VersionGuid.ToString().Substring(34); }

        [Fact]
        public void ALookupByTypeNameFindsTheVersionAskedForOrTheCurrentOne()
        {
            string found = WithDrives(access =>
            {
                // Looks up by type name with a version text passed to LibElementVersion.Parse
                // (null in most calls) and a flag restricting the match to instancable parts.
                Func<string, string, bool, string> find = (name, version, instancable) => Found(access.LookupInLibrary(new LookupCriteria { TypeName = name, ElementVersion = LibElementVersion.Parse(version) },
                    new LookupContext(LookupOption.Default) { OnlyInstancablePart = instancable }));
                // A name with the VGUID: prefix is rejected with NotSupportedException rather than
                // resolved.
                Assert.Throws<NotSupportedException>(() => find("VGUID:5d000000-0000-4000-8000-0000000000b1", null, false));
                // Expected order: a bare name gives the current version b2, "V1.0" gives b1, a
                // quoted lower-case name still finds MOTOR when only instancable parts count while
                // VALVE gives none there, an unknown name gives none, and a "guid:name" prefix
                // pins b1.
                return string.Join(", ", find("MOTOR", null, false), find("MOTOR", "V1.0", false), find("\"motor\"", null, true), find("\"valve\"", null, true), find("PUMP", null, false),
                    find("5d000000-0000-4000-8000-0000000000b1:MOTOR", null, false));
            });
            Assert.Equal("MOTOR b2, MOTOR b1, MOTOR b2, none, none, MOTOR b1", found);
        }

        [Fact]
        public void ALookupByClassicHeaderTakesTheNewestPartOnlyWhenTheHeaderIsComplete()
        {
            string found = WithDrives(access =>
            {
                // Builds a header of family DRIVES; author and version may be null to leave them
                // open.
                Func<string, string, string, DateTime, LookupByClassicHeader> header = (name, author, version, modified) => new LookupByClassicHeader { Family = "DRIVES", Name = name, Author = author, Version = version, InterfaceModified = modified };
                var context = new LookupContext(LookupOption.Default);
                // Both MOTOR versions match this complete header, and the newest, b2, is expected
                // to be copied, with location PLC.
                IPlcLibElement copy = access.CopyToPlc(header("MOTOR", "ACME", "1.0", new DateTime(2023, 6, 1, 8, 0, 0)), context);
                // Expected: MOTOR without a version finds none, since two parts match; VALVE with
                // only name and time finds its single part c1; the full VALVE header with a time
                // one second after its block's finds none.
                return string.Join(", ", Found(copy) + " " + copy.Location, Found(access.LookupInLibrary(header("MOTOR", "ACME", null, new DateTime(2023, 6, 1, 8, 0, 0)), context)),
                    Found(access.LookupInLibrary(header("VALVE", null, null, new DateTime(2024, 3, 1, 10, 0, 0)), context)), Found(access.LookupInLibrary(header("VALVE", "ACME", "2.0", new DateTime(2024, 3, 1, 10, 0, 1)), context)));
            });
            Assert.Equal("MOTOR b2 " + Location.PLC + ", none, VALVE c1, none", found);
        }
    }
}
