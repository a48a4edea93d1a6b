/*
 * Feeds two block texts to the code comparer and checks the lines it reports. The report holds an
 * equality line, one "network a <-> b" line per network pairing, and indented edit-script entries
 * with a kind and source and target positions. When compare options are passed as extra arguments,
 * the entries also carry a feedback key. A block text is a header of kind, number, language and
 * timestamp, followed by NETWORK lines and their statements.
 */
using System.Linq;
using Xunit;

namespace Tests.Part014
{
    /// <summary>014's code block comparer matches the networks of two SCL blocks and diffs their lines into edit scripts.</summary>
    public class CodeDiffTests
    {
        [Fact]
        public void ChangedAndInsertedLinesOfMatchedNetworkAreReported()
        {
            // The source has networks Init then Loop. The target swaps them, raises the loop bound
            // from 10 to 20 and appends a line to Loop. Networks pair by content across the swap,
            // so source 1 meets target 2 and source 2 meets target 1.
            var lines = Start.Part014.CodeDiff(
                "FC 1 SCL 2024-05-01T10:00:00\nNETWORK Init\n#sum := 0;\nNETWORK Loop\nFOR #i := 1 TO 10 DO\n#sum := #sum + #i;\nEND_FOR;\n",
                "FC 1 SCL 2024-05-02T10:00:00\nNETWORK Loop\nFOR #i := 1 TO 20 DO\n#sum := #sum + #i;\nEND_FOR;\n#done := TRUE;\nNETWORK Init\n#sum := 0;\n");

            Assert.Equal("equal: False", lines[0]);
            Assert.Contains("network 1 <-> 2", lines);
            Assert.Contains("network 2 <-> 1", lines);
            Assert.Contains(lines, l => l.StartsWith("  SourceAndTarget source 2.1 target 1.1"));
            Assert.Contains(lines, l => l.StartsWith("  TargetOnly source 2.3 target 1.4"));
        }

        [Fact]
        public void IdenticalNetworksKeepThePairingThatShiftsThemLeast()
        {
            // the first of two identical networks was deleted: the second pairs with the one that is left
            var lines = Start.Part014.CodeDiff("FC 1 SCL 2024-05-01T10:00:00\nNETWORK A\n#a := 0;\nNETWORK B\n#b := 1;\nNETWORK A\n#a := 0;\n",
                "FC 1 SCL 2024-05-02T10:00:00\nNETWORK B\n#b := 1;\nNETWORK A\n#a := 0;\n");

            // -1 marks a source network left without a partner. The first A is unpaired, B meets
            // target 1 and the second A meets target 2, so the order of the remaining networks is
            // kept.
            Assert.Equal(new[] { "network 1 <-> -1", "network 2 <-> 1", "network 3 <-> 2" }, lines.Where(l => l.StartsWith("network")));
        }

        [Fact]
        public void StatementListOperandsAreComparedByAddressAndWhitespaceOnRequest()
        {
            const string source = "FC 1 STL 2024-05-01T10:00:00\nNETWORK\nA \"Start\"%I0.0\nAN \"Stop\"%I0.1\n= \"Motor\"%Q0.0\nM1: JC M1\n";
            // The target renames Start to Begin at the same address, moves Stop from I0.1 to I0.2,
            // adds a space after the label and changes the timestamp.
            string target = source.Replace("01T", "02T").Replace("Start", "Begin").Replace("I0.1", "I0.2").Replace("M1: ", "M1:  ");

            // the renamed tag keeps its address (symbols are compared on request); the moved tag differs
            Assert.Equal(new[] { "equal: False", "network 1 <-> 1", "  SourceAndTarget source 1.2.3 target 1.2.3: BlockCompareFeedback.OPERAND.SourceAndTarget" },
                Start.Part014.CodeDiff(source, target, "CompareCodeSection"));
            Assert.Contains("  SourceAndTarget source 1.4.3 target 1.4.3: BlockCompareFeedback.WHITESPACE.SourceAndTarget",
                Start.Part014.CodeDiff(source, target, "CompareCodeSection", "CheckWhitespace"));
        }

        [Fact]
        public void GraphicElementsAreComparedByTypeAndPins()
        {
            const string source = "FB 2 LAD 2024-05-01T10:00:00\nNETWORK\nContact \"Start\"%I0.0\nCoil \"Motor\"%Q0.0\nNETWORK\nADD:Int IN1=#a IN2=5 -> OUT=#sum\n";

            Assert.Equal(new[] { "equal: False", "network 1 <-> 1", "network 2 <-> 2", "  SourceAndTarget source 2.1 target 2.1: BlockCompareFeedback.CALL.SourceAndTarget" },
                Start.Part014.CodeDiff(source, source.Replace("01T", "02T").Replace("Int", "DInt"), "CompareCodeSection"));
            Assert.Contains("  SourceAndTarget source 1.1.IN.op target 1.1.IN.op: BlockCompareFeedback.OPERAND.SourceAndTarget",
                Start.Part014.CodeDiff(source, source.Replace("01T", "02T").Replace("I0.0", "I0.3"), "CompareCodeSection"));
        }
    }
}
