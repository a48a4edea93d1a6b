/*
 * Builds a project of one PLC family through the Part015 helpers, attaches target info, adds three
 * program blocks and loads the PLC library service from the context by type name. Tests find a
 * library element for the PLC and copy it into the project. They check the copied block's name,
 * number, folder and derivation link, and the element version stored for the PLC. They also check
 * copying an organisation block per language, and that a PLC lacking a needed system block finds
 * no element.
 */
using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the PLC library service finds a library element for a PLC and copies its block into the PLC's program.</summary>
    public class CopyTests
    {
        /// <summary>
        /// Entries in systemBlocks, such as SFB3=1, are passed to project creation and give the PLC
        /// system blocks that elements can require.
        /// </summary>
        private static PLCLibraryService Project(out ICoreObject plc, params string[] systemBlocks)
        {
            var context = Start.Part015.CreateProject("S71500", out plc, systemBlocks);
            Start.Part015.AttachTargetInfo(context, plc);
            Start.Part015.AddBlocks(plc, "Program blocks", 3);
            return (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
        }

        [Fact]
        public void TheCopyTakesAFreeNumberWhenThePlcHasOneOfItsOwnAndTheElementVersionIsStored()
        {
            ICoreObject plc;
            PLCLibraryService service = Project(out plc, "SFB3=1");

            // IEC_TIMER lands as FB 1 in the system data type folder and is linked back to its
            // library element through IsDerivedFrom.
            ICoreObject block = service.CopyPlcLibraryObjectToProject(service.FindPlcLibraryElement("DVER:IEC_TIMER:V1.0", plc, LibraryElementNamespace.Default), plc, true);

            Assert.Equal("IEC_TIMER: FB 1 in SystemDataTypeFolder", Start.Part015.DescribeBlock(block));
            Assert.Equal("IEC_TIMER", block.GetLinkedObject(CoreObject.IsDerivedFrom).GetName());
            // The stored version is read back per PLC and type GUID through the content service's
            // version service, and compared without regard to case.
            var content = (LibraryContentService)plc.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
            Assert.Equal("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61", content.LibraryVersionService.GetStoredElementVersionGuidByTypeGuid(plc, Guid.Parse("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11")), StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void AnInstructionIsCopiedAsAProxyDerivedFromIt()
        {
            // The copy runs inside LookupTests.WithLimitX and returns its description as a string,
            // so the assertion is made after that callback has returned.
            string copied = LookupTests.WithLimitX(() =>
            {
                ICoreObject plc;
                PLCLibraryService service = Project(out plc);
                ICoreObject proxy = service.CopyPlcLibraryObjectToProject(service.FindPlcLibraryElement("LIMIT_X", plc, LibraryElementNamespace.Default), plc, true);
                return Start.Part015.DescribeBlock(proxy) + ", derived from " + proxy.GetLinkedObject(CoreObject.IsDerivedFrom).GetName();
            });
            Assert.Equal("7A1B2C3D-4E5F-4A6B-8C7D-9E0F1A2B3C02: IECPLInstructionProxyData in Program blocks, derived from LIMIT_X", copied);
        }

        [Fact]
        public void AnOrganisationBlockOfTheSystemLibraryIsCopiedIntoTheProgramBlocksUnderTheNumberGiven()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            Start.Part015.AttachTargetInfo(context, plc);
            ICoreObject folder = Start.Part015.AddBlocks(plc, "Program blocks");

            ICoreObject block = Start.Part015.CopyOrganisationBlock(context, plc, folder, 1, 30, "FUP");

            Assert.Equal("Main: OB 30 in Program blocks", Start.Part015.DescribeBlock(block));
            // TryGetBlockBL and the compile units are reached through dynamic, so the language
            // list is joined from whatever units the block holds.
            dynamic scl = Start.Part015.CopyOrganisationBlock(context, plc, folder, 1, 123, "SCL").TryGetBlockBL<object>();
            Assert.Equal("SCL", string.Join(" ", ((System.Collections.IEnumerable)scl.CompileUnits).Cast<dynamic>().Select(u => (object)u.ProgrammingLanguage)));
            // GRAPH is refused for this OB with a BlockLogicException whose message names both the
            // language and the OB.
            var refused = Assert.ThrowsAny<System.Exception>(() => Start.Part015.CopyOrganisationBlock(context, plc, folder, 1, 31, "GRAPH"));
            Assert.Equal("BlockLogicException: Invalid OB language 'GRAPH' for OB 'Main'", refused.GetType().Name + ": " + refused.Message);
        }

        [Fact]
        public void APlcWithoutTheSystemBlockTheElementNeedsFindsNoElement()
        {
            ICoreObject plc;
            PLCLibraryService service = Project(out plc);
            Assert.Null(service.FindPlcLibraryElement("IEC_TIMER", plc, LibraryElementNamespace.Default));
        }
    }
}
