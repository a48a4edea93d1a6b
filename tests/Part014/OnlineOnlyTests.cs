using Xunit;

namespace Tests.Part014
{
    /// <summary>014's online-only blocks extension lists the device blocks that have no counterpart in the project.</summary>
    public class OnlineOnlyTests
    {
        [Fact]
        public void DeviceBlocksWithoutProjectCounterpartAreListed()
        {
            const string block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#x := 1;\n";

            var names = Start.Part014.OnlineOnlyBlocks(block, block, "FB 7 SCL 2024-05-01T10:00:00\nNETWORK\n#y := 2;\n");

            Assert.Equal(new[] { "FB 7" }, names);
        }
    }
}
