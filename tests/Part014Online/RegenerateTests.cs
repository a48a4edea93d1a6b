/*
 * Reads hex binaries of uploaded classic blocks and passes them to the regenerate helper. The
 * helper takes the binary, a numeric offset, and optionally a block kind, a network count and an
 * interface-only flag. The returned lines say whether the body or the interface was regenerated,
 * which interface bytes were handed on, and the STL networks with their operand references. They
 * also show the regeneration flags afterwards. An offset that would run past the end, or a network
 * count that does not match the binary's table, leaves nothing regenerated.
 */
using System.IO;
using Xunit;

namespace Tests.Part014Online
{
    /// <summary>014 regenerates a classic block uploaded from the PLC from its binary.</summary>
    public class RegenerateTests
    {
        private static readonly string Binary = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Part014Online", "db1.hex"));

        [Fact]
        public void InterfaceDataAfterTheHeaderIsHandedToTheBlockInterfaceOnce()
        {
            // With the default kind and offset 36, the interface bytes are handed over. Afterwards
            // neither body nor interface is flagged as needing regeneration.
            var lines = Start.Part014Online.Regenerate(Binary, 36);
            Assert.Equal("interface data: 01 02 13 24 at 2026-12-01 08:00:00Z", lines[2]);
            Assert.Equal("body needs regeneration: False", lines[4]);
            Assert.Equal("interface needs regeneration: False", lines[7]);

            // interface data that would run past the end of the binary: nothing regenerated
            Assert.Equal("body regenerated: False", Start.Part014Online.Regenerate(Binary, 78)[1]);
        }

        [Fact]
        public void TheInterfaceAloneIsRegeneratedFromTheInterfaceSectionOfTheBinary()
        {
            string binary = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Part014Online", "fc1.hex"));
            Assert.Equal(new[] { "interface regenerated: True", "interface data: 01 02 13 24 05 06 07 08 09 0A at 2026-12-01 08:00:00Z" },
                Start.Part014Online.Regenerate(binary, 36, "FC", 2, true).GetRange(1, 2));
            Assert.Equal(new[] { "interface regenerated: False", "interface data: none" }, Start.Part014Online.Regenerate(Binary, 78, interfaceOnly: true).GetRange(1, 2));
        }

        [Fact]
        public void CodeBlockNetworksAreRegeneratedIntoStlWithTheirReferences()
        {
            string binary = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Part014Online", "fc1.hex"));
            var lines = Start.Part014Online.Regenerate(binary, 36, "FC", 2);
            Assert.Equal(new[]
            {
                "body regenerated: True",
                "interface data: 01 02 13 24 05 06 07 08 09 0A at 2026-12-01 08:00:00Z",
                "network 1: A I 0.1; AN M 2.3; = Q 4.0 (references I 0.1 at 1.1, M 2.3 at 1.2, Q 4.0 at 1.3)",
                "network 2: L MW 10; L 5; +I; T QW 2 (references MW 10 at 2.1, QW 2 at 2.4)",
                "ident manager registered for WriteAccess, ExclusiveAccess, ExclusiveAccess, WriteAccess; time stamps locked now: 0",
                "body needs regeneration: False",
            }, lines.GetRange(1, 6));

            // a binary whose network table does not match the block's networks: no code regenerated
            Assert.Equal("body regenerated: False", Start.Part014Online.Regenerate(binary, 36, "FC", 1)[1]);
        }
    }
}
