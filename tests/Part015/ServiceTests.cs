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
        static readonly Guid Timer = new Guid("0DE300C4-F8C2-44D8-9CD8-97CE98037571");

        [Fact]
        public void ALibraryTypeFoundByNameOrAddressIsCopiedIntoThePlc()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc, "SFB3=1");
            Start.Part015.AttachTargetInfo(context, plc);
            ICoreObject folder = Start.Part015.AddBlocks(plc, "Program blocks");
            var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");

            ICoreObject copy = service.FindAndCopyLibraryType("iec_timer", folder, LibraryElementNamespace.Default, true);

            Assert.Equal("IEC_TIMER: FB 3 in SystemDataTypeFolder", Start.Part015.DescribeBlock(copy));
            Assert.Equal("IEC_TIMER", ((ICoreObject)service.FindAndCopyLibraryType(LookupTests.Class("SfbTypeSystemBlock"), 3, folder, true)).GetName());
            Assert.Null(service.FindAndCopyLibraryType("IEC_COUNTER", folder, LibraryElementNamespace.Default, true));
        }

        [Fact]
        public void AnInstructionsGenericInterfaceTellsEnEnoCompilersOperationsAndCardinalities()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            const string version = "7a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c02";
            var genIf = new Siemens.Welrator.Lang.PlcLibrary.DOL.LookupLibraryElements(new Siemens.Welrator.Lang.PlcLibrary.DOL.DlcLocater(context)).LookupInLibrary(new Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId(new Guid(version)))
                .CoreObject.GetAttributeSet<Siemens.Welrator.Lang.Model.Idents.IGenericInterfaceData>();
            var service = (Siemens.Welrator.PlcLanguages.PLInternal.IPLCLibraryServiceInternal)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");

            Assert.True(service.GetEnEno(genIf, plc));
            Assert.Equal(new[] { "Siemens.Welrator.IECPL" }, service.GetPrivateCompiler(genIf, plc));
            Assert.Equal(new[] { "CLAMP", "WRAP", "SCALE" }, service.GetTemplateOperations(genIf, "Mode", null, "Siemens.Welrator.IECPL", version, plc));
            Assert.Equal(3, service.GetTemplateCardinality(genIf, "Inputs", null, null, new[] { "Mode" }, new[] { "SCALE" }, "Siemens.Welrator.IECPL", plc));
            Assert.Empty(service.GetTemplateOperations(genIf, "Mode", null, "OTHER_COMPILER", version, plc));
        }

        [Fact]
        public void WhileAProjectIsConvertedABlocksGeneratedInterfaceIsFoundByItsNameTakenAsItIs()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var store = context.GetCommonService<ICorePersistence>();
            var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
            var version = new Guid("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61");
            Assert.Contains("upgrade only", Assert.ThrowsAny<Exception>(() => service.GetInterfaceRootPartForSysLibUpgrade(store, "IEC_TIMER", version)).Message);

            ((Siemens.Automation.ObjectFrame.Private.StandInProjectStore)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(store)).IsProjectConversionActive = true;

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
            versions.StoreLibDisplayVersionForLibGuid(plc, Timer, "V1.0", true);
            var provider = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider");
            int resets = 0;
            provider.LibraryTargetReset += (sender, e) => resets++;

            CommandResult result = ((PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService")).UpdatePlcToLatestVersion(plc);

            Assert.Equal(CommandReturnCodes.Ok, result.ReturnCode);
            Assert.Null(versions.GetStoredLibDisplayVersionByLibGuid(plc, Timer));
            Assert.Equal(1, resets);
        }
    }
}
