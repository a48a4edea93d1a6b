/*
 * Reads an ident ES XML fixture and hands it to the online ident ES helper. The helper looks a
 * block up among the device's objects by its runtime id. It then lists what it parsed: object type
 * info, browsable type, core attributes and data-block source flags. Id 7001 shows the empty
 * result when the device holds the XML under another attribute. Other tests cover the IEC check
 * flag and how block class and number give the runtime id.
 */
using System;
using System.IO;
using Xunit;

namespace Tests.Part014Online
{
    /// <summary>014 reads a block's ident ES from the object the PLC device holds and parses it into the block's initial data.</summary>
    public class DeviceObjectTests
    {
        /// <summary>
        /// The path is resolved against the application base directory, so the read does not depend
        /// on the working directory.
        /// </summary>
        private static readonly string IdentES = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part014Online", "identes.xml"));

        [Fact]
        public void IdentESOfADeviceBlockFoundByItsRuntimeIdGivesItsTypeAndInitialData()
        {
            var lines = Start.Part014Online.IdentES(7000, IdentES);
            Assert.Equal("block rid 0x8A0E0001 found among 2 objects: DB 1", lines[0]);
            Assert.Equal("object type info: GlobalDB", lines[3]);
            Assert.Equal("browsable type: SharedDB", lines[4]);
            Assert.Contains("ICoreAttributes: Author=Mixer team, Subtype=SharedDB, Version=0.3", lines);
            Assert.Contains("IGeneralDataBlockSourceData: AutoNumber=True, OnlySymbolicAccess=True", lines);

            // the device holds the XML under another attribute than the ident ES: nothing parsed
            Assert.Equal(new[] { "ident ES: 0 of 0 bytes other than zero", "object type info: none", "browsable type: " }, Start.Part014Online.IdentES(7001, IdentES).GetRange(2, 3));
        }

        [Fact]
        public void IecCheckOfTheIdentESSetsOrClearsTheIecCheckFlagOfTheConfiguredFlags()
        {
            // Inserting IecCheck just before the closing IdentES tag puts it inside the root
            // element. True sets IecCheckMask and false leaves the configured flags at None.
            Assert.Contains("ICodeBlockData: ConfiguredFlags=IecCheckMask", Start.Part014Online.IdentES(7000, IdentES.Replace("</IdentES>", "<IecCheck>true</IecCheck></IdentES>")));
            Assert.Contains("ICodeBlockData: ConfiguredFlags=None", Start.Part014Online.IdentES(7000, IdentES.Replace("</IdentES>", "<IecCheck>false</IecCheck></IdentES>")));
        }

        [Fact]
        public void RuntimeIdOfADeviceBlockIsMadeFromItsClassAndNumber()
        {
            Assert.Equal(new[] { "service RidServiceV3", "FC 1: rid 0x8A130001", "UDT 3: rid 0x89FD0003", "PAF 4: rid 0x00000000" },
                Start.Part014Online.BlockRids("FC 1 SCL 2024-05-01T10:00:00\n", "UDT 3 SCL 2024-05-01T10:00:00\n", "PAF 4 SCL 2024-05-01T10:00:00\n"));
        }
    }
}
