/*
 * Tests how a PLC's library access finds elements in the system library, copies them into the PLC
 * and reports its meta data. Each test builds a PLC through Start.Part015Lookup.TargetAccess from
 * a family name and a list of feature strings, then looks up or copies elements. It folds the
 * result into one string, so a single Assert.Equal checks name, version, block class, number and
 * location together. Several tests run inside LibraryContentTests.WithResources, so their own
 * content and an edited copy of the shipped library project are seen only while the delegate runs.
 */
using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PlcLibrary.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: a PLC's library access looks elements up in the system library and tells its meta data.</summary>
    public class LookupTests
    {
        /// <summary>A block class of the sibling type system (the tests see two types of that name).</summary>
        internal static dynamic Class(string name) { return Enum.Parse(typeof(IPlcLibMeta).GetMethod("GetReservedLibBlockNumbers").GetParameters()[0].ParameterType, name); }

        /// <summary>
        /// Returns null when the lookup finds nothing, otherwise display name, version GUID and the
        /// concrete part's block class written directly before its number, as in "FB3".
        /// </summary>
        static string Found(IPlcLibTargetAccess access, LookupCriteria criteria)
        {
            IPlcLibElement element = access.LookupInLibrary(criteria, new LookupContext(LookupOption.Default));
            return element == null ? null : element.DisplayName + " " + element.VersionGuid + " " + element.ConcretePart.Blocktype + element.ConcretePart.Number;
        }

        [Fact]
        public void ALookupByTypeOrAddressFindsTheVersionThePlcSupports()
        {
            ICoreObject plc;
            // The feature list given here is what lets the timer be found; the last assertion
            // repeats the type-id lookup on a PLC with an empty feature list and expects null.
            IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S71500", new[] { "SFB3=1" }, out plc);
            Assert.Equal("IEC_TIMER 0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61 FB3", Found(access, new PlcLibElementTypeId(new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11"))));
            // Class picks the block class through the parameter type of
            // GetReservedLibBlockNumbers, because the name resolves to two types; the address asks
            // for the system block class with number 3, yet the found element reports FB3.
            Assert.Equal("IEC_TIMER 0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61 FB3", Found(access, new Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver.LookupByAddress { BlockType = Class("SfbTypeSystemBlock"), Number = 3 }));
            // An organisation block is found by its library number alone; the expected string
            // fixes its name, version and the class and number it reports.
            Assert.Equal("Main 00000000-0000-0000-0000-000000000000 OB2010", Found(access, new Siemens.Welrator.PlcLanguages.BlockLogic.LookupOrganizationBlock { LibraryNumber = 1 }));
            Assert.Null(Found(Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc), new PlcLibElementTypeId(new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11"))));
        }

        [Fact]
        public void ElementsCopiedToThePlcAreItsBlocks()
        {
            ICoreObject plc;
            // This family gets no feature strings; the OB copy below does not depend on them.
            IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S7300", new string[0], out plc);
            // Library OB 1 is to become OB 5 in SCL; the copy keeps the name OB1, takes number 5,
            // lands in the Program blocks folder and reports Location.InPlc.
            var ob = new Siemens.Welrator.PlcLanguages.BlockLogic.LookupOrganizationBlock { LibraryNumber = 1, NumberAfterCopy = 5, LanguageAfterCopy = Enum.Parse(typeof(Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage), "SCL"), Pip = 0xFFFE };
            IPlcLibElement copy = access.CopyToPlc(ob, new LookupContext(LookupOption.Default));
            Assert.Equal(Location.InPlc + " OB1 OB5 Program blocks", copy.Location + " " + copy.ConcretePart.Name + " " + copy.ConcretePart.Blocktype + copy.ConcretePart.Number + " " + ((ICoreObject)copy.ConcretePart.CoreObject).GetParent().GetName());

            // The timer copied on the feature-enabled PLC goes to SystemDataTypeFolder and reports
            // Location.PLC rather than InPlc.
            access = Start.Part015Lookup.TargetAccess("S71500", new[] { "SFB3=1" }, out plc);
            copy = access.CopyToPlc(new PlcLibElementTypeId(new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11")), new LookupContext(LookupOption.Default));
            Assert.Equal(Location.PLC + " SystemDataTypeFolder", copy.Location + " " + ((ICoreObject)copy.ConcretePart.CoreObject).GetParent().GetName());
        }

        [Fact]
        public void AnOrganisationBlockTheLibraryLacksIsNeitherFoundNorCopied()
        {
            ICoreObject plc;
            IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc);
            // With a Program blocks folder present, the only thing the request lacks is library
            // number 77, which the content has no OB for; lookup and copy then both return null
            // instead of throwing.
            Start.Part015.AddBlocks(plc, "Program blocks");
            var ob = new Siemens.Welrator.PlcLanguages.BlockLogic.LookupOrganizationBlock { LibraryNumber = 77, NumberAfterCopy = 6, Pip = 0xFFFE };
            Assert.Null(access.LookupInLibrary(ob, new LookupContext(LookupOption.Default)));
            Assert.Null(access.CopyToPlc(ob, new LookupContext(LookupOption.Default)));
        }

        /// <summary>The instruction LIMIT_X of the shipped library project (its blocks LIMIT_INT FC10 and LIMIT_REAL FC11) as an element of one's own content.</summary>
        internal const string LimitX = "<UILibElement TypeGUID='7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c01' Type='FC' ArgumentValue='LIMIT_X'><Visualization NameResID='LIMIT_X' /><Versions>"
            + "<Version VersionGUID='7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c02' DisplayVersion='V1.0' IsLibraryElement='LibInstruction'><PLCFeature><PLC><Family>S71500</Family><ProgrammingLanguages><Language Name='SCL' /></ProgrammingLanguages>"
            + "<NameList><SpecificName NameKind='LDT' Name='LIMIT_X' /></NameList></PLC></PLCFeature><CreatedByLibVersion LibGUID='0DE300C4-F8C2-44D8-9CD8-97CE98037571' DisplayVersion='V1.0' /></Version></Versions></UILibElement>";

        /// <summary>Runs with LIMIT_X in the content and the shipped library project (changed as given).</summary>
        internal static T WithLimitX<T>(Func<T> run, Func<string, string> change = null)
        {
            // The shipped project is read from the installation root on each call; its inner XML,
            // after the change, becomes the library project the lookup sees.
            var shipped = new System.Xml.XmlDocument();
            shipped.Load(Siemens.Automation.Basics.PlatformEnvironment.RootDirectory + "Lib/Combining/project.xml");
            // With no change given, the identity function passes the shipped project on unaltered.
            return LibraryContentTests.WithResources(run, LibraryContentTests.Resource("Instructions", LimitX), (change ?? (p => p))(shipped.DocumentElement.InnerXml));
        }

        /// <summary>LIMIT_X's implementations with the types of their template parameters: LIMIT_INT's IN (with a type no PLC knows) and
        /// OUT, LIMIT_REAL's IN and its LIM of a PLC data type, LIMIT_DINT (FC12, no block of the library) and, for the S7-300 only,
        /// LIMIT_LINT with the parameters of LIMIT_INT in another order and LIMIT_WORD with parameters of no other.</summary>
        internal static string Implementations(string project)
        {
            // Builds one TypeSelector whose SelectedTypes lists the types separated by spaces;
            // types("IN", "REAL") gives a selector named IN holding REAL.
            Func<string, string, string> types = (name, list) => "<TypeSelector Name=\"" + name + "\"><SelectedTypes>" + list + "</SelectedTypes></TypeSelector>";
            // Each Replace anchors on an exact opening tag of the shipped project; if that text
            // differs in any character, string.Replace changes nothing and the tests see the
            // unedited library.
            return project.Replace("<BlockReference Code=\"LIMIT_INT\" Reference=\"FC10\">", "<BlockReference Code=\"LIMIT_INT\" Reference=\"FC10\">" + types("OUT", "INT") + types("IN", "INT SINT RAEL"))
                .Replace("<BlockReference Code=\"LIMIT_REAL\" Reference=\"FC11\">", "<BlockReference Code=\"LIMIT_REAL\" Reference=\"FC11\">" + types("IN", "REAL")
                    + "<TypeSelector Name=\"LIM\"><AdvancedType DataTypeRef=\"7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c09\" DataTypeName=\"Limits\" DataType=\"UDT\" DataTypeNumber=\"7\" /></TypeSelector>")
                .Replace("</Target>", "<BlockReference Code=\"LIMIT_DINT\" Reference=\"FC12\">" + types("IN", "DINT") + "</BlockReference></Target>"
                    + "<Target Name=\"S7300\"><BlockReference Code=\"LIMIT_LINT\" Reference=\"FC13\">" + types("IN", "LINT") + types("OUT", "LINT") + "</BlockReference>"
                    + "<BlockReference Code=\"LIMIT_WORD\" Reference=\"FC14\">" + types("IN", "WORD") + types("LO", "WORD") + "</BlockReference></Target>");
        }

        /// <summary>
        /// Looks LIMIT_X up by its type id narrowed to one implementation name and returns "display
        /// name:part name", plus block class and number when a concrete part exists; for a name
        /// with no implementation only "LIMIT_X:" is left.
        /// </summary>
        static string Implementation(IPlcLibTargetAccess access, string name)
        {
            IPlcLibElement e = access.LookupInLibrary(((LookupCriteria)new PlcLibElementTypeId(new Guid("7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c01"))).WithConcretePartName(name), new LookupContext(LookupOption.Default));
            return e.DisplayName + ":" + e.PartName + (e.ConcretePart == null ? "" : " " + e.ConcretePart.Blocktype + e.ConcretePart.Number);
        }

        [Fact]
        public void AnInstructionLookedUpByPartNameHasThatImplementation()
        {
            string found = WithLimitX(() =>
            {
                ICoreObject plc;
                IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc);
                return Implementation(access, "LIMIT_REAL") + ", " + Implementation(access, "LIMIT_INT") + ", " + Implementation(access, "LIMIT_NONE");
            });
            // LIMIT_NONE names no implementation, so it yields neither a part name nor a block.
            Assert.Equal("LIMIT_X:LIMIT_REAL FC11, LIMIT_X:LIMIT_INT FC10, LIMIT_X:", found);

            // A target of another family whose name begins with the PLC's family, listed first, is not the PLC's.
            found = WithLimitX(() =>
            {
                ICoreObject plc;
                IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc);
                return Implementation(access, "LIMIT_REAL") + ", " + Implementation(access, "LIMIT_INT");
            }, p => p.Replace("<Target Name=\"S71500 S71200\"", "<Target Name=\"S71500F\"><BlockReference Code=\"LIMIT_INT\" Reference=\"FC20\" /></Target><Target Name=\"S71500 S71200\""));
            Assert.Equal("LIMIT_X:LIMIT_REAL FC11, LIMIT_X:LIMIT_INT FC10", found);
        }

        [Fact]
        public void AnImplementationWithoutBlockHasNoPartAndOneOfAnotherFamilyIsTheOneWithItsParameters()
        {
            string found = WithLimitX(() =>
            {
                ICoreObject plc;
                IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc);
                return Implementation(access, "LIMIT_DINT") + ", " + Implementation(access, "LIMIT_LINT") + ", " + Implementation(access, "LIMIT_WORD");
            }, Implementations);
            // LIMIT_DINT has a reference but no block, so it has no part; LIMIT_LINT, defined only
            // under the other family's target, resolves to LIMIT_INT FC10, whose parameters it has
            // in another order; LIMIT_WORD's parameters match no implementation here, so it gives
            // no part name.
            Assert.Equal("LIMIT_X:LIMIT_DINT, LIMIT_X:LIMIT_INT FC10, LIMIT_X:", found);
        }

        [Fact]
        public void APartUnderASecondTargetLeavesTheFirstTargetsOtherPartsToTheirFamilies()
        {
            var shipped = new System.Xml.XmlDocument();
            shipped.Load(Siemens.Automation.Basics.PlatformEnvironment.RootDirectory + "Lib/Combining/project.xml");
            // A second PLC element for another family, appended after the first so LIMIT_X is
            // offered on both families.
            string s7300 = "<PLC><Family>S7300</Family><ProgrammingLanguages><Language Name='SCL' /></ProgrammingLanguages><NameList><SpecificName NameKind='LDT' Name='LIMIT_X' /></NameList></PLC>";
            string found = LibraryContentTests.WithResources(() =>
            {
                ICoreObject plc;
                IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S7300", new string[0], out plc);
                return Implementation(access, "LIMIT_INT") + ", " + Implementation(access, "LIMIT_DINT");
            }, LibraryContentTests.Resource("Instructions", LimitX.Replace("</PLC>", "</PLC>" + s7300)),
                shipped.DocumentElement.InnerXml.Replace("</Target>", "<BlockReference Code=\"LIMIT_DINT\" Reference=\"FC12\"><TypeSelector Name=\"IN\"><SelectedTypes>DINT</SelectedTypes></TypeSelector></BlockReference></Target><Target Name=\"S7300\"><BlockReference Code=\"LIMIT_INT\" Reference=\"FC10\" /></Target>"));
            // On that family's PLC LIMIT_INT resolves through its own target, while LIMIT_DINT,
            // which sits only under the first target, gives no part.
            Assert.Equal("LIMIT_X:LIMIT_INT FC10, LIMIT_X:", found);
        }

        [Fact]
        public void AnInstructionCopiedToThePlcBringsTheImplementationNamed()
        {
            string copied = WithLimitX(() =>
            {
                ICoreObject plc;
                IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc);
                // Keeps the element of the latest copy so the instruction below can be built from
                // it after copy has returned only a string.
                IPlcLibElement last = null;
                Func<string, string> copy = name =>
                {
                    IPlcLibElement e = last = access.CopyToPlc(((LookupCriteria)new PlcLibElementTypeId(new Guid("7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c01"))).WithConcretePartName(name), new LookupContext(LookupOption.Default));
                    // Location alone when nothing was copied, otherwise also class, number and the
                    // folder that now holds the block.
                    return e.Location + (e.ConcretePart == null ? "" : " " + e.ConcretePart.Blocktype + e.ConcretePart.Number + " in " + ((ICoreObject)e.ConcretePart.CoreObject).GetParent().GetName());
                };
                string copies = copy("LIMIT_INT");
                // The copy as an instruction of the PLC made from the PLC's target info, its proxy and its block: its implementations and tool tip.
                var inPlc = new Siemens.Welrator.Lang.PlcLibrary.DAC.PlcLibInstruction(Siemens.Welrator.PlcLanguages.BlockLogic.StandInTargetInfo.Of(plc), (ICoreObject)((IServiceProvider)last).GetService(typeof(Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionProxyData)), last.ConcretePart);
                // The implementation keys are sorted so the string is fixed; copying LIMIT_NONE
                // gives Location.NoPlc, and the instruction lists LIMIT_INT and LIMIT_REAL with an
                // empty tool tip.
                return copies + ", " + copy("LIMIT_NONE") + ", " + inPlc.PartName + ": " + string.Join(" ", ((IPlcLibInstruction)inPlc).Implementations.Keys.OrderBy(k => k)) + " [" + inPlc.ToolTip + "]";
            });
            Assert.Equal(Location.PLC + " FC10 in Program resources, " + Location.NoPlc + ", LIMIT_INT: LIMIT_INT LIMIT_REAL []", copied);
        }

        /// <summary>A library type of the FB type (block class FBT) of the number, deriving from the named one.</summary>
        static string FbType(int n, string baseType)
        {
            // The number is appended as the last hex digit, so only 1 to 9 keep the GUIDs their
            // length; n = 2 gives ...000000000002 as type id and ...0000000000a2 as version id.
            string ids = "<Value Set='Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes' Property='TypeObjectId'>00000000-0000-4000-8000-00000000000" + n + "</Value>"
                + "<Value Set='Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes' Property='VersionId'>00000000-0000-4000-8000-0000000000a" + n + "</Value>";
            // A library type object wrapping a code block of class FBT and number n; both carry
            // the same ids, and the BaseType expando appears only when a base type is named.
            return "<Object Type='Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData' Name='E" + n + "' OwnContext='true'>" + ids
                + "<Object Type='Siemens.Welrator.Lang.Model.Blocks.CodeBlockData' Name='E" + n + "' Relation='Siemens.Welrator.Lang.Model.Blocks.CoreLibraryObject.VisibleParts'>" + ids
                + "<Value Set='Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData' Property='BlockType' Type='Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass'>FBT</Value>"
                + "<Value Set='Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData' Property='Number'>" + n + "</Value>" + (baseType == null ? "" : "<Expando Name='BaseType'>" + baseType + "</Expando>") + "</Object></Object>";
        }

        [Fact]
        public void AnFbTypesDerivationsAreTheTypesDerivingFromItDirectlyOrFurtherDown()
        {
            // Three elements E1 to E3 for one family; each gains an FBT specific name equal to its
            // number and is marked LibType instead of LibInstruction.
            string content = string.Concat(Enumerable.Range(1, 3).Select(n => LibraryContentTests.Element(n, null, null, null, "S71500").Replace("NameKind='LDT' Name='E" + n + "' />", "NameKind='LDT' Name='E" + n + "' /><SpecificName NameKind='FBT' Name='" + n + "' />").Replace("'LibInstruction'", "'LibType'")));
            Func<string, string> derivations = types => LibraryContentTests.WithResources(() =>
            {
                ICoreObject plc;
                Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc);
                var context = (Siemens.Automation.Basics.WorkingContext)plc.GetWorkingContext();
                // Registers the provider as a singleton DLC under the hierarchy interface; the
                // true argument lets Activator use a non-public constructor.
                context.RegisterDlc("FbtHierarchyProvider", () => (Siemens.Automation.Basics.IDlc)Activator.CreateInstance(typeof(FbtHierarchyProvider), true), Siemens.Automation.Basics.DlcMode.Singleton, typeof(Siemens.Welrator.Lang.API.TypeSystem.IResponsibleHierarchyProvider));
                var provider = (FbtHierarchyProvider)context.Load("FbtHierarchyProvider");
                // E1 is looked up by name; the software type of its data type is the one whose
                // derivations are asked for.
                var type = ((Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject)new LookupLibraryElements(new DlcLocater(context)).LookupInLibrary("E1").Datatype.GetIECPLObject()).SwType;
                return string.Join(" ", provider.GetAllDerivationsOfType(Siemens.Welrator.PlcLanguages.BlockLogic.StandInTargetInfo.Of(plc), type).Select(t => (string)t.Name));
            }, LibraryContentTests.Resource("Instructions", content), types);
            // E2 derives from E1 and E3 from E2, so both are derivations of E1; in the next
            // assertion the reversed chain puts E3 before E2 in the result.
            Assert.Equal("E2 E3", derivations(FbType(1, null) + FbType(2, "E1") + FbType(3, "E2")));
            // A derived type listed before the type between it and E1.
            Assert.Equal("E3 E2", derivations(FbType(1, null) + FbType(2, "E3") + FbType(3, "E1")));
        }

        [Fact]
        public void TheLibrarysElementLookupFindsLibraryTypesByVersionOrName()
        {
            ICoreObject plc;
            // The element lookup reaches the library through a DLC locater on the project's
            // working context.
            var lookup = new LookupLibraryElements(new DlcLocater(Start.Part015.CreateProject("S71500", out plc)));
            Assert.Equal("IEC_TIMER", lookup.LookupInLibrary(new PlcLibElementVersionId(new Guid("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61"))).Datatype.GetName());
            Assert.Equal("IEC_COUNTER", lookup.LookupInLibrary("IEC_COUNTER").CoreObject.GetName());
            // Main, which the target access finds as an OB, is not a library type, so the lookup
            // by name returns null.
            Assert.Null(lookup.LookupInLibrary("Main"));
        }

        [Fact]
        public void AnEditorsInstructionTreeShowsTheElementsOfItsLanguageAndDisablesThoseThePlcLacks()
        {
            // Gives each FB element the argument value E.
            Func<string, string> named = e => e.Replace("Type='FB'>", "Type='FB' ArgumentValue='E'>");
            // A category holding element 1, built with the third argument "9", and element 2 with
            // its language changed from SCL to LAD.
            string category = "<UILibCategory><Visualization NameResID='C' />" + named(LibraryContentTests.Element(1, null, "9", null, "S71500")) + named(LibraryContentTests.Element(2, null, null, null, "S71500")).Replace("'SCL'", "'LAD'") + "</UILibCategory>";
            Func<string, string, string> tree = (language, sfb) => LibraryContentTests.WithResources(() =>
            {
                ICoreObject plc;
                var access = (IPlcLibPlcSpecificAccess)((PlcLibTargetAccessor)Start.Part015Lookup.TargetAccess("S71500", sfb == null ? new string[0] : new[] { sfb }, out plc)).CurrentVersion;
                // Single asserts the instruction tree has exactly one Basic section, and the next
                // line that it holds one node list.
                var section = access.CreateInstructionTree((Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage)Enum.Parse(typeof(Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage), language), Mnemonic.Default, LibTreeSection.Basic).Single();
                // Only element nodes are listed, each with version id, versions and a disabled
                // mark.
                return section.Section + ": " + string.Join(", ", section.Single().Where(n => n.Type == LibTreeNodeType.Element).Select(n => n.VersionId + " " + string.Join("", n.Versions) + (n.IsEnabled ? "" : " disabled")));
            }, LibraryContentTests.Resource("Basic Instructions", category));

            // Without a feature string element 1 is shown but disabled; with the feature below it
            // is enabled.
            Assert.Equal("Basic: 00000000-0000-4000-8000-0000000000a1 V1.0 disabled", tree("SCL", null));
            Assert.Equal("Basic: 00000000-0000-4000-8000-0000000000a1 V1.0", tree("SCL", "SFB9=1"));
            // The language value KOP lists element 2, the one whose content names LAD.
            Assert.Equal("Basic: 00000000-0000-4000-8000-0000000000a2 V1.0", tree("KOP", null));
        }

        [Fact]
        public void TheMetaTellsReservedNumbersForbiddenElementsAndNeededVersions()
        {
            // Element 1 needs version 10.2.1, is an FB and reserves FB numbers 100 and 101 and UDT
            // 7; element 2 is forbidden from version 10.0.0 on when NoLegacy is true.
            string content = LibraryContentTests.Element(1, "10.2.1", null, null, "S71500").Replace("'SFB'", "'FB'").Replace("<NameList>", "<NameList><SpecificName NameKind='FB' Name='100 101' /><SpecificName NameKind='UDT' Name='7' />")
                + LibraryContentTests.Element(2, null, null, null, "S71500").Replace("</PLC>", "<ForbidFurthermoreUse StartingWithEsVersion='10.0.0'><BooleanFeature Name='NoLegacy' Value='true' /></ForbidFurthermoreUse></PLC>");
            // Runs the question against the Meta of a PLC given a single feature string.
            Func<string, Func<IPlcLibMeta, object>, object> meta = (feature, ask) => LibraryContentTests.WithContent(() => { ICoreObject plc; return ask(Start.Part015Lookup.TargetAccess("S71500", new[] { feature }, out plc).Meta); }, content);
            // Calls GetReservedLibBlockNumbers by reflection, since its parameter type is reached
            // only that way, and sorts the numbers.
            Func<string, object> reserved = blockClass => meta("feature:NoLegacy=true", m => ((System.Collections.Generic.ICollection<int>)typeof(IPlcLibMeta).GetMethod("GetReservedLibBlockNumbers").Invoke(m, new object[] { Class(blockClass) })).OrderBy(n => n));

            Assert.Equal(new[] { 100, 101 }, reserved("FunctionBlock"));
            // The library's UDT numbers are reserved for UDTs; it reserves no data block numbers.
            Assert.Equal(new[] { 7 }, reserved("UDT"));
            Assert.Empty((System.Collections.Generic.IEnumerable<int>)reserved("GlobalDataBlock"));
            // With NoLegacy true only element 2's version id is disallowed; with false none is.
            Assert.Equal("00000000-0000-4000-8000-0000000000a2", meta("feature:NoLegacy=true", m => string.Join(" ", m.DisallowedElements())));
            Assert.Equal(new Version(10, 2, 1), meta("feature:NoLegacy=true", m => m.RequiredESVersion(new PlcLibElementVersionId(new Guid("00000000-0000-4000-8000-0000000000a1")))));
            Assert.Equal("", meta("feature:NoLegacy=false", m => string.Join(" ", m.DisallowedElements())));
            // A feature the content does not mention makes DisallowedElements throw
            // NotSupportedException with this message text.
            Assert.Contains("Unhandled return-code", Assert.Throws<NotSupportedException>(() => meta("feature:Other=true", m => m.DisallowedElements())).Message);
        }
    }
}
