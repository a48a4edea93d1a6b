using Xunit;

namespace Tests.Part014
{
    /// <summary>Sync of a compare result (project block with its counterpart on the PLC device) through the host's command processor.</summary>
    public class SyncTests
    {
        [Fact]
        public void LeftToRightDownloadsTheProjectBlockAndRightToLeftUploadsTheDeviceBlock()
        {
            const string block = "FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n";

            Assert.Equal(new[] { "Compare.SyncLeftToRight FC 1: Ok", "Application.DownloadEx: FC 1" }, Start.Part014.Sync(block, block, true));
            Assert.Equal(new[] { "Compare.SyncRightToLeft FC 1: Ok", "Application.Upload: FC 1" }, Start.Part014.Sync(block, block, false));
        }
    }
}
