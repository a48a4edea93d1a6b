using Xunit;

namespace Tests.Part014
{
    /// <summary>The status business logic 014's factory makes for a block (on the PLC device or in the project) and the generic property
    /// adapter provider read the compare result of the pair; the project block's status icon shows its state.</summary>
    public class OnlineStatusTests
    {
        [Fact]
        public void BothBlocksShowCompareStateOfThePairAndExplanation()
        {
            const string block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK Init\n#sum := 0;\n";

            var lines = Start.Part014.OnlineStatus(block, block.Replace("#sum := 0;", "#sum := 1;"));

            Assert.Equal(new[]
            {
                "PLC device: state NotConsistent, explanation OfflineEqualToOnline, valid True",
                "project: state NotConsistent, explanation OfflineEqualToOnline, valid True",
                "project IECPLCompareResult: NotConsistent",
                "project status icon: NotConsistent",
            }, lines);
        }
    }
}
