/*
 * Compares two code blocks, a source and a target, each built from an element factory, and reports
 * whether they match plus per-network, header, interface, supervision and project-language
 * differences as edit scripts. CompareBlocks must run first: it wraps both factories, adjusts the
 * shared option collection, decides overall equality and pairs up networks. The other public
 * methods read those stored wrappers and pairs, and feed their findings through
 * GenerateMessageCell into a feedback context. Comparison switches live in one name/object
 * collection that is tested only against null, and the same instance is handed to both block
 * wrappers and the network matcher.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.FLDiagram.Workspace.IEC;
using Siemens.Welrator.Lang.MetaModel.ProgUnit;
using Siemens.Welrator.Lang.Platform.IEC.Target.CodeUnit;
using Siemens.Welrator.Lang.PLInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface.Internal;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using PLInternal = Siemens.Welrator.Lang.PLInternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /* This Class serves as the block specific (in this case Code Block) implementation for IBlockComparer  */
    internal sealed class S7CodeBlockComparer : DlcBase, IBlockComparer
    {
        /// <summary>
        /// Pairs produced by the last CompareBlocks call. It is reset to null at the start of each
        /// call and is never null once the call returns.
        /// </summary>
        private List<INetworkPair> m_MatchedNetworks;
        /// <summary>
        /// Holds the comparison switches; the defaults are replaced wholesale when a caller passes
        /// its own collection to CompareBlocks.
        /// </summary>
        internal NameObjectCollection InternalComparisonOptions { get; set; } = new NameObjectCollection();
        private CodeBlockWrapper m_SourceBlock;
        private CodeBlockWrapper m_TargetBlock;
        /// <summary>
        /// Lazily filled cache behind SupportedCompileUnitLanguages, emptied and released in
        /// Detach.
        /// </summary>
        private HashSet<ProgrammingLanguage> m_SupportedCompileUnitLanguages;
        /// <summary>
        /// Provides the culture list of a controller target for the project-language checks.
        /// </summary>
        private Helper m_Helper;

        /// <summary>
        /// Constructor
        /// </summary>
        public S7CodeBlockComparer()
        {
            m_Helper = new Helper();
            // Five switches start enabled. Since every check tests only for null, a switch is off
            // only when its key is absent.
            InternalComparisonOptions.Add("CompareInterfaces", true);
            InternalComparisonOptions.Add("CheckDataTypes", true);
            InternalComparisonOptions.Add("CheckInitialValues", true);
            InternalComparisonOptions.Add("CheckRetainAttributes", true);
            InternalComparisonOptions.Add("CompareCodeSection", true);
        }

        /// <summary>
        /// FeedbackContext.
        /// </summary>
        private IFeedbackContext FeedbackContext
        {
            // Null until CompareBlocks has wrapped a source block, so message generation without
            // an explicit context yields no message cell before then.
            get { return m_SourceBlock?.FeedbackContext; }
        }

        /// <summary>
        /// SupportedCompileUnitLanguages. ConMod CompileUnit Languages for Batch.
        /// </summary>
        private HashSet<ProgrammingLanguage> SupportedCompileUnitLanguages
        {
            get
            {
                // Needs m_TargetBlock, so this property is only usable after CompareBlocks has set
                // a target.
                IFeatureSetProvider featuresetProvider = m_TargetBlock.CodeBlock.PLC.FeatureSetProvider;
                // The set is computed on first use and then reused until Detach clears the field,
                // so a later target block with other supported languages would still see the
                // cached set.
                return LazyValue.Get(ref m_SupportedCompileUnitLanguages, () => featuresetProvider.GetFeatureSet<IInternalFeatureSet>().GetSupportedCompileUnitLanguages(m_TargetBlock.CodeBlock).ToHashSet());
            }
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.NetworkPairs"/>
        /// </summary>
        List<INetworkPair> IBlockComparer.NetworkPairs
        {
            get
            {
                return m_MatchedNetworks;
            }
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.SourceBlock"/>
        /// </summary>
        public IBlock SourceBlock
        {
            get
            {
                return m_SourceBlock?.CodeBlock;
            }
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.TargetBlock"/>
        /// </summary>
        public IBlock TargetBlock
        {
            get
            {
                return m_TargetBlock?.CodeBlock;
            }
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.ComparisonOptions"/>
        /// </summary>
        NameObjectCollection IBlockComparer.ComparisonOptions
        {
            get
            {
                return InternalComparisonOptions;
            }
        }

        /// <summary>
        /// CompareBlocks.
        /// Switches for number of networks, networks, interface are integrated and will be used when number n/i is activated
        /// </summary>
        bool IBlockComparer.CompareBlocks(IElementFactory source, IElementFactory target, NameObjectCollection comparisonOptions)
        {
            // Clearing the old pairs first keeps a previous comparison from leaking into this one
            // if a later step throws.
            m_MatchedNetworks = null;
            SetSourceBlock(source);
            SetTargetBlock(target);
            if (comparisonOptions != null)
            {
                // The caller's collection replaces the defaults by reference, so the changes
                // InitializeBlocks makes below also appear in the caller's collection.
                InternalComparisonOptions = comparisonOptions;
            }
            // Must run before any comparison, because it adjusts the switches and gives both
            // wrappers the options they compare with.
            InitializeBlocks();
            // Short-circuit order: header equality first, then the visible header (only when that
            // switch is set), then the project language; a later check is skipped once an earlier
            // one fails.
            bool allEqual = m_SourceBlock.CompareHeaders(this.TargetBlock)
                            && CheckVisibleHeader()
                            && CheckProjectLanguage();

            bool compareNetworks = InternalComparisonOptions["CompareCodeSection"] != null;
            if (compareNetworks)
            {
                // The target side is filtered the same way CompareNetworks filters it, so pair
                // numbers from the matcher index into the same list later.
                List<NetworkInformation> filteredNetworks = GetSupportedComparableNetworks();
                var networkMatcher = new NetworkMatcher(m_SourceBlock.ComparableNetworks, filteredNetworks, InternalComparisonOptions);
                if (allEqual)
                {
                    // Headers already match, so the networks are paired one to one by position as
                    // equal, without running the matcher.
                    m_MatchedNetworks = networkMatcher.SequenceNetworksAsEqual();
                }
                else if (m_SourceBlock.Block.Language == m_TargetBlock.Block.Language)
                {
                    bool checkCommentTitles = InternalComparisonOptions["CheckCommentsAndTitles"] != null;
                    bool checkEmptyBlocks = InternalComparisonOptions["CheckEmptyBlocks"] != null;
                    // Real matching is only possible when both blocks use the same language; the
                    // two flags are read from switches the caller may have added.
                    m_MatchedNetworks = networkMatcher.MatchNetworks(checkCommentTitles, checkEmptyBlocks);
                    // After real matching, equality depends on the matcher, which replaces the
                    // header results computed earlier; the visible header and the project language
                    // still count.
                    allEqual = networkMatcher.AllNetworksAreEquivalentAndOrdered && CheckVisibleHeader() && CheckProjectLanguage();
                }
                else
                {
                    // Different block languages: networks are paired by position only. The extra
                    // leading pair (-1, -1) lets CompareNetworks report the block language
                    // conflict when neither of its networks exists.
                    m_MatchedNetworks = networkMatcher.SequenceNetworksAsEqual();
                    m_MatchedNetworks.Insert(0, new NetworkPair(-1, -1, false));
                }
            }
            bool compareInterfaces = InternalComparisonOptions["CompareInterfaces"] != null;
            // Interfaces are compared only when everything before still matched, so a network
            // difference hides interface differences in the return value.
            if (allEqual && compareInterfaces)
            {
                allEqual = m_SourceBlock.AreInterfaceSectionsEquivalent(m_TargetBlock, InternalComparisonOptions);
            }

            if (m_MatchedNetworks == null)
            {
                // Guarantees NetworkPairs is an empty list rather than null when the code section
                // switch is off.
                m_MatchedNetworks = new List<INetworkPair>(0);
            }
            return allEqual;
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.CompareNetworks(Siemens.Welrator.Plattform.IEC.Target.CodeUnits.INetworkPair)"/>
        /// </summary>
        public List<IEditScript> CompareNetworks(INetworkPair networkPair)
        {
            // Passing null makes every generated message fall back to the source block's feedback
            // context.
            return this.CompareNetworks(networkPair, null);
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.CompareNetworks(Siemens.Welrator.Plattform.IEC.Target.CodeUnits.INetworkPair, Siemens.Welrator.Lang.Util.IFeedbackContext)"/>
        /// </summary>
        public List<IEditScript> CompareNetworks(INetworkPair networkPair, IFeedbackContext feedbackContext)
        {
            if (networkPair == null)
            {
                throw new ArgumentNullException("networkPair");
            }
            var editScripts = new List<IEditScript>();
            // Network numbers in a pair are 1-based, so a pair (3, 5) reads source index 2 and
            // target index 4; the target index addresses the filtered list, not the raw network
            // list.
            int sourceIndex = networkPair.SourceNetwork - 1;
            int targetIndex = networkPair.TargetNetwork - 1;
            MsgAttributes attributes = CreateNetworkMsgAttributes(networkPair);
            List<NetworkInformation> filteredNetworks = GetSupportedComparableNetworks();
            // A pair where one side is absent yields a single insertion or deletion report. When
            // neither side exists, a language conflict is reported only if the block languages
            // differ, otherwise the result is empty.
            if (!networkPair.SourceNetworkExists || !networkPair.TargetNetworkExists) //if one networks is missing, the other one is reported
            {
                if (networkPair.SourceNetworkExists)
                {
                    editScripts.Add(ReportSingleNetwork(true, attributes, feedbackContext));
                }
                else if (networkPair.TargetNetworkExists)
                {
                    editScripts.Add(ReportSingleNetwork(false, attributes, feedbackContext));
                }
                else if (this.SourceBlock.Language != this.TargetBlock.Language)
                {
                    editScripts.Add(ReportLanguageConflict(attributes, feedbackContext));
                }
                return editScripts;
            }

            // Compares the derived indexes, which differ exactly when the 1-based numbers differ;
            // without the CheckNetworkNumbers switch this always passes.
            if (!CompareNetworkNumbers(sourceIndex, targetIndex))
            {
                editScripts.Add(ReportNetworkNumberConflict(attributes, feedbackContext));
            }
            if (!CompareTitles(m_SourceBlock.ComparableNetworks[sourceIndex], filteredNetworks[targetIndex]))
            {
                editScripts.Add(ReportTitleConflict(false, attributes, feedbackContext));
            }
            if (!CompareComments(m_SourceBlock.ComparableNetworks[sourceIndex], filteredNetworks[targetIndex]))
            {
                editScripts.Add(ReportCommentConflict(false, attributes, feedbackContext));
            }
            // Content is compared only between networks of the same programming language;
            // otherwise a single language conflict replaces the detailed comparison.
            if (m_SourceBlock.ComparableNetworks[sourceIndex].ProgrammingLanguage == filteredNetworks[targetIndex].ProgrammingLanguage)
            {
                IList<IEditScript> networksComparisonResult = this.CompareNetworks(m_SourceBlock.ComparableNetworks[sourceIndex].ComparisonModel, filteredNetworks[targetIndex].ComparisonModel, attributes);
                // The detailed comparison returns null when the networks match, hence the guard.
                if (networksComparisonResult != null)
                {
                    editScripts.AddRange(networksComparisonResult);
                }
            }
            else
            {
                editScripts.Add(ReportLanguageConflict(attributes, feedbackContext));
            }
            return editScripts;
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.CompareInterfaces"/>
        /// </summary>
        public List<IEditScript> CompareInterfaces()
        {
            // The interface comparer to load depends on whether the source block is shown in a
            // textual view; both the source and the target core object are passed to it.
            IInterfaceCompare interfaceCompare = WorkingContextExtensionFacade.Instance.TryLoadDlc<IInterfaceCompare>(WorkingContext, PLInternal.BlockInterface.Utilities.IsTextualView(SourceBlock) ? "TextualInterface.InterfaceComparer" : "BlockInterface.InterfaceComparer");
            if (interfaceCompare != null)
            {
                return interfaceCompare.CompareInterfaces(SourceBlock.CoreObject, TargetBlock.CoreObject, FeedbackContext, InternalComparisonOptions);
            }
            // An empty list, not null, is returned when the comparer could not be loaded, so
            // callers can always iterate the result.
            return new List<IEditScript>();
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.CompareVisibleHeader"/>
        /// </summary>
        public List<IEditScript> CompareVisibleHeader(IFeedbackContext feedbackContext)
        {
            var editScripts = new List<IEditScript>();
            // Both blocks come from CompareBlocks, so this throws when that call has not run or
            // got a null factory.
            if (SourceBlock == null || TargetBlock == null)
            {
                throw new System.ArgumentException("SourceBlock or TargetBlock of CompareVisibleHeader does not exist.");
            }
            // Without the CompareVisibleHeader switch the result stays empty even if titles or
            // comments differ.
            if (InternalComparisonOptions["CompareVisibleHeader"] != null)
            {
                var attributes = CreateHeaderMsgAttributes();
                if (!m_SourceBlock.CompareBlockTitle(this.TargetBlock))
                {
                    editScripts.Add(ReportTitleConflict(true, attributes, feedbackContext));
                }
                if (!m_SourceBlock.CompareBlockComment(this.TargetBlock))
                {
                    editScripts.Add(ReportCommentConflict(true, attributes, feedbackContext));
                }
            }
            return editScripts;
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.CompareSupervisions(IFeedbackContext)"/>
        /// </summary>
        public List<IEditScript> CompareSupervisions(IFeedbackContext feedbackContext)
        {
            if (SourceBlock == null || TargetBlock == null)
            {
                throw new System.ArgumentException("SourceBlock or TargetBlock of CompareVisibleHeader does not exist.");
            }
            if (feedbackContext == null)
            {
                throw new ArgumentNullException("feedbackContext");
            }
            var editScripts = new List<IEditScript>();
            // The supervision comparer is loaded by name; when it cannot be loaded, no difference
            // is reported.
            ISupervisionsComparator supervisionsComparator = WorkingContextExtensionFacade.Instance.TryLoadDlc<ISupervisionsComparator>(WorkingContext, "Siemens.Welrator.Lang.ProDiagSv.DOL.Fingerprint.SupervisionsComparator");
            if (supervisionsComparator != null && !supervisionsComparator.IsSupervisionConfigurationEqual(SourceBlock.CoreObject, TargetBlock.CoreObject))
            {
                GetSourceTargetPaths(out string sourcePath, out string targetPath);
                // The location text names whether each side is online or offline and is passed as
                // the first message attribute with an empty second one.
                var places = new MultiLanguageString("ID_TAG_BLOCKS", typeof(Feedback), sourcePath, targetPath).ToString();
                var editScript = new EditScript()
                {
                    Reason = EditReason.Addition,
                    Description = GenerateMessageCell("ID_CHANGE_SUPERVISION", new string[] { places, string.Empty }, feedbackContext)
                };
                editScripts.Add(editScript);
            }
            return editScripts;
        }

        /// <summary>
        /// <see cref="T:Siemens.Welrator.Lang.Plattform.IEC.Target.CodeUnits.IBlockComparer.CompareProjectLanguage"/>
        /// </summary>
        public List<IEditScript> CompareProjectLanguage(IFeedbackContext feedbackContext)
        {
            if (feedbackContext == null)
            {
                throw new System.ArgumentNullException(nameof(feedbackContext));
            }
            if (SourceBlock == null || TargetBlock == null)
            {
                throw new System.ArgumentException("SourceBlock or TargetBlock of CompareProjectLanguage does not exist.");
            }
            var editScripts = new List<IEditScript>();
            // A classic PLC whose target block is not offline is exempt, so an online classic
            // target never produces a language message here, although CheckProjectLanguage, which
            // has no such exemption, can still make CompareBlocks return false.
            if (TargetBlock.PLC.IsClassicPLC
                && IecplUtilitiesFacade.Instance.IsScopeNotOffline(TargetBlock.CoreObject))
            {
                return editScripts;
            }
            CultureInfo sourceLanguage = SourceBlock.ControllerTarget.Context.DefaultLanguage;
            IEnumerable<CultureInfo> targetCultures = m_Helper.GetCultures(TargetBlock.ControllerTarget, true);
            // The source project's default language must be among the target's cultures; for
            // example source "de-DE" against targets "en-US" and "fr-FR" fails and reports both
            // lists.
            if (!targetCultures.Contains(sourceLanguage))
            {

                // The message variant depends only on whether the target block is online or
                // offline.
                string messageId = IecplUtilitiesFacade.Instance.IsScopeNotOffline(TargetBlock.CoreObject) ? "ID_PROJECTLANGUAGE_IS_DIFFERENT_ONLINE" : "ID_PROJECTLANGUAGE_IS_DIFFERENT_OFFLINE";
                var parameters = new object[] { sourceLanguage.Name, string.Join(", ", targetCultures) };
                var attributes = CreateBlockMsgAttributes();
                var editScript = new EditScript()
                {
                    Reason = EditReason.Addition,
                    Description = GenerateMessageCell(messageId, parameters, new string[] { attributes.Modified[0], attributes.Modified[1] }, feedbackContext)
                };
                editScripts.Add(editScript);
            }
            return editScripts;
        }

        private bool CheckProjectLanguage()
        {
            // Boolean form of the CompareProjectLanguage test, used inside CompareBlocks; it
            // applies to every PLC kind.
            CultureInfo sourceLanguage = SourceBlock.ControllerTarget.Context.DefaultLanguage;
            IEnumerable<CultureInfo> targetCultures = m_Helper.GetCultures(TargetBlock.ControllerTarget, true);
            return targetCultures.Contains(sourceLanguage);
        }

        /// <summary>
        /// CompareComments.
        /// </summary>
        private bool CompareComments(NetworkInformation lhs, NetworkInformation rhs)
        {
            // Passes whenever the CheckCommentsAndTitles switch is absent; otherwise the comment
            // values must compare equal.
            return (InternalComparisonOptions["CheckCommentsAndTitles"] == null) || (lhs.Comment == rhs.Comment);
        }

        /// <summary>
        /// CompareTitles.
        /// </summary>
        private bool CompareTitles(NetworkInformation lhs, NetworkInformation rhs)
        {
            // Same switch as the comment check, so titles and comments are always enabled or
            // disabled together.
            return (InternalComparisonOptions["CheckCommentsAndTitles"] == null) || (lhs.Title == rhs.Title);
        }

        private bool CompareNetworkNumbers(int networkNumberLeft, int networkNumberRight)
        {
            // Receives the 0-based indexes; equality matches equality of the original network
            // numbers.
            return (InternalComparisonOptions["CheckNetworkNumbers"] == null) || (networkNumberLeft == networkNumberRight);
        }

        private IEditScript ReportNetworkNumberConflict(MsgAttributes attributes, IFeedbackContext feedbackContext)
        {
            return new EditScript
            {
                Reason = EditReason.Modification,
                Description = GenerateMessageCell("ID_DIFFERENT_NETWORK_NUMBERS", attributes.Modified, feedbackContext)
            };
        }

        /// <summary>
        /// The same routine serves block and network comments; the flag only chooses the message
        /// text.
        /// </summary>
        private IEditScript ReportCommentConflict(bool isBlockComment, MsgAttributes attributes, IFeedbackContext feedbackContext)
        {
            return new EditScript
            {
                Reason = EditReason.Comment,
                Description = GenerateMessageCell(isBlockComment ? "ID_DIFFERENTBLOCKCOMMENTS" : "ID_DIFFERENTCOMMENTS", attributes.Modified, feedbackContext)
            };
        }

        private IEditScript ReportTitleConflict(bool isBlockTitle, MsgAttributes attributes, IFeedbackContext feedbackContext)
        {
            return new EditScript
            {
                Reason = EditReason.Title,
                Description = GenerateMessageCell(isBlockTitle ? "ID_DIFFERENTBLOCKTITLES" : "ID_DIFFERENTTITLES", attributes.Modified, feedbackContext)
            };
        }

        private IEditScript ReportLanguageConflict(MsgAttributes attributes, IFeedbackContext feedbackContext)
        {
            return new EditScript
            {
                Reason = EditReason.KeyConflict,
                Description = GenerateMessageCell("ID_DIFFERENTLANGUAGES", attributes.Modified, feedbackContext)
            };
        }

        /// <summary>
        /// A network present on one side only is reported as a deletion when it exists only in the
        /// source and as an insertion when it exists only in the target, each with that side's
        /// attributes.
        /// </summary>
        private IEditScript ReportSingleNetwork(bool isSourceNetwork, MsgAttributes attributes, IFeedbackContext feedbackContext)
        {
            var editScript = new EditScript();
            if (isSourceNetwork)
            {
                editScript.Reason = EditReason.Deletion;
                // Zero is stored as the navigation object for the source side.
                editScript.SourceObject = 0; //used for navigation
                editScript.Description = GenerateMessageCell("ID_SOURCE_NETWORK", attributes.Source, feedbackContext);
            }
            else
            {
                editScript.Reason = EditReason.Insertion;
                editScript.TargetObject = 0; //used for navigation
                editScript.Description = GenerateMessageCell("ID_TARGET_NETWORK", attributes.Target, feedbackContext);
            }
            return editScript;
        }

        private IMessageCell GenerateMessageCell(string messageId, string[] attributes, IFeedbackContext feedbackContext)
        {
            return this.GenerateMessageCell(messageId, null, attributes, feedbackContext);
        }

        private IMessageCell GenerateMessageCell(string messageId, object[] parameters, string[] attributes, IFeedbackContext feedbackContext)
        {
            IMessageCell mc = null;
            // An explicit context wins; otherwise the source block's context is used, and with
            // neither, the method returns null and logs nothing.
            IFeedbackContext feedbackCtx = feedbackContext ?? this.FeedbackContext;
            // Message parameters are wrapped only when given, so the two-argument overload logs
            // with no parameters at all.
            MessageCellParameters mParam = parameters != null ? new MessageCellParameters(null, parameters) : null;
            if (feedbackCtx != null)
            {
                mc = feedbackCtx.Log("BlockCompareFeedback", messageId, DisplayStrategy.Both, mParam, attributes);
            }
            return mc;
        }

        private IList<IEditScript> CompareNetworks(List<IBaseComparison> source, List<IBaseComparison> target, MsgAttributes attributes)
        {
            // The complete comparer yields a return code; only Mismatch leads to edit scripts, any
            // other code returns null.
            IComparer comparer = new CompleteComparer();
            IList<IEditScript> editScripts = null;
            var result = comparer.Compare(source, target);
            if (result.ReturnCode == CompareResult.CompareReturnCodes.Mismatch)
            {
                foreach (IBaseComparison segmentPair in source)
                {
                    IReportable reportable = segmentPair.SubConflictReporter;
                    if (reportable is SegmentReporter)
                    {
                        ISTXSegment seg = ((SegmentReporter)reportable).Segment.STXSegment;
                        // If any segment needs its line rechecked, the detailed report is skipped
                        // and a single KeyConflict script without a description is returned
                        // instead.
                        if (seg.LineNeedsRecheck)
                        {
                            return new List<IEditScript>
                                       {
                                           new EditScript
                                               {
                                                   Reason = EditReason.KeyConflict
                                               }
                                       };
                        }
                    }
                }
                // The report uses the source block's feedback context, not the one passed to the
                // public CompareNetworks.
                var reportGenerator = new ReportGenerator(FeedbackContext, "BlockCompareFeedback", attributes);
                editScripts = reportGenerator.Generate(result.Results, source, target);
            }
            return editScripts;
        }

        private void InitializeBlocks()
        {
            // Applies to source blocks whose type is none of STRUCT, DB or OB.
            if (m_SourceBlock.Block != null && m_SourceBlock.Block.Blocktype != BlockClass.STRUCT && m_SourceBlock.Block.Blocktype != BlockClass.DB && m_SourceBlock.Block.Blocktype != BlockClass.OB)
            {
                // The else branch removes at most one switch per call: with the defaults, the
                // first call drops CheckInitialValues and a second call on the same collection
                // then drops CheckRetainAttributes.
                if (InternalComparisonOptions["CheckInitialValues"] != null)
                {
                    InternalComparisonOptions.Remove("CheckInitialValues");
                }
                else if (InternalComparisonOptions["CheckRetainAttributes"] != null)
                {
                    InternalComparisonOptions.Remove("CheckRetainAttributes");
                }
            }
            if (m_TargetBlock.Block != null)
            {
                if (m_TargetBlock.Block.Blocktype != BlockClass.STRUCT && m_TargetBlock.Block.Blocktype != BlockClass.DB && m_TargetBlock.Block.Blocktype != BlockClass.OB)
                {
                    if (InternalComparisonOptions["CheckFloatingComments"] != null)
                    {
                        // Floating comments are checked unless the target is both in a classic
                        // target context and an online block; an existing value is overwritten,
                        // not kept.
                        InternalComparisonOptions["CheckFloatingComments"] = !m_TargetBlock.Block.IsClassicTargetContext() || !m_TargetBlock.Block.IsOnlineBlock();
                    }
                    else
                    {
                        InternalComparisonOptions.Add("CheckFloatingComments", !m_TargetBlock.Block.IsClassicTargetContext() || !m_TargetBlock.Block.IsOnlineBlock());
                    }
                }
            }
            // Both wrappers share this one instance, so any later change to the options affects
            // source and target alike.
            m_SourceBlock.ComparisonOptions = InternalComparisonOptions;
            m_TargetBlock.ComparisonOptions = InternalComparisonOptions;
        }

        private void SetSourceBlock(IElementFactory sourceFactory)
        {
            // A null factory leaves the wrapper null, which the later dereferences in
            // CompareBlocks do not guard against.
            m_SourceBlock = sourceFactory != null ? new CodeBlockWrapper(sourceFactory) : null;
        }

        private void SetTargetBlock(IElementFactory targetFactory)
        {
            m_TargetBlock = targetFactory != null ? new CodeBlockWrapper(targetFactory) : null;
        }

        /// <summary>
        /// CheckVisibleHeader.
        /// </summary>
        private bool CheckVisibleHeader()
        {
            // Without the CompareVisibleHeader switch the visible header counts as equal.
            bool equal = true;
            if (InternalComparisonOptions["CompareVisibleHeader"] != null)
            {
                equal = m_SourceBlock.CheckVisibleHeader(this.TargetBlock);
            }
            return equal;
        }

        private MsgAttributes CreateBlockMsgAttributes()
        {
            string sourcePath, targetPath;
            GetSourceTargetPaths(out sourcePath, out targetPath);
            return new BlockMsgAttributes(sourcePath, targetPath);
        }

        private MsgAttributes CreateHeaderMsgAttributes()
        {
            string sourcePath, targetPath;
            GetSourceTargetPaths(out sourcePath, out targetPath);
            return new HeaderMsgAttributes(sourcePath, targetPath);
        }

        private MsgAttributes CreateNetworkMsgAttributes(INetworkPair networkPair)
        {
            string sourcePath, targetPath;
            GetSourceTargetPaths(out sourcePath, out targetPath);
            return new NetworkMsgAttributes(sourcePath, targetPath, networkPair);
        }

        private void GetSourceTargetPaths(out string sourcePath, out string targetPath)
        {
            // Each side is labeled online or offline from its own core object; both labels are
            // localized strings and used as message locations.
            sourcePath = (IecplUtilitiesFacade.Instance.IsScopeNotOffline(SourceBlock.CoreObject)) ? new MultiLanguageString("ID_TAG_ONLINE", typeof(Feedback)).ToString() : new MultiLanguageString("ID_TAG_OFFLINE", typeof(Feedback)).ToString();
            targetPath = (IecplUtilitiesFacade.Instance.IsScopeNotOffline(TargetBlock.CoreObject)) ? new MultiLanguageString("ID_TAG_ONLINE", typeof(Feedback)).ToString() : new MultiLanguageString("ID_TAG_OFFLINE", typeof(Feedback)).ToString();
        }

        private List<NetworkInformation> GetSupportedComparableNetworks()
        {
            List<NetworkInformation> filteredNetworks = m_TargetBlock.ComparableNetworks;
            // Filtering applies only to LAD and FBD target blocks; any other block language keeps
            // every comparable target network.
            bool isSupportedBlockLanguage = m_TargetBlock.CodeBlock.Language.Equals(ProgrammingLanguage.LAD) || m_TargetBlock.CodeBlock.Language.Equals(ProgrammingLanguage.FBD);
            if (SupportedCompileUnitLanguages != null && isSupportedBlockLanguage)
            {
                // Keeps only networks whose language appears in the supported compile unit set, so
                // the returned list can be shorter than the raw one and indexes shift.
                filteredNetworks = filteredNetworks.Where(networkInformation => SupportedCompileUnitLanguages.Contains(networkInformation.ProgrammingLanguage)).ToList();
            }
            return filteredNetworks;
        }

        /// <summary>
        /// Free all resources associated with this class.
        /// </summary>
        protected override void Detach()
        {
            // Releases the cached language set so a later use recomputes it from the current
            // target block.
            if (m_SupportedCompileUnitLanguages != null)
            {
                m_SupportedCompileUnitLanguages.Clear();
                m_SupportedCompileUnitLanguages = null;
            }
            base.Detach();
        }

    }
}
