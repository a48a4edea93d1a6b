/*
 * Checks that the system library content is kept per PLC family. The resource manager exposes, for
 * each family, a table from numbers to type GUIDs. The library content service builds an
 * instruction tree for a family and asks a filter callback about each element. Both are reached
 * through the library context that the start builds.
 */
using System;
using System.Linq;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part013
{
    /// <summary>015: the system library content read from the shipped content.xml and the services on it, as the start joins them.</summary>
    public class PlcLibraryContentTests
    {
        /// <summary>
        /// The type GUID the tests expect for the timer entry. The tree test uses it both to find
        /// that element and to filter it out.
        /// </summary>
        static readonly Guid Timer = new Guid("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11");

        [Fact]
        public void TheContentIsIndexedPerPlcFamily()
        {
            var content = new LcsResourceManager(Start.Part013.CreateLibraryContext(), true);
            var plc = content.GetPlcInfo("S71500");
            Assert.Equal(Timer, plc.SfbNumHtTypeGuidHt[3]);
            // Exactly two entries for S71500 and none for S7300 show that entries are kept apart
            // per family.
            Assert.Equal(2, plc.SfbNumHtTypeGuidHt.Count);
            Assert.Empty(content.GetPlcInfo("S7300").SfbNumHtTypeGuidHt);
        }

        [Fact]
        public void TheInstructionTreeHoldsTheFamilysElementsThatPassTheFilter()
        {
            var service = (LibraryContentService)((Siemens.Automation.Basics.IWorkingContext)Start.Part013.CreateLibraryContext()).DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
            var folder = (IGuiStructureNode)Assert.Single(service.GetUnprofiledBasicTree(e => LCSFilterResults.NeutralResult, "S71500"));
            Assert.Equal(new[] { "IEC_TIMER", "IEC_COUNTER" }, folder.Children.Select(c => c.NameResId));
            Assert.Equal(Timer, ((IGuiElementNode)folder.Children[0]).TypeGUID);
            // A filter that returns NotAllowed only for the timer's GUID removes that element from
            // every folder. All other elements still get the neutral result.
            Assert.Empty(service.GetUnprofiledBasicTree(e => ((IGuiElementNode)e).TypeGUID == Timer ? LCSFilterResults.NotAllowed : LCSFilterResults.NeutralResult, "S71500").Cast<IGuiStructureNode>().SelectMany(f => f.Children).Where(c => c.NameResId == "IEC_TIMER"));
            // A family without content yields an empty tree, not a folder with no children.
            Assert.Empty(service.GetUnprofiledBasicTree(e => LCSFilterResults.NeutralResult, "S7300"));
        }
    }
}
