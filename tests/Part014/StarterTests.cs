/*
 * Drives quick compare through the command processor and checks menus, command states and the
 * compare editor that opens. Helpers take objects as "kind:text" strings, and the prefix decides
 * whether an object is a project document, a device document or a library master copy. A left
 * object is selected first and then compared to. Until that selection exists, the compare-to-left
 * command stays hidden.
 */
using System.Linq;
using Xunit;

namespace Tests.Part014
{
    /// <summary>Quick compare through the host's command processor (the selection command target and the detailed compare starter) and its context menu entries.</summary>
    public class StarterTests
    {
        /// <summary>
        /// A project document, with its name on the first line and its content after it.
        /// </summary>
        private const string Document = "Speeds.xml\n<speeds/>\n";

        [Fact]
        public void ProjectNavigatorMenuOffersQuickCompareForProjectDocumentsOnly()
        {
            // The first argument false stands for the project navigator. Two project documents
            // give the group line and its two entries.
            var menu = Start.Part014.QuickCompareMenu(false, "document:" + Document, "document:Limits.xml\n");

            Assert.Equal(new[] { "QuickCompareMenuGroupLabel [ICO_PE_TbCompare]",
                "  IECPL.BlockLogic.QuickCompare.SelectLeftObject QuickCompareSelectLeftObject [ICO_SPL_QuickCmp_SelLeft] oh-hlp:MenuProgPLC/14144 100",
                "  IECPL.BlockLogic.QuickCompare.CompareToLeftSelection QuickCompareToLeftSelection [ICO_PE_CompareOffUnEqual] oh-hlp:MenuProgPLC/14145 200" }, menu);
            // Mixing a project document with a device document removes all quick compare entries.
            Assert.Equal(new[] { "no quick compare entries" }, Start.Part014.QuickCompareMenu(false, "document:" + Document, "device-document:" + Document));
        }

        [Fact]
        public void LibraryMenuOffersQuickCompareForMasterCopiesOfBlocks()
        {
            // A master copy of a block gives the group line plus two entries, three lines in all.
            // A master copy of a document gives none.
            Assert.Equal(3, Start.Part014.QuickCompareMenu(true, "mastercopy:FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n").Count);
            Assert.Equal(new[] { "no quick compare entries" }, Start.Part014.QuickCompareMenu(true, "mastercopy-document:" + Document));
        }

        [Fact]
        public void CompareToLeftSelectionOpensTheBlockCompareEditorOnBothBlocks()
        {
            // The two blocks differ in number and text, yet both commands return Ok. The block
            // compare editor opens with FC 1 on the left and FC 2 on the right.
            var lines = Start.Part014.QuickCompare("FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "FC 2 SCL 2024-05-02T10:00:00\nNETWORK\n#a := 1;\n");

            Assert.Equal(new[]
            {
                "IECPL.BlockLogic.QuickCompare.SelectLeftObject FC 1: Ok",
                "IECPL.BlockLogic.QuickCompare.CompareToLeftSelection FC 2: Ok",
                "IECPL.BlockEditorFrame.Compare: FC 1 | FC 2",
            }, lines);
        }

        [Fact]
        public void CompareCommandsAreEnabledOnlyForCodeBlocksOfOneType()
        {
            // Before a left object is chosen, compare-to-left is hidden for FB 3. After FC 1 is
            // selected it is disabled, because FB 3 is of another block type, and the detailed
            // compare of that pair is disabled too. Two FCs enable it.
            var lines = Start.Part014Online.CompareEnabled("FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "FB 3 SCL 2024-05-02T10:00:00\nNETWORK\n#a := 1;\n");

            Assert.Equal(new[]
            {
                "IECPL.BlockLogic.QuickCompare.CompareToLeftSelection FB 3: hidden",
                "IECPL.BlockLogic.QuickCompare.SelectLeftObject FC 1: enabled",
                "IECPL.BlockLogic.QuickCompare.SelectLeftObject FC 1 run: Ok",
                "IECPL.BlockLogic.QuickCompare.CompareToLeftSelection FB 3: disabled",
                "Compare.StartDetailed FC 1 | FB 3: disabled",
            }, lines);
            Assert.Equal("Compare.StartDetailed FC 1 | FC 2: enabled",
                Start.Part014Online.CompareEnabled("FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n", "FC 2 SCL 2024-05-02T10:00:00\nNETWORK\n").Last());
        }

        [Fact]
        public void ALibraryTypeIsComparedAsTheBlockOfItsDefaultVersionOfOneLanguage()
        {
            const string right = "FC 2 SCL 2024-05-02T10:00:00\nNETWORK\n";
            // With the third argument true, the right side is a library type. An SCL left block
            // can be compared with it, but an STL one cannot.
            Assert.Equal("Compare.StartDetailed FC 1 | FC 2: enabled", Start.Part014Online.CompareEnabled("FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n", right, true).Last());
            Assert.Equal("Compare.StartDetailed FC 1 | FC 2: disabled", Start.Part014Online.CompareEnabled("FC 1 STL 2024-05-01T10:00:00\nNETWORK\n", right, true).Last());
        }

        [Fact]
        public void CompareOfflineWithOnlineIsOfferedOnlyForABlockWithACounterpartAndOpensTheCompareOfThePair()
        {
            // The first argument is project FC 1 and the second its device counterpart with
            // another statement. The third is FC 2, which has no counterpart. The command is
            // enabled for FC 1 and hidden for FC 2, and running it opens FC 1 against its device
            // copy.
            var lines = Start.Part014Online.CompareOnlineCommand("FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 0;\n", "FC 1 SCL 2024-05-01T10:00:00\nNETWORK\n#a := 1;\n",
                "FC 2 SCL 2024-05-02T10:00:00\nNETWORK\n#a := 0;\n");

            Assert.Equal(new[]
            {
                "IECPL.BlockLogic.QuickCompare.CompareOfflineWithOnline FC 1: enabled",
                "IECPL.BlockLogic.QuickCompare.CompareOfflineWithOnline FC 2: hidden",
                "IECPL.BlockLogic.QuickCompare.CompareOfflineWithOnline FC 1 run: Ok",
                "IECPL.BlockEditorFrame.Compare: FC 1 | FC 1",
            }, lines);
        }
    }
}
