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
        static dynamic Class(string name) { return Enum.Parse(typeof(IPlcLibMeta).GetMethod("GetReservedLibBlockNumbers").GetParameters()[0].ParameterType, name); }

        static string Found(IPlcLibTargetAccess access, LookupCriteria criteria)
        {
            IPlcLibElement element = access.LookupInLibrary(criteria, new LookupContext(LookupOption.Default));
            return element == null ? null : element.DisplayName + " " + element.VersionGuid + " " + element.ConcretePart.Blocktype + element.ConcretePart.Number;
        }

        [Fact]
        public void ALookupByTypeOrAddressFindsTheVersionThePlcSupports()
        {
            ICoreObject plc;
            IPlcLibTargetAccess access = Start.Part015Lookup.TargetAccess("S71500", new[] { "SFB3=1" }, out plc);
            Assert.Equal("IEC_TIMER 0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61 FB3", Found(access, new PlcLibElementTypeId(new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11"))));
            Assert.Equal("IEC_TIMER 0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61 FB3", Found(access, new Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver.LookupByAddress { BlockType = Class("SfbTypeSystemBlock"), Number = 3 }));
            Assert.Equal("Main 00000000-0000-0000-0000-000000000000 OB2010", Found(access, new Siemens.Welrator.PlcLanguages.BlockLogic.LookupOrganizationBlock { LibraryNumber = 1 }));
            Assert.Null(Found(Start.Part015Lookup.TargetAccess("S71500", new string[0], out plc), new PlcLibElementTypeId(new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11"))));
        }

        [Fact]
        public void TheMetaTellsReservedNumbersForbiddenElementsAndNeededVersions()
        {
            string content = LibraryContentTests.Element(1, "10.2.1", null, null, "S71500").Replace("'SFB'", "'FB'").Replace("<NameList>", "<NameList><SpecificName NameKind='FB' Name='100 101' />")
                + LibraryContentTests.Element(2, null, null, null, "S71500").Replace("</PLC>", "<ForbidFurthermoreUse StartingWithEsVersion='10.0.0'><BooleanFeature Name='NoLegacy' Value='true' /></ForbidFurthermoreUse></PLC>");
            Func<string, IPlcLibMeta> meta = feature => LibraryContentTests.WithContent(() => { ICoreObject plc; return Start.Part015Lookup.TargetAccess("S71500", new[] { feature }, out plc).Meta; }, content);

            IPlcLibMeta legacy = meta("feature:NoLegacy=true");
            Assert.Equal(new[] { 100, 101 }, ((System.Collections.Generic.ICollection<int>)typeof(IPlcLibMeta).GetMethod("GetReservedLibBlockNumbers").Invoke(legacy, new object[] { Class("FunctionBlock") })).OrderBy(n => n));
            Assert.Equal("00000000-0000-4000-8000-0000000000a2", string.Join(" ", legacy.DisallowedElements()));
            Assert.Equal(new Version(10, 2, 1), legacy.RequiredESVersion(new PlcLibElementVersionId(new Guid("00000000-0000-4000-8000-0000000000a1"))));
            Assert.Empty(meta("feature:NoLegacy=false").DisallowedElements());
            Assert.Contains("Unhandled return-code", Assert.Throws<NotSupportedException>(() => meta("feature:Other=true").DisallowedElements()).Message);
        }
    }
}
