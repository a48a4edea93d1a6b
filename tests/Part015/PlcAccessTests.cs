/*
 * Checks that the per-PLC library access accepts a library version only on a PLC whose device data
 * lists the version's system block. The first PLC is created with SFB3 set and the second without
 * it, and one version id is tested against both.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PlcLibrary.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the per-PLC library access checks a library version against the PLC's device data.</summary>
    public class PlcAccessTests
    {
        [Fact]
        public void ALibraryVersionIsValidOnlyOnAPlcWithItsSystemBlocks()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc, "SFB3=1");
            ICoreObject bare = Start.Part015.AddPlc(context, "PLC_2", "S71500");
            var provider = new PlcLibServiceProvider(StandInTargetInfo.Of(plc), null, new DlcLocater(context));

            // The type id resolves to its current version id, which the test expects to be one
            // fixed version GUID.
            PlcLibElementVersionId version = provider.PlcSpecific.GetCurrentVersionId(new PlcLibElementTypeId(new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11")));
            Assert.Equal(new Guid("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61"), version.Guid);
            Assert.True(new PlcLibTargetAccessor(provider).IsValidVersionOnCurrentTarget(version));
            Assert.False(new PlcLibTargetAccessor(new PlcLibServiceProvider(StandInTargetInfo.Of(bare), null, new DlcLocater(context))).IsValidVersionOnCurrentTarget(version));
        }
    }
}
