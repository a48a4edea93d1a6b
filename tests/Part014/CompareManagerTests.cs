/*
 * Runs the compare manager on a project object and its counterpart and reads back its report. The
 * report holds a scenario line, a state or equality line, and one "criterion: equal/different"
 * line per checked aspect. Blocks, library types, data blocks, units, tags folders and documents
 * each have their own comparer, so the criteria listed depend on the kind of object. The
 * Monitoring helper also reports which online features the result allows.
 */
using Xunit;

namespace Tests.Part014
{
    /// <summary>014's compare manager compares a project block with its counterpart on the PLC device, and units and documents, by their fingerprints.</summary>
    public class CompareManagerTests
    {
        /// <summary>
        /// A minimal SCL FC with one network. The tests derive the device copy by replacing its
        /// statement.
        /// </summary>
        private const string Block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK Init\n#sum := 0;\n";

        [Fact]
        public void ChangedCodeOnDeviceMakesBlockNotConsistent()
        {
            // Changing only the assignment on the device makes code and runtime differ, while
            // attributes and code language stay equal.
            var lines = Start.Part014.CompareOnline(Block, Block.Replace("#sum := 0;", "#sum := 1;"));

            Assert.Equal("scenario: Offline2Online, S7_1200_15000", lines[0]);
            Assert.Equal("state: NotConsistent", lines[1]);
            Assert.Contains("Code: different", lines);
            Assert.Contains("IsRuntimeEqual: different", lines);
            Assert.Contains("Attributes: equal", lines);
            Assert.Contains("IsCodeLanguageEqual: equal", lines);
        }

        [Fact]
        public void MonitoringAndSnapshotNeedAnEqualBlockUnchangedInTheProject()
        {
            // Monitoring and snapshot are allowed only while the pair is equal and the project
            // block is unchanged. A change on the project side takes both away even though the
            // device still matches. Shortened compare and batch compare of an equal pair both
            // report InSync.
            Assert.Equal(new[] { "monitoring allowed: True", "snapshot allowed: True", "changed in the project: monitoring allowed: False, snapshot allowed: False",
                "shortened compare: InSync", "batch compare: InSync" }, Start.Part014.Monitoring(Block, Block));
            // A differing device block denies both features from the start. Only the first two
            // report lines are checked here.
            Assert.Equal(new[] { "monitoring allowed: False", "snapshot allowed: False" }, Start.Part014.Monitoring(Block, Block.Replace("0;", "1;")).GetRange(0, 2));
        }

        [Fact]
        public void PlcOfTheClassicKindMakesTheClassicScenario()
        {
            // classic: true replaces the S7_1200_15000 part of the scenario line with ClassicPlc.
            Assert.Equal("scenario: Offline2Online, ClassicPlc", Start.Part014.CompareOnline(Block, Block, classic: true)[0]);
        }

        [Fact]
        public void LibraryTypeIsComparedByTheBlockOfItsDefaultVersion()
        {
            // A library type is compared in the Offline Library scenario through the block of its
            // default version. Its report lists only code, attributes and interface.
            Assert.Equal(new[] { "scenario: Offline, Library, S7_1200_15000", "equal: True", "Code: equal", "Attributes: equal", "IsInterfaceEqual: equal" }, Start.Part014Diff.LibraryTypeCompare(Block, Block));
            Assert.Contains("Code: different", Start.Part014Diff.LibraryTypeCompare(Block, Block.Replace("0;", "1;")));
        }

        [Fact]
        public void DataBlocksAreComparedByTheDataBlockComparer()
        {
            const string dataBlock = "DB 2 SCL 2024-05-01T10:00:00\nNETWORK\nvalue : INT := 1;\n";

            var lines = Start.Part014.CompareOnline(dataBlock, dataBlock);

            // A data block pair with identical text is InSync. The data block comparer reports no
            // IsCodeLanguageEqual criterion at all.
            Assert.Equal("state: InSync", lines[1]);
            Assert.Contains("Code: equal", lines);
            Assert.DoesNotContain("IsCodeLanguageEqual: equal", lines);
        }

        [Fact]
        public void UnitsAreComparedByAttributesCodeElementsAndComment()
        {
            const string unit = "Conveyor\nauthor Miller\ncomment Moves parts\nelement FC 1 public\nelement DB 2 private\n";

            // Turning one element from private to public changes only UnitCodeElementProperties.
            // The first line is the scenario, so the equality line sits at index 1.
            var lines = Start.Part014Diff.UnitCompare(unit, unit.Replace("DB 2 private", "DB 2 public"));

            Assert.Equal("equal: False", lines[1]);
            Assert.Contains("UnitCodeElementProperties: different", lines);
            Assert.Contains("Attributes: equal", lines);
            Assert.Contains("Comments: equal", lines);
        }

        [Fact]
        public void TagsFoldersAreComparedByTheirRetentiveArea()
        {
            // Per the test name, the two numbers are the retentive areas of the two sides. 16
            // against 8 differs only in the Runtime criterion and makes the state NotConsistent,
            // while equal sizes give Runtime: equal.
            Assert.Equal(new[] { "scenario: Offline2Online, S7_1200_15000", "equal: False", "state: NotConsistent", "Runtime: different" }, Start.Part014Diff.TagsFolderCompare(16, 8, true));
            Assert.Contains("Runtime: equal", Start.Part014Diff.TagsFolderCompare(16, 16));
        }

        [Fact]
        public void DocumentsAreComparedByNameAndContent()
        {
            const string document = "Speeds.xml\n<speeds>\n  <conveyor>12</conveyor>\n</speeds>\n";

            Assert.Contains("equal: True", Start.Part014Diff.DocumentCompare(document, document));
            // The first line of a document is its name and the rest its content. Changing a value
            // inside the XML is a Code difference, while Attributes stay equal.
            var lines = Start.Part014Diff.DocumentCompare(document, document.Replace("12", "15"));
            Assert.Equal("equal: False", lines[1]);
            Assert.Contains("Code: different", lines);
            Assert.Contains("Attributes: equal", lines);
        }
    }
}
