/*
 * Runs the tag-table comparison on a small table and checks the report lines it returns. The
 * second line carries overall equality, and further lines say for each fingerprint kind whether
 * the two tables agree. With the optional third argument set, the report is per tag instead, under
 * a fixed scenario header.
 */
using Xunit;

namespace Tests.Part014
{
    /// <summary>014's compare manager compares two tag tables by the fingerprints of their tags, constants and comments.</summary>
    public class TagTableCompareTests
    {
        /// <summary>
        /// The first line is the table title. The other three are tags: two have trailing comments
        /// and one has a constant value.
        /// </summary>
        private const string Table = "Motor tags\nstart : Bool %I0.0 // start button\nspeed : Int %MW10\nmax : Int := 100 // limit\n";

        [Fact]
        public void ChangedAddressAndCommentMakeTablesDifferent()
        {
            // Only the address of start and the comment of max change. The address change alone
            // turns NamesAndTypes different, and NamesAndConstants stays equal because no constant
            // changed.
            var lines = Start.Part014Diff.TagTableCompare(Table, Table.Replace("%I0.0", "%I0.1").Replace("// limit", "// upper limit"));

            Assert.Equal("equal: False", lines[1]);
            Assert.Contains("NamesAndTypes: different", lines);
            Assert.Contains("NamesAndConstants: equal", lines);
            Assert.Contains("CommentsNamesAndTypes: different", lines);
        }

        [Fact]
        public void UnderOpennessTheDeviceTableIsComparedTagByTag()
        {
            Assert.Equal(new[] { "scenario: Offline2Online, S7_1200_15000", "equal: True", "Name: equal" }, Start.Part014Diff.TagTableCompare(Table, Table, true));
            Assert.Contains("Name: different", Start.Part014Diff.TagTableCompare(Table, Table.Replace("// limit", "// upper limit"), true));
            Assert.Contains("Name: different", Start.Part014Diff.TagTableCompare(Table, Table.Replace("%MW10", "%MW12"), true));
        }
    }
}
