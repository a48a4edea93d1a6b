/*
 * Diffs two member declarations given as text, once as a data block and once as a user data type,
 * by filling the kind into a shared template. Members pair by name, and each changed pair or
 * leftover member becomes one edit line with a feedback key.
 */
using Xunit;

namespace Tests.Part014
{
    /// <summary>014's data block and user data type comparers report member changes of two declarations as edit scripts.</summary>
    public class DataDiffTests
    {
        /// <summary>
        /// Against Target, speed changes its type, count loses RETAIN, name exists only here and
        /// limit exists only in Target. Each feedback kind gets one case.
        /// </summary>
        private const string Source = "{0} 2 SCL 2024-05-01T10:00:00\nspeed : INT := 10;\nRETAIN count : DINT;\nname : STRING;\n";
        private const string Target = "{0} 2 SCL 2024-05-02T10:00:00\nspeed : REAL := 10;\ncount : DINT;\nlimit : INT := 5;\n";

        [Fact]
        public void DataBlockMembersAreMatchedByName()
        {
            // The equality line is followed by one entry per differing member. Source members come
            // in source order and the target-only member comes last.
            var lines = Start.Part014Diff.DataDiff(string.Format(Source, "DB"), string.Format(Target, "DB"));

            Assert.Equal(new[]
            {
                "equal: False",
                "Modify source speed : INT := 10; target speed : REAL := 10;: BlockCompareFeedback.ID_DIFFERENT_DATATYPE",
                "Modify source RETAIN count : DINT; target count : DINT;: BlockCompareFeedback.ID_DIFFERENT_RETAIN",
                "SourceOnly source name : STRING; target -: BlockCompareFeedback.ID_MEMBER_ONLY_IN_SOURCE",
                "TargetOnly source - target limit : INT := 5;: BlockCompareFeedback.ID_MEMBER_ONLY_IN_TARGET",
            }, lines);
        }

        [Fact]
        public void UserDataTypesIgnoreRetainSettings()
        {
            // A user data type gives four lines for the same changes because the RETAIN difference
            // is dropped. They are the equality line, the type change, the source-only member and
            // the target-only member.
            var lines = Start.Part014Diff.UserDataTypeDiff(string.Format(Source, "UDT"), string.Format(Target, "UDT"));

            Assert.Equal(4, lines.Count);
            Assert.DoesNotContain(lines, line => line.Contains("ID_DIFFERENT_RETAIN"));
            Assert.Contains("Modify source speed : INT := 10; target speed : REAL := 10;: BlockCompareFeedback.ID_DIFFERENT_DATATYPE", lines);
        }
    }
}
