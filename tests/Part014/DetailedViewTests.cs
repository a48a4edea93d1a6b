using System.Linq;
using Xunit;

namespace Tests.Part014
{
    /// <summary>The detailed compare view reads its embedded descriptions through 014's own parser and provider.</summary>
    public class DetailedViewTests
    {
        [Fact]
        public void EmbeddedDescriptionParsesAndProviderOffersItsCriteria()
        {
            var lines = Start.Part014.DetailedView("TagTable");

            Assert.StartsWith("container TagTable criterion None types ", lines[0]);
            Assert.Contains("    container TagTable.Tags criterion Tags", lines);
            Assert.Contains("      property TagTable.Tags.TagCount -> TagCount", lines);
            Assert.Equal("criteria: General, Timestamp, Tags", lines.Last());
        }
    }
}
