/*
 * Exercises the PLC library service and related services, each test on its own project built
 * through Start.Part015. It covers copying a library type into a block folder by name or by class
 * and number, and reading an instruction's generic interface and template parameter types. It also
 * covers locking the element cache, matching imported blocks, listing system blocks and setting
 * the load memory limit. The last two tests find an interface root part during project conversion
 * and update a PLC to the latest library versions. Services are loaded by name from the context's
 * DLCs, and results are checked as short strings or values.
 */
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the PLC library service's jobs on a PLC.</summary>
    public class ServiceTests
    {
        /// <summary>
        /// Library GUID under which the update test stores the PLC's V1.0 display version.
        /// </summary>
        static readonly Guid Timer = new Guid("0DE300C4-F8C2-44D8-9CD8-97CE98037571");

        [Fact]
        public void ALibraryTypeFoundByNameOrAddressIsCopiedIntoThePlc()
        {
            ICoreObject plc;
            // SFB3=1 places system block SFB3 in the PLC's device data, the condition
            // PlcAccessTests shows a library version needs to be valid on a PLC.
            var context = Start.Part015.CreateProject("S71500", out plc, "SFB3=1");
            Start.Part015.AttachTargetInfo(context, plc);
            ICoreObject folder = Start.Part015.AddBlocks(plc, "Program blocks");
            var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");

            // The name matches regardless of case: "iec_timer" finds IEC_TIMER, which is expected
            // to land in the system data type folder rather than in folder.
            ICoreObject copy = service.FindAndCopyLibraryType("iec_timer", folder, LibraryElementNamespace.Default, true);

            Assert.Equal("IEC_TIMER: FB 3 in SystemDataTypeFolder", Start.Part015.DescribeBlock(copy));
            // The same type is found by block class and number 3.
            Assert.Equal("IEC_TIMER", ((ICoreObject)service.FindAndCopyLibraryType(LookupTests.Class("SfbTypeSystemBlock"), 3, folder, true)).GetName());
            // A name with no library type gives null rather than throwing.
            Assert.Null(service.FindAndCopyLibraryType("IEC_COUNTER", folder, LibraryElementNamespace.Default, true));
        }

        [Fact]
        public void AnInstructionsGenericInterfaceTellsEnEnoCompilersOperationsAndCardinalities()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            const string version = "7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c02";
            // The generic interface is read from the instruction found by this version id, and the
            // same id is passed as the version argument to the template queries.
            var genIf = new Siemens.Welrator.Lang.PlcLibrary.DOL.LookupLibraryElements(new Siemens.Welrator.Lang.PlcLibrary.DOL.DlcLocater(context)).LookupInLibrary(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(new Guid(version)))
                .CoreObject.GetAttributeSet<Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData>();
            var service = (Siemens.Welrator.PlcLanguages.PLInternal.IPLCLibraryServiceInternal)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");

            Assert.True(service.GetEnEno(genIf, plc));
            Assert.Equal(new[] { "Siemens.Welrator.IECPL" }, service.GetPrivateCompiler(genIf, plc));
            // Operations of parameter Mode for the IECPL compiler come in this order; for another
            // compiler name there are none.
            Assert.Equal(new[] { "CLAMP", "WRAP", "SCALE" }, service.GetTemplateOperations(genIf, "Mode", null, "Siemens.Welrator.IECPL", version, plc));
            // With Mode set to SCALE, parameter Inputs is expected to have a cardinality of three.
            Assert.Equal(3, service.GetTemplateCardinality(genIf, "Inputs", null, null, new[] { "Mode" }, new[] { "SCALE" }, "Siemens.Welrator.IECPL", plc));
            Assert.Empty(service.GetTemplateOperations(genIf, "Mode", null, "OTHER_COMPILER", version, plc));
        }

        [Fact]
        public void ATemplateParameterAllowsTheTypesOfTheImplementationsThePlcHasAndKnows()
        {
            // Each call builds a fresh project inside LookupTests.WithLimitX with
            // LookupTests.Implementations and joins the type names with spaces, in the order
            // returned.
            Func<string, string> types = parameter => LookupTests.WithLimitX(() =>
            {
                ICoreObject plc;
                var context = Start.Part015.CreateProject("S71500", out plc);
                ICoreObject instruction = new Siemens.Welrator.Lang.PlcLibrary.DOL.LookupLibraryElements(new Siemens.Welrator.Lang.PlcLibrary.DOL.DlcLocater(context)).LookupInLibrary(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(new Guid("7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c02"))).CoreObject;
                var service = (Siemens.Welrator.PlcLanguages.PLInternal.IPLCLibraryServiceInternal)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                return string.Join(" ", service.GetTemplateParameterTypes(instruction.GetAttributeSet<Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData>(), parameter, null, null, null, plc, "Siemens.Welrator.IECPL", instruction).Select(t => (string)t.Name));
            }, LookupTests.Implementations);
            // IN allows Undef and three elementary types; LIM allows Undef and Limits.
            Assert.Equal("Undef INT SINT REAL", types("IN"));
            Assert.Equal("Undef Limits", types("LIM"));
        }

        [Fact]
        public void TheServicesLockTheElementCacheMatchImportedBlocksListSystemBlocksAndSetTheLoadMemoryLimit()
        {
            // Renders one code block part of instruction E1 with its block class, number and
            // original name, in target group Unified.
            Func<string, string, int, string> part = (name, type, n) => "<Object Type='Siemens.Welrator.Lang.Model.Blocks.CodeBlockData' Name='" + name + "' Relation='Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData.VisibleParts' Inverse='Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData.VisiblePartInverse'>"
                + "<Value Set='Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData' Property='BlockType' Type='Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass'>" + type + "</Value><Value Set='Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData' Property='Number'>" + n + "</Value>"
                + "<Value Set='Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData' Property='OriginalPartName'>" + name + "</Value><Value Set='Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData' Property='TargetGroup'>Unified</Value></Object>";
            // Instruction E1 has one version id, and for S71500 its three code parts reference P1
            // to SFB4, P2 to FB5 and P3 to SFC6.
            string project = "<Object Type='Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData' Name='E1' OwnContext='true'><Value Set='Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes' Property='TypeObjectId'>00000000-0000-4000-8000-000000000001</Value>"
                + "<Value Set='Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes' Property='VersionId'>00000000-0000-4000-8000-0000000000a1</Value><Value Set='Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData' Property='Version' Type='System.Guid'>00000000-0000-4000-8000-0000000000a1</Value>"
                + "<Value Set='Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData' Property='PLCArray'>"
                + "<DataImplementations><Target Name='S71500'><BlockReference Code='P1' Reference='SFB4' /><BlockReference Code='P2' Reference='FB5' /><BlockReference Code='P3' Reference='SFC6' /></Target></DataImplementations></Value>"
                + part("P1", "SFB", 4) + part("P2", "FB", 5) + part("P3", "SFC", 6) + "</Object>";
            // The resource element gains an SFC name entry and a part P3 with an instance DB.
            string content = LibraryContentTests.Element(1, null, "4", "DB", "S71500").Replace("</NameList>", "<SpecificName NameKind='SFC' Name='6' /></NameList>").Replace("</PartList>", "<Part S7CodeBlockName='P3'><InstanceDB DefaultNameResID='DB' /></Part></PartList>");
            string done = LibraryContentTests.WithResources(() =>
            {
                ICoreObject plc;
                // The PLC's device data holds SFB4 and SFC6, the system blocks that P1 and P3
                // reference.
                var access = (Siemens.Welrator.Lang.PlcLibrary.DOLInternal.IPlcLibTargetAccessInternal)Start.Part015Lookup.TargetAccess("S71500", new[] { "SFB4=1", "SFC6=1" }, out plc);
                var service = (Siemens.Welrator.PlcLanguages.PLInternal.IPLCLibraryServiceInternal)plc.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                string locked;
                // While a true lock is held, DisableInvalidVersionIdLookup reads true even after a
                // nested false lock is opened and disposed; once the outer lock is disposed it
                // reads false.
                using (access.LockLibElementCache(true))
                {
                    access.LockLibElementCache(false).Dispose();
                    locked = "locked " + service.DisableInvalidVersionIdLookup;
                }
                // P2, the FB part of E1, is the block matched against import information.
                ICoreObject fb = new Siemens.Welrator.Lang.PlcLibrary.DOL.LookupLibraryElements(new Siemens.Welrator.Lang.PlcLibrary.DOL.DlcLocater(plc.GetWorkingContext())).LookupInLibrary(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(new Guid("00000000-0000-4000-8000-0000000000a1"))).CoreObject
                    .GetLinkedObjects(Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData.VisibleParts).Single(p => p.GetName() == "P2");
                ICoreObject information = Siemens.Welrator.PlcLanguages.Utilities.ProgramInformation.GetProgramInformationObject(plc);
                ((Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicConnector)information).GetBusinessLogic("BlockLogic.ProgramInformationDataFactory");
                // MaxLoadMemory is set through the program information's property container and
                // read back from it.
                var maxLoadMemory = ((Siemens.Automation.Basics.DataBinding.IPropertyContainer)((IServiceProvider)information).GetService(typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainer)))["PlcLanguages.BlockLogic.ProgramInformation.MaxLoadMemory"];
                maxLoadMemory.PropertyValue = 4096;
                // FB 5 matches import information for PlusCode but not for ClassicCode; the SFB
                // and SFC lists map block number to part, 4 to P1 and 6 to P3.
                return locked + ", unlocked " + service.DisableInvalidVersionIdLookup + ", FB5 " + service.MatchesImportInformation(fb, Siemens.Welrator.Lang.Model.Blocks.DatablockType.FB, 5, "PlusCode", plc) + " classic " + service.MatchesImportInformation(fb, Siemens.Welrator.Lang.Model.Blocks.DatablockType.FB, 5, "ClassicCode", plc)
                    + ", SFBs " + string.Join(" ", service.GetSFBList(plc).Select(b => b.Key + "=" + b.Value.GetName())) + ", SFCs " + string.Join(" ", service.GetSFCList(plc).Select(b => b.Key + "=" + b.Value.GetName())) + ", max load memory " + maxLoadMemory.PropertyValue;
            }, LibraryContentTests.Resource("Instructions", content), project);
            Assert.Equal("locked True, unlocked False, FB5 True classic False, SFBs 4=P1, SFCs 6=P3, max load memory 4096", done);
        }

        [Fact]
        public void WhileAProjectIsConvertedABlocksGeneratedInterfaceIsFoundByItsNameTakenAsItIs()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var store = context.GetCommonService<ICorePersistence>();
            var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
            var version = new Guid("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61");
            // Outside project conversion the call throws, with a message containing "upgrade
            // only".
            Assert.Contains("upgrade only", Assert.ThrowsAny<Exception>(() => service.GetInterfaceRootPartForSysLibUpgrade(store, "IEC_TIMER", version)).Message);

            ((Siemens.Automation.ObjectFrame.Private.StandInProjectStore)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(store)).IsProjectConversionActive = true;

            // With conversion active, a lower-case name finds the root part whose parent is
            // IEC_TIMER; "IEC_TIME_" gives null, so '_' does not act as a wildcard, and an unknown
            // version gives null as well.
            Assert.Equal("IEC_TIMER", service.GetInterfaceRootPartForSysLibUpgrade(store, "iec_timer", version).GetParent().GetName());
            Assert.Null(service.GetInterfaceRootPartForSysLibUpgrade(store, "IEC_TIME_", version));
            Assert.Null(service.GetInterfaceRootPartForSysLibUpgrade(store, "IEC_TIMER", new Guid("2c3d4e5f-6a7b-4c8d-9e0f-1a2b3c4d5e71")));
        }

        [Fact]
        public void AnUpdateToTheLatestVersionsResetsThePlcsVersionsAndTellsTheDlcsThatFollowIt()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            // Storing V1.0 for the library on the PLC gives the update a stored version to reset.
            versions.StoreLibDisplayVersionForLibGuid(plc, Timer, "V1.0", true);
            var provider = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider");
            int resets = 0;
            // Counts LibraryTargetReset events of the document-based library version provider.
            provider.LibraryTargetReset += (sender, e) => resets++;

            // The update is expected to return Ok, clear the stored display version and raise
            // exactly one reset.
            CommandResult result = ((PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService")).UpdatePlcToLatestVersion(plc);

            Assert.Equal(CommandReturnCodes.Ok, result.ReturnCode);
            Assert.Null(versions.GetStoredLibDisplayVersionByLibGuid(plc, Timer));
            Assert.Equal(1, resets);
        }
    }
}
