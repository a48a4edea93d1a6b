/*
 * Pairs the blocks of two PLCs, or of a PLC and a library, by name and type. Each left block is
 * reported with its partner and compare result, then blocks found only on the right are listed.
 * The output keeps the left order, so an unmatched left block prints "none" in its place.
 */
using Xunit;

namespace Tests.Part014
{
    /// <summary>014's compare providers pair the blocks of two PLCs, or of a PLC and a library, by name and type for the compare editor, and compare the pairs.</summary>
    public class MatchingTests
    {
        [Fact]
        public void BlocksOfTwoPlcsArePairedByNameAndComparedAndRightOnlyBlocksListed()
        {
            // FC 1 is on both sides with a different statement, FC 2 is only on the left and OB 1
            // only on the right.
            var lines = Start.Part014.MatchPlcs(
                new[] { "FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "FC 2 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n" },
                new[] { "FC 1 SCL 2024-05-02T10:00:00\nNETWORK\n#a := 1;\n", "OB 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n" });

            Assert.Equal(new[] { "FC 1 -> FC 1: Unequal", "FC 2 -> none", "only right: OB 1" }, lines);
        }

        [Fact]
        public void DataBlocksOfTwoPlcsArePairedAndRightOnlyDataBlocksListed()
        {
            // Data blocks follow the same rule even when the left one has no networks. DB 9
            // differs because the right copy declares a member.
            var lines = Start.Part014.MatchPlcs(
                new[] { "DB 9 SCL 2024-05-01T10:00:00\n", "DB 4 SCL 2024-05-01T10:00:00\n" },
                new[] { "DB 9 SCL 2024-05-02T10:00:00\nNETWORK\nx : Int;\n", "DB 7 SCL 2024-05-01T10:00:00\n" });

            Assert.Equal(new[] { "DB 9 -> DB 9: Unequal", "DB 4 -> none", "only right: DB 7" }, lines);
        }

        [Fact]
        public void BlocksArePairedWithLibraryMasterCopiesAndCompared()
        {
            var lines = Start.Part014.MatchWithLibrary(
                new[] { "FC 2 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "OB 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n" },
                new[] { "FC 3 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "FC 1 SCL 2024-05-02T10:00:00\nNETWORK\n#a := 1;\n", "OB 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n" });

            // Library partners are shown as master copies. OB 1, identical in text and timestamp,
            // is Equal, and FC 3 without a project block is listed as only in the library.
            Assert.Equal(new[] { "FC 2 -> none", "FC 1 -> LibraryMasterCopyData FC 1: Unequal", "OB 1 -> LibraryMasterCopyData OB 1: Equal", "only in library: FC 3" }, lines);
        }
    }
}
