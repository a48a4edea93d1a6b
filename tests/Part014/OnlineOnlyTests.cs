/*
 * Compares project content with device content and returns what exists only on the device: blocks,
 * tag tables, units and documents. Units and documents are reported together with the project
 * folder or unit they would appear under.
 */
using Xunit;

namespace Tests.Part014
{
    /// <summary>014's online-only extensions list the device blocks, tag tables, units and documents that have no counterpart in the project.</summary>
    public class OnlineOnlyTests
    {
        [Fact]
        public void DeviceBlocksWithoutProjectCounterpartAreListed()
        {
            const string block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#x := 1;\n";

            // The first two arguments form the paired FC 1 and the third is an extra device block.
            // Only that extra block is listed.
            var names = Start.Part014.OnlineOnlyBlocks(block, block, "FB 7 SCL 2024-05-01T10:00:00\nNETWORK\n#y := 2;\n");

            Assert.Equal(new[] { "FB 7" }, names);
        }

        [Fact]
        public void DeviceTagTablesWithoutProjectCounterpartAreListed()
        {
            Assert.Equal(new[] { "Valves" }, Start.Part014.OnlineOnlyTagTables(new[] { "Motors\nstart : Bool %I0.0\n" },
                new[] { "Motors\nstart : Bool %I0.0\n", "Valves\nv1 : Bool %Q2.0\n" }));
        }

        [Fact]
        public void DeviceUnitsWithoutProjectCounterpartAreListedBelowTheProjectsUnitsFolder()
        {
            // Only Dosing lacks a counterpart, and it is shown below the project's Program units
            // folder.
            Assert.Equal(new[] { "Dosing (in project Program units)" }, Start.Part014.OnlineOnlyUnits(new[] { "Conveyor\n" }, new[] { "Conveyor\n", "Dosing\n" }));
        }

        [Fact]
        public void DeviceDocumentsOfAUnitWithoutProjectCounterpartAreListedBelowTheUnit()
        {
            // The device-only document is shown below the unit Conveyor. Neither document list
            // names that unit, so it comes from the helper's setup.
            Assert.Equal(new[] { "Limits.xml (in project Conveyor)" }, Start.Part014.OnlineOnlyDocuments(new[] { "Speeds.xml\n<speeds/>\n" }, new[] { "Speeds.xml\n<speeds/>\n", "Limits.xml\n<limits/>\n" }));
        }
    }
}
