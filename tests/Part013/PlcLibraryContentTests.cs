using System;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part013
{
    /// <summary>015: the system library content read from the shipped content.xml and the services on it, as the start joins them.</summary>
    public class PlcLibraryContentTests
    {
        static readonly Guid Timer = new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11");

        [Fact]
        public void TheContentIsIndexedPerPlcFamily()
        {
            var content = new LcsResourceManager(Start.Part013.CreateLibraryContext(), true);
            var plc = content.GetPlcInfo("S71500");
            Assert.Equal(Timer, plc.SfbNumHtTypeGuidHt[3]);
            Assert.Equal(2, plc.SfbNumHtTypeGuidHt.Count);
            Assert.Empty(content.GetPlcInfo("S7300").SfbNumHtTypeGuidHt);
        }
    }
}
