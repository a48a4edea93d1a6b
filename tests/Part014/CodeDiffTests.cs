using Xunit;

namespace Tests.Part014
{
    /// <summary>014's code block comparer matches the networks of two SCL blocks and diffs their lines into edit scripts.</summary>
    public class CodeDiffTests
    {
        [Fact]
        public void ChangedAndInsertedLinesOfMatchedNetworkAreReported()
        {
            var lines = Start.Part014.CodeDiff(
                "FC 1 SCL 2024-05-01T10:00:00\nNETWORK Init\n#sum := 0;\nNETWORK Loop\nFOR #i := 1 TO 10 DO\n#sum := #sum + #i;\nEND_FOR;\n",
                "FC 1 SCL 2024-05-02T10:00:00\nNETWORK Loop\nFOR #i := 1 TO 20 DO\n#sum := #sum + #i;\nEND_FOR;\n#done := TRUE;\nNETWORK Init\n#sum := 0;\n");

            Assert.Equal("equal: False", lines[0]);
            Assert.Contains("network 1 <-> 2", lines);
            Assert.Contains("network 2 <-> 1", lines);
            Assert.Contains(lines, l => l.StartsWith("  SourceAndTarget source 2.1 target 1.1"));
            Assert.Contains(lines, l => l.StartsWith("  TargetOnly source 2.3 target 1.4"));
        }
    }
}
