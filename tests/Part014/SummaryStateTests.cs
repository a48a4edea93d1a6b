using Xunit;

namespace Tests.Part014
{
    /// <summary>The program blocks folder sums up the compare states of its blocks (014's summary state through the property adapter provider).</summary>
    public class SummaryStateTests
    {
        [Fact]
        public void FolderWithChangedBlockIsNotConsistent()
        {
            const string block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK Init\n#sum := 0;\n";

            Assert.Equal("state NotConsistent, explanation OfflineEqualToOnline, valid True",
                Start.Part014.FolderSummaryState(block, block.Replace("#sum := 0;", "#sum := 1;")));
        }
    }
}
