/*
 * Reads summary compare states from the property adapter provider. A folder sums up its blocks,
 * the online tree shows the station through its PLC's folders, a unit shows its own compare only
 * where units are supported, and the tags folder shows its online compare. Each state prints as
 * state, explanation and validity.
 */
using Xunit;

namespace Tests.Part014
{
    /// <summary>Folders sum up the compare states of their objects (014's summary state through the property adapter provider); the tags folder shows its own.</summary>
    public class SummaryStateTests
    {
        [Fact]
        public void FolderWithChangedBlockIsNotConsistent()
        {
            const string block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK Init\n#sum := 0;\n";

            // A single changed block is enough to make the folder NotConsistent.
            Assert.Equal("state NotConsistent, explanation OfflineEqualToOnline, valid True",
                Start.Part014.FolderSummaryState(block, block.Replace("#sum := 0;", "#sum := 1;")));
        }

        [Fact]
        public void OnlineTreeShowsTheStationByThePlcsFolders()
        {
            const string block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK Init\n#sum := 0;\n";

            // With equal numbers, the device and the controller are OnlineConsistent while the
            // program blocks folder shows none. 16 against 8 makes the device OnlineDiffer, and a
            // trailing true leaves the device with no state.
            Assert.Equal(new[] { "Siemens.Welrator.HwConfiguration.Model.DeviceData: OnlineConsistent", "Siemens.Welrator.HwConfiguration.Online.Model.S7ControllerTargetData: OnlineConsistent",
                "Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder: none" }, Start.Part014.OnlineTreeSummary(block, block, 16, 16));
            Assert.Equal("Siemens.Welrator.HwConfiguration.Model.DeviceData: OnlineDiffer", Start.Part014.OnlineTreeSummary(block, block, 16, 8)[0]);
            Assert.Equal("Siemens.Welrator.HwConfiguration.Model.DeviceData: none", Start.Part014.OnlineTreeSummary(block, block, 16, 16, true)[0]);
        }

        [Fact]
        public void UnitShowsItsOnlineCompareOnlyWhereThePlcSupportsUnits()
        {
            const string unit = "Conveyor\nauthor Miller\nelement FC 1 public\n";

            // Changing an element's visibility makes the unit NotConsistent. With the third
            // argument false, the unit gets the ExpecteCoNotNetflagged state, an Unexpected
            // explanation and valid False.
            Assert.Equal("state NotConsistent, explanation OfflineEqualToOnline, valid True", Start.Part014.UnitState(unit, unit.Replace("public", "private")));
            Assert.StartsWith("state InSync", Start.Part014.UnitState(unit, unit));
            Assert.Equal("state ExpecteCoNotNetflagged, explanation Unexpected, valid False", Start.Part014.UnitState(unit, unit, false));
        }

        [Fact]
        public void TagsFolderShowsTheStateOfItsOnlineCompare()
        {
            // The tags folder's explanation is None, unlike the project-version explanation shown
            // for blocks and units.
            Assert.Equal("state NotConsistent, explanation None, valid True", Start.Part014.TagsFolderSummaryState(16, 32));
            Assert.StartsWith("state InSync", Start.Part014.TagsFolderSummaryState(16, 16));
        }
    }
}
