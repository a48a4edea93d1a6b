/*
 * Synchronizes compare pairs through the command processor. It checks the command outcome, the
 * operation that follows and, where given, the left and right trees printed as folder (children).
 * A boolean flag sets the direction: true syncs left to right, false right to left.
 * Project-to-device syncs download, upload or delete, and syncs between two PLCs copy or delete in
 * the project. Library types are instantiated, and copies into units are denied when a block name
 * already sits in another unit on the target side.
 */
using Xunit;

namespace Tests.Part014
{
    /// <summary>Sync of a compare result (project block with its counterpart on the PLC device) through the host's command processor.</summary>
    public class SyncTests
    {
        private const string Block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n";

        [Fact]
        public void LeftToRightDownloadsTheProjectBlockAndRightToLeftUploadsTheDeviceBlock()
        {
            // With the block on both sides, left to right downloads the project block and right to
            // left uploads the device block.
            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: Ok", "Application.DownloadEx: FC 1" }, Start.Part014.Sync(Block, Block, true));
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "Application.Upload: FC 1" }, Start.Part014.Sync(Block, Block, false));
        }

        [Fact]
        public void ABlockOnOneSideIsLoadedToTheOtherSideOrDeletedFromItsOwn()
        {
            // A null argument is the missing side. Syncing from the side that holds the block
            // loads it across. Syncing from the empty side deletes the block: a project delete on
            // the left, an online delete on the device.
            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: Ok", "Application.DownloadEx: FC 1", "left: FC 1", "right: -" }, Start.Part014Sync.SyncOne(Block, null, true));
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "Application.Upload: FC 1", "left: -", "right: FC 1" }, Start.Part014Sync.SyncOne(null, Block, false));
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "IECPL.Prepare.CommonDelete: FC 1", "left: -", "right: -" }, Start.Part014Sync.SyncOne(Block, null, false));
            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: Ok", "Common.OnlineDelete: FC 1", "left: -", "right: -" }, Start.Part014Sync.SyncOne(null, Block, true));
        }

        [Fact]
        public void BetweenTwoPlcsABlockOnOneSideIsCopiedIntoTheOtherOrDeletedFromItsOwn()
        {
            // Between two PLCs the block is copied into Program blocks. Syncing from an empty left
            // side deletes FC 1 on the right, which leaves both folders empty.
            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: Ok", "left: Program blocks (FC 1)", "right: Program blocks (FC 1)" }, Start.Part014Sync.SyncOffline(Block, null, true));
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "left: Program blocks (FC 1)", "right: Program blocks (FC 1)" }, Start.Part014Sync.SyncOffline(null, Block, false));
            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: Ok", "IECPL.Prepare.CommonDelete: FC 1", "left: Program blocks", "right: Program blocks" }, Start.Part014Sync.SyncOffline(null, Block, true));
        }

        [Fact]
        public void ATagTableOnOneSideIsCopiedBesideTheOtherDefaultTagTableOrDeletedAsTags()
        {
            const string table = "Motors\nstart : Bool %I0.0\n";

            // A tag table is copied next to the other side's Default tag table. Syncing the empty
            // right side to the left deletes the table with Common.Delete.
            Assert.Equal(new[] { "Compare.SyncLeftToRight Motors: Ok", "left: PLC tags (Default tag table, Motors (start))", "right: PLC tags (Default tag table, Motors (start))" },
                Start.Part014Sync.SyncTagTable(table, null, true));
            Assert.Equal(new[] { "Compare.SyncRightToLeft Motors: Ok", "Common.Delete: Motors", "left: PLC tags (Default tag table)", "right: PLC tags (Default tag table)" },
                Start.Part014Sync.SyncTagTable(table, null, false));
        }

        [Fact]
        public void ABlockInAUnitIsCopiedIntoTheUnitOfTheSameNameOnTheOtherPlcOrDeletedFromItsOwnButNotBesideItsNameInAnotherUnit()
        {
            const string unit = "Motors\nauthor Ann\n";

            // A block in a unit goes into the unit of the same name on the other PLC. Right to
            // left removes FC 1 from the left unit but keeps the unit. When the right PLC has FC 1
            // in Pumps, the copy is denied with a message and both trees stay as they were.
            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: Ok", "left: Program units (Motors (Program blocks (FC 1)))", "right: Program units (Motors (Program blocks (FC 1)))" },
                Start.Part014Sync.SyncUnit(unit, Block, true));
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "IECPL.Prepare.CommonDelete: FC 1", "left: Program units (Motors (Program blocks))", "right: Program units" },
                Start.Part014Sync.SyncUnit(unit, Block, false));
            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: CommandDenied", "message: FeedbackBlocklogic.BL_COPY_OBJECT_FROM_UNIT_SYNC_ACTION_DENIED",
                "left: Program units (Motors (Program blocks (FC 1)))", "right: Program units (Pumps (Program blocks (FC 1)))" }, Start.Part014Sync.SyncUnit(unit, Block, true, "Pumps\n"));
        }

        [Fact]
        public void ALibraryTypeIsInstantiatedIntoThePlcReplacingItsBlockOfThatName()
        {
            // The type's version is instantiated into Program blocks. When the PLC already holds
            // FC 1, that block is deleted before the instantiation.
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "Library.Instantiate: FC 1", "left: Program blocks (FC 1)", "right: FC 1 (V1.0.0 (FC 1))" },
                Start.Part014Sync.SyncLibraryType(Block, null));
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "IECPL.Prepare.CommonDelete: FC 1", "Library.Instantiate: FC 1", "left: Program blocks (FC 1)", "right: FC 1 (V1.0.0 (FC 1))" },
                Start.Part014Sync.SyncLibraryType(Block, Block));
        }

        [Fact]
        public void AnOnlineTagOfTheDeviceIsUpdatedIntoTheOfflineTagTable()
        {
            // Syncing a device tag to the left updates the tag table Motors that holds it.
            // Afterwards the tag shows on the left only.
            Assert.Equal(new[] { "Compare.SyncRightToLeft start: Ok", "IECPL.BlockLogic.UpdateOnlineTagsToOffline: Motors", "left: start", "right: -" },
                Start.Part014Sync.SyncOnlineTag("Motors\nstart : Bool %I0.0\n", "start"));
        }

        [Fact]
        public void AWholeUnitIsCopiedIntoTheOtherPlcsProgramUnitsUnlessOneOfItsBlockNamesStandsInAnotherUnitThere()
        {
            const string unit = "Motors\nauthor Ann\n";

            // The final true syncs the whole unit instead of the block. The same name clash with
            // FC 1 in Pumps denies it with the unit-level message.
            Assert.Equal(new[] { "Compare.SyncLeftToRight Motors: Ok", "left: Program units (Motors (Program blocks (FC 1)))", "right: Program units (Motors (Program blocks (FC 1)))" },
                Start.Part014Sync.SyncUnit(unit, Block, true, null, true));
            Assert.Equal(new[] { "Compare.SyncLeftToRight Motors: CommandDenied", "message: FeedbackBlocklogic.BL_COPY_UNIT_FROM_PLC_SYNC_ACTION_DENIED",
                "left: Program units (Motors (Program blocks (FC 1)))", "right: Program units (Pumps (Program blocks (FC 1)))" }, Start.Part014Sync.SyncUnit(unit, Block, true, "Pumps\n", true));
        }
    }
}
