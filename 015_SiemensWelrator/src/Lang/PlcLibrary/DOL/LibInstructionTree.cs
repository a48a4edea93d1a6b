/*
 * Builds the root of a library instruction tree, grouped into sections. Create turns the
 * programming language into a language string and asks the content service for a basic tree,
 * filtering each element by tree type, language and mnemonic. The constructor then groups the
 * returned GUI nodes into one section node per section, keeps only the requested sections, and
 * sorts them by section value. The root exposes those sections as a read-only indexed list. It
 * also carries the PLC info, version service and merged flag, and passes itself to each section
 * node it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using static Siemens.Welrator.PlcLanguages.BlockLogic.LCSDefines;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    internal sealed class LibInstructionTree : IPlcLibInstructionTree
    {
        public LibInstructionTree(
            IGuiNode[] nodes, LibTreeSection elements,
            IPlcLibServiceProvider services,
            bool     allLanguagesMerged)
        {
            // PLC and VersionService are assigned before Children is built, so they are already
            // set when GetSectionNodes constructs section nodes with this tree.
            PLC            = services.PLC;
            VersionService = services.VersionService;

            Children     = GetSectionNodes(nodes, elements);
            MergedTree = allLanguagesMerged;
        }

        # region Factory map instructionOfLanguage to isUsed
        
        /// <summary>
        /// ProgrammingLanguage.Unknown maps to a null language string, which turns off the language
        /// check in Filter and sets MergedTree to true. Every other mapped language yields a tree
        /// restricted to that language.
        /// </summary>
        public static LibInstructionTree Create(
            IPlcLibServiceProvider services,
            ProgrammingLanguage    language,
            Mnemonic               mnemonic,
            LibTreeSection         sectionFilter)
        {
            var langString = MapLanguage(language);
            var filterMethod = new FilterCallBack(c => Filter(c, langString, mnemonic));
            var nodes        = services.ContentService.GetBasicTree(filterMethod, services.PLC.ControllerTarget);
            return new LibInstructionTree(nodes, sectionFilter, services, language == ProgrammingLanguage.Unknown);
        }

        /// <summary>
        /// Several enum values collapse to one string, for example KOP, KOP_INLINE and FUP_KOP all
        /// give "LAD", and SFC and IECSFC both give "GRAPH". Any value not listed throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string MapLanguage(ProgrammingLanguage language)
        {
            switch (language)
            {
                case ProgrammingLanguage.Unknown:
                    return null;
                case ProgrammingLanguage.AWL:
                case ProgrammingLanguage.SoftKnetPLK:
                    return "STL";
                case ProgrammingLanguage.SCL:
                    return "SCL";
                case ProgrammingLanguage.CFC:
                    return "CEM";
                case ProgrammingLanguage.SFC:
                case ProgrammingLanguage.IECSFC:
                    return "GRAPH";
                case ProgrammingLanguage.KOP:
                case ProgrammingLanguage.KOP_INLINE:
                case ProgrammingLanguage.KOP_INLINE_DEPRECATED:
                case ProgrammingLanguage.FUP_KOP:
                    return "LAD";
                case ProgrammingLanguage.FUP:
                case ProgrammingLanguage.FUP_INLINE:
                case ProgrammingLanguage.FUP_INLINE_DEPRECATED:
                case ProgrammingLanguage.HiGraph:
                case ProgrammingLanguage.IECHiGraph:
                    return "FBD";
                default:
                    throw new ArgumentOutOfRangeException("language", language, null);
            }
        }

        /// <summary>
        /// Decides visibility per element by returning either NotVisible or All; the checks run in
        /// order and the first failing one hides the element.
        /// </summary>
        private static LCSFilterResults Filter(IFilterElement element,
                                              string         language,
                                              Mnemonic       mnemonic)
        {
            if (element == null) throw new ArgumentNullException("element");

            // Filter out EntryElements (and main blocks)
            var treeType = element.TreeType;
            // Elements with these two tree types are always hidden, whatever the language or
            // mnemonic.
            if (treeType == @"Not Visible In A Tree" || treeType == @"Add New DB"
               )
                return LCSFilterResults.NotVisible;

            // Filter out unneeded languages (i.e. same language blocks)
            if (language.IsNotEmpty() && !element.ProgrammingLanguages.Any(c => c.Equals(language, StringComparison.OrdinalIgnoreCase)))
            {
                // Reached when a language was given and none of the element's programming
                // languages equals it ignoring case, so "lad" on an element matches "LAD".
                return LCSFilterResults.NotVisible;
            }

            // Filter out wrong Mnemonics
            if (mnemonic!= Mnemonic.Unknown && element.AdditionalArguments != null)
            {
                // AdditionalArguments is read as rows of key/value pairs in columns 0 and 1. The
                // key is compared ignoring case, while the value is compared to
                // mnemonic.ToString() case-sensitively. Rows whose value is "None" count as having
                // no mnemonic.
                var matrix = element.AdditionalArguments;
                // Maybe there is a better way to find the mnemonic argument
                var found = false;
                var hasMnemonic = false;
                for (int i = 0; i <= matrix.GetUpperBound(0); i++)
                {
                    if (!matrix[i, 0].Equals(@"Siemens.Welrator.IECPL.Mnemonic",
                                            StringComparison.OrdinalIgnoreCase)) continue;

                    var v = matrix[i, 1];
                    if (v == @"None") continue;
                    hasMnemonic = true;
                    
                    if (v.Equals(mnemonic.ToString()))
                    {
                        found = true;
                        break;
                    }
                }
                // An element is hidden only if it declares at least one real mnemonic and none of
                // them match. Elements without mnemonic rows, or whose rows are all "None", stay
                // visible.
                if (hasMnemonic && !found)
                    return LCSFilterResults.NotVisible;
            }

            return LCSFilterResults.All;
        }

        # endregion

        # region ILibTreeNodeBase
        public LibTreeNodeType Type
        {
            get { return LibTreeNodeType.Root; }
        }
        # endregion

        # region IEnumerable

        public IEnumerator<ILibTreeNode> GetEnumerator() { return Children.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        # endregion

        # region IList

        // Note: Avoid the same name as in <see cref="LibTreeSectionNode"/>
        private IList<ILibTreeNode> Children { get; }

        /// <summary>
        /// Index and Count go straight to the sorted section list, so index 0 is the section with
        /// the lowest LibTreeSection value.
        /// </summary>
        public ILibTreeNode this[int index] { get { return Children[index]; } }

        public int Count { get { return Children.Count; } }
        # endregion

        internal IPLCInfo PLC { get; }
        internal ILibraryVersionServiceInternal VersionService { get; }
        /// <summary>
        /// MergedTree is true only when Create was called with ProgrammingLanguage.Unknown, meaning
        /// instructions of all languages are in one tree.
        /// </summary>
        internal bool MergedTree { get; }


        # region Section handling

        /// <summary>
        /// Groups nodes by section in one pass. The first node of a section creates its section
        /// node with that node's tree-type string, and later nodes of the same section are appended
        /// in input order. Nodes in section None or outside filterSection are dropped, and each
        /// kept node is cast to IGuiStructureNode before it is added.
        /// </summary>
        private List<ILibTreeNode> GetSectionNodes(IGuiNode[] nodes, LibTreeSection filterSection)
        {
            var result = new PEDictionary<LibTreeSection, LibTreeSectionNode>();

            foreach (var guiNode in nodes)
            {
                var sectionPair = GetSection(guiNode);
                // FilterSection handling
                var section = sectionPair.Item1;
                if (section == LibTreeSection.None ||
                    !Helper.Has(filterSection, section))
                    continue;

                LibTreeSectionNode foundSection;
                if (!result.TryGetValue(section, out foundSection))
                {
                    foundSection = new LibTreeSectionNode(this, sectionPair.Item2, section);
                    result.Add(section, foundSection);
                }

                foundSection.Add((IGuiStructureNode)guiNode);
            }
            // Sorting on the difference of section values orders sections ascending, independent
            // of the order in which they first appeared in nodes.
            var children =  result.Values.Select(c=>c).ToList<ILibTreeNode>();
            //now sort
            children.Sort((x, y) => (int)(x.Section -  y.Section));
            return children;
        }

        /// <summary>
        /// Returns the section paired with the tree-type string it came from. An element node with
        /// a filter element answers directly; any other node is treated as a structure node and
        /// resolved through its first child.
        /// </summary>
        private static Tuple<LibTreeSection,string> GetSection(IGuiNode guiNode)
        {
            // We want to store the section to the exact position in the set so that re-iterating it 
            // once will re-create the tree in the exact order as given by
            var element = guiNode as IGuiElementNode;
            if ((element?.FilterElement) != null)
            {
                return GetLibrarySection(element.FilterElement.TreeType).MakeTuple(element.FilterElement.TreeType);
            }

            // Recurse down as long as we've found an element
            var guiStructureNode = (IGuiStructureNode)guiNode;
            // Only the first child is inspected, so a structure node's section is decided by its
            // leftmost descendant element.
            return GetSection(guiStructureNode.Children.First());
        }

        /// <summary>
        /// Unknown tree types map to None, which GetSectionNodes skips, so their nodes never appear
        /// in the tree.
        /// </summary>
        private static LibTreeSection GetLibrarySection(string treeType)
        {
            switch (treeType)
            {
                case @"Basic Instructions":
                    return LibTreeSection.Basic;
                case @"Extended Instructions":
                    return LibTreeSection.Extended;
                case @"Technology":
                    return LibTreeSection.Technology;
                case @"Communication":
                    return LibTreeSection.Communication;
                case @"Optional Instructions":
                    return LibTreeSection.Optional;
                default:
                    return LibTreeSection.None;
            }
        }

        # endregion
    }
}
