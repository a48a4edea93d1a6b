using System;
using System.IO;
using Xunit;

namespace Tests.Part014Online
{
    /// <summary>014 reads a block's ident ES from the object the PLC device holds and parses it into the block's initial data.</summary>
    public class DeviceObjectTests
    {
        private static readonly string IdentES = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part014Online", "identes.xml"));

        [Fact]
        public void IdentESOfADeviceBlockGivesItsTypeAndInitialData()
        {
            var lines = Start.Part014Online.IdentES(7000, 7000, IdentES);
            Assert.Equal("object type info: GlobalDB", lines[1]);
            Assert.Equal("browsable type: SharedDB", lines[2]);
            Assert.Contains("ICoreAttributes: Author=Mixer team, Subtype=SharedDB, Version=0.3", lines);
            Assert.Contains("IGeneralDataBlockSourceData: AutoNumber=True, OnlySymbolicAccess=True", lines);

            // an attribute the object does not hold reads as an empty buffer: nothing parsed
            Assert.Equal(new[] { "read 0 bytes from DB 1", "object type info: none", "browsable type: " }, Start.Part014Online.IdentES(7000, 7001, IdentES));
        }
    }
}
