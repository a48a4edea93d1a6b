using System.IO;
using Xunit;

namespace Tests.Part014Online
{
    /// <summary>014 regenerates a classic data block uploaded from the PLC from its binary.</summary>
    public class RegenerateTests
    {
        private static readonly string Binary = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Part014Online", "db1.hex"));

        [Fact]
        public void InterfaceDataAfterTheHeaderIsHandedToTheBlockInterfaceOnce()
        {
            var lines = Start.Part014Online.Regenerate(Binary, 36);
            Assert.Equal("interface data: 01 02 13 24 at 2026-12-01 08:00:00Z", lines[2]);
            Assert.Equal("body needs regeneration: False", lines[4]);
            Assert.Equal("interface needs regeneration: False", lines[7]);

            // interface data that would run past the end of the binary: nothing regenerated
            Assert.Equal("body regenerated: False", Start.Part014Online.Regenerate(Binary, 78)[1]);
        }
    }
}
