using Xunit;

namespace Tests.Part014
{
    /// <summary>The detailed property compare view of two blocks, as 014's detailed view provider builds it from its descriptions.</summary>
    public class DetailedCompareTests
    {
        [Fact]
        public void RowsShowBothValuesAndMarkTheDifferingTimestamp()
        {
            var lines = Start.Part014.DetailedCompare("FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "FC 1 SCL 2024-05-02T10:00:00\nNETWORK\n#a := 1;\n");

            Assert.Equal("Properties [Siemens.Automation.Basics.Icons.ICO_PE_CompareOffUnEqual]", lines[0]);
            Assert.Contains("    Name: FC 1 | FC 1 [Siemens.Automation.Basics.Icons.ICO_PE_CompareOffEqual]", lines);
            Assert.Contains("  Timestamp [Siemens.Automation.Basics.Icons.ICO_PE_CompareOffUnEqual]", lines);
            Assert.Contains("    CodeModifiedDate: 05/01/2024 10:00:00 | 05/02/2024 10:00:00 [Siemens.Automation.Basics.Icons.ICO_PE_CompareOffUnEqual]", lines);
        }
    }
}
