using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.UserProjectManagement.BL;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.PLInterface.Services;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	/// <summary>
	/// Provides method that allow comparison of two S7 data block.
	/// </summary>
	internal sealed class S7DataBlockComparer : DlcBase, IBlockComparer
	{
		#region Internal members

		/// <summary>
		/// Wrapper of the source block
		/// </summary>
		private BlockWrapper m_SourceBlock;

		/// <summary>
		/// Wrapper of the target block
		/// </summary>
		private BlockWrapper m_TargetBlock;

		/// <summary>
		/// Helper for reading the available cultures
		/// </summary>
		private readonly Helper m_Helper;

		/// <summary>
		/// Initializes a new instance with the default comparison options
		/// </summary>
		public S7DataBlockComparer()
		{
			// The options are read by presence, not by value, so adding an entry here switches the
			// check on.
			InternalComparisonOptions.Add("CompareInterfaces", true);
			InternalComparisonOptions.Add("CheckDataTypes", true);
			InternalComparisonOptions.Add("CheckInitialValues", true);
			InternalComparisonOptions.Add("CheckRetainAttributes", true);
			// The helper supplies the target controller's culture list for the project language
			// check.
			m_Helper = new Helper();
		}

		/// <summary>
		/// Gets the networks of block
		/// </summary>
		private static System.Collections.Generic.List<INetworkPair> NetworkPairs
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// Gets the source Block
		/// </summary>
		private IBlock SourceBlock
		{
			get
			{
				// returns nullptr if there is no block wrapped by m_SourceBlock
				return m_SourceBlock?.Block;
			}
		}
		/// <summary>
		/// Gets the target block
		/// </summary>
		private IBlock TargetBlock
		{
			get
			{
				// returns nullptr if there is no block wrapped by m_TargetBlock
				return m_TargetBlock?.Block;
			}
		}
		/// <summary>
		/// Gets the comparison options
		/// </summary>
		private NameObjectCollection ComparisonOptions
		{
			get
			{
				return InternalComparisonOptions;
			}
		}
		/// <summary>
		/// Gets the feedback context
		/// </summary>
		private IFeedbackContext FeedbackContext
		{
			get
			{
				// The feedback context always comes from the source wrapper. It is null until a
				// source block has been set.
				return m_SourceBlock?.FeedbackContext;
			}
		}
		/// <summary>
		/// Holds the internal comparison options
		/// </summary>
		private NameObjectCollection InternalComparisonOptions { get; set; } = new NameObjectCollection();

		/// <summary>
		/// Compares two blocks for differences
		/// </summary>
		/// <param name="source">source block</param>
		/// <param name="target">target block</param>
		/// <param name="comparisonOptions">options for controlling the comparison process</param>
		/// <returns>true, when differences are found; false, when there are no differences.</returns>
		private bool CompareBlocks(IElementFactory source, IElementFactory target, NameObjectCollection comparisonOptions)
		{
			SetSourceBlock(source);
			SetTargetBlock(target);

			// A caller's collection replaces the defaults as a whole. The four default options
			// from the constructor are then lost unless the caller supplies them.
			if (null != comparisonOptions)
			{
				InternalComparisonOptions = comparisonOptions;
			}

			// The options must be handed to both wrappers before any wrapper comparison runs
			// below. This throws if either factory was null, because the wrapper is then null.
			InitializeBlocks();

			// Both header checks must pass before the method returns early. The networks and
			// interfaces are then not looked at.
			var success = m_SourceBlock.CompareHeaders(TargetBlock) && CheckVisibleHeader();

			if (success)
			{
				return success;
			}

			// A missing "CompareCodeSection" option counts as success. The network step itself
			// always returns true for data blocks. A differing visible header still
			// keeps the blocks unequal.
			success = CheckVisibleHeader() && (InternalComparisonOptions["CompareCodeSection"] == null || InternalCompareNetworks());

			// Options are tested only for presence. An entry stored as false still counts as set,
			// because only null means absent.
			if (success && InternalComparisonOptions["CompareInterfaces"] != null)
			{
				return InternalCompareInterfaces();
			}

			return success;
		}

		/// <summary>
		/// Compares the interface section of two blocks.
		/// </summary>
		/// <returns>A list of <see cref="IEditScript"/> objects, which represents all the editscripts</returns>
		private List<IEditScript> CompareInterfaces()
		{
			var blockCompare = WorkingContextExtensionFacade.Instance.TryLoadDlc<Siemens.Welrator.Lang.PLInternal.BlockInterface.IInterfaceCompare>(this.WorkingContext, "BlockInterface.InterfaceComparer");
			if (null != blockCompare)
			{
				// This throws if either block is unset, because CoreObject is read without a null
				// check. When the comparer component cannot be loaded, an empty list is returned
				// instead.
				return blockCompare.CompareInterfaces(this.SourceBlock.CoreObject, this.TargetBlock.CoreObject, this.FeedbackContext, InternalComparisonOptions);
			}

			return new List<IEditScript>();
		}

		/// <summary>
		/// Compare the visible header o fthe blocks
		/// </summary>
		private List<IEditScript> CompareVisibleHeader()
		{
			var reportList = new List<IEditScript>();
			if (null == SourceBlock || null == TargetBlock)
			{
				throw new ArgumentException("SourceBlock or TargetBlock of CompareVisibleHeader does not exist.");
			}
			// Title and comment checks run only when "CompareVisibleHeader" is present. Without it
			// the result is always an empty list.
			if (null != InternalComparisonOptions["CompareVisibleHeader"])
			{
				var attributes = CreateHeaderMsgAttributes();
				if (!m_SourceBlock.CompareBlockTitle(TargetBlock))
				{
					reportList.Add(ReportTitleConflict(true, attributes));
				}

				if (!m_SourceBlock.CompareBlockComment(TargetBlock))
				{
					reportList.Add(ReportCommentConflict(true, attributes));
				}
			}
			return reportList;
		}

		/// <summary>
		/// Compare the supervision configuration of two blocks.
		/// </summary>
		/// <param name="feedbackContext">Feedback context</param>
		/// <returns>A list of <see cref="IEditScript"/> objects, which represents all the editscripts</returns>
		public List<IEditScript> CompareSupervisions(IFeedbackContext feedbackContext)
		{
			if (SourceBlock == null || TargetBlock == null)
			{
				throw new ArgumentException("SourceBlock or TargetBlock of CompareVisibleHeader does not exist.");
			}

			if (feedbackContext == null)
			{
				throw new ArgumentNullException("feedbackContext");
			}

			var resultList = new List<IEditScript>();

			var fingerprintComparer = WorkingContextExtensionFacade.Instance.TryLoadDlc<ISupervisionsComparator>(this.WorkingContext, "Siemens.Welrator.Lang.ProDiagSv.DOL.Fingerprint.SupervisionsComparator");

			// A comparator that cannot be loaded is treated as "no difference", so nothing is
			// reported.
			if (fingerprintComparer != null && !fingerprintComparer.IsSupervisionConfigurationEqual(SourceBlock.CoreObject, TargetBlock.CoreObject))
			{
				GetSourceTargetPaths(out var sourcePath, out var targetPath);
				// Builds the block tag from the online or offline label of each side.
				var msgPath = new MultiLanguageString("ID_TAG_BLOCKS", typeof(Feedback), new object[] { sourcePath, targetPath });

				// The second slot is left empty so the message keeps two attribute positions.
				var args = new string[] {
					msgPath.ToString(),
					string.Empty
				};

				var editScript = new EditScript
				{
					Reason = EditReason.Modify,
					Description = GenerateMessageCell("ID_CHANGE_SUPERVISION", null, args, feedbackContext)
				};

				resultList.Add(editScript);
			}

			return resultList;
		}

		/// <summary>
		/// Compares the project language of two blocks.
		/// </summary>
		/// <param name="feedbackContext">Feedback context</param>
		/// <returns>A list of compared <see cref="EditScript"/> objects, which represents all the detected language differences</returns>
		public List<IEditScript> CompareProjectLanguage(IFeedbackContext feedbackContext)
		{
			if (feedbackContext == null)
			{
				throw new ArgumentNullException("feedbackContext");
			}

			if (SourceBlock == null || TargetBlock == null)
			{
				throw new ArgumentException("SourceBlock or TargetBlock of CompareProjectLanguage does not exist.");
			}

			var resultList = new List<IEditScript>();

			// Classic controllers skip the language check when the target is not offline, so an
			// online or download comparison of a classic controller always returns an empty list
			// here.
			if (TargetBlock.PLC.IsClassicPLC && IecplUtilitiesFacade.Instance.IsScopeNotOffline(TargetBlock.CoreObject))
			{
				// default project language must not be compared for controller elements in online or DL mode
				return resultList;
			}

			var sourceCultureInfo = SourceBlock.ControllerTarget.Context.DefaultLanguage;
			var availableLanguages = m_Helper.GetCultures(TargetBlock.ControllerTarget, true);
			// A difference is reported only when the source's default language is missing from
			// every culture the target controller offers, not when the two default languages
			// merely differ.
			if (!availableLanguages.Contains(sourceCultureInfo))
			{
				// The message id names the side the target is on. A target outside the offline
				// scope gets the online wording.
				var messageId = IecplUtilitiesFacade.Instance.IsScopeNotOffline(TargetBlock.CoreObject) ? "ID_PROJECTLANGUAGE_IS_DIFFERENT_ONLINE" : "ID_PROJECTLANGUAGE_IS_DIFFERENT_OFFLINE";
				// The second argument is the target's languages joined by comma and space. For
				// example, two cultures give "de-DE, en-US".
				var args = new object[]
				{
					sourceCultureInfo.Name,
					string.Join(", ", availableLanguages)
				};

				var attributes = CreateBlockMsgAttributes();

				// Only the first two entries of the block attributes' Modified array are passed
				// on. They are built from the source and target paths.
				resultList.Add(new EditScript { Reason = EditReason.Modify, Description = GenerateMessageCell(messageId, args, new[] { attributes.Modified[0], attributes.Modified[1] }, feedbackContext) });
			}

			return resultList;
		}

		/// <summary>
		/// Internal compare of networks
		/// </summary>
		/// <returns>Always true, data blocks have no networks</returns>
		private static bool InternalCompareNetworks()
		{
			return true;
		}

		/// <summary>
		/// Internal compare of interfaces
		/// </summary>
		/// <returns>True, if interfaces are equal</returns>
		private bool InternalCompareInterfaces()
		{
			var interfaceCompareWLoadResult = WorkingContextExtensionFacade.Instance.TryLoadDlc<IInterfaceCompare>(this.WorkingContext, "BlockInterface.InterfaceComparer");

			// Loading the comparer is required, but only as a gate. The result returned comes from
			// the wrappers' own equivalence test.
			return interfaceCompareWLoadResult != null && m_SourceBlock.AreInterfaceSectionsEquivalent(m_TargetBlock, InternalComparisonOptions);
		}

		/// <summary>
		/// Initialize the blocks
		/// </summary>
		private void InitializeBlocks()
		{
			m_SourceBlock.ComparisonOptions = InternalComparisonOptions;
			m_TargetBlock.ComparisonOptions = InternalComparisonOptions;
		}

		/// <summary>
		/// Setting <see cref="SourceBlock"/>
		/// </summary>
		/// <param name="sourceFactory">Source block</param>
		private void SetSourceBlock(IElementFactory sourceFactory)
		{
			// A null factory leaves the wrapper null. Later calls in CompareBlocks then throw
			// NullReferenceException rather than ArgumentException.
			m_SourceBlock = (null != sourceFactory) ? new BlockWrapper(sourceFactory) : null;
		}

		/// <summary>
		/// Setting <see cref="TargetBlock"/>
		/// </summary>
		/// <param name="targetFactory">target block</param>
		private void SetTargetBlock(IElementFactory targetFactory)
		{
			m_TargetBlock = (null != targetFactory) ? new BlockWrapper(targetFactory) : null;
		}

		/// <summary>
		/// Reports comment conflicts
		/// </summary>
		/// <param name="isBlockComment">comment conflict of block or networks</param>
		/// <param name="attributes">Message parameter</param>
		/// <returns>New EditScript with Report of comment conflict</returns>
		private IEditScript ReportCommentConflict(bool isBlockComment, MsgAttributes attributes)
		{
			return new EditScript
			{
				Reason = EditReason.Comment,
				Description = GenerateMessageCell(
					isBlockComment ? "ID_DIFFERENTBLOCKCOMMENTS" : "ID_DIFFERENTCOMMENTS",
					attributes.Modified)
			};
		}

		/// <summary>
		/// Reports title conflicts
		/// </summary>
		/// <param name="isBlockTitle">title conflict of block or network</param>
		/// <param name="attributes">Message parameter</param>
		/// <returns>A new EditScript with the report of the title conflict</returns>
		private IEditScript ReportTitleConflict(bool isBlockTitle, MsgAttributes attributes)
		{
			return new EditScript
			{
				Reason = EditReason.Title,
				Description = GenerateMessageCell(
					isBlockTitle ? "ID_DIFFERENTBLOCKTITLES" : "ID_DIFFERENTTITLES",
					attributes.Modified)
			};
		}

		private IMessageCell GenerateMessageCell(string messageId, string[] attributes)
		{
			// Returns null when the source wrapper has no feedback context, so the EditScript's
			// Description can be null.
			IMessageCell blockMessageCell = null;
			var feedbackContext = FeedbackContext;
			if (feedbackContext != null)
			{
				blockMessageCell = feedbackContext.Log("BlockCompareFeedback", messageId, DisplayStrategy.ShortDescription, null, attributes, null);
			}

			return blockMessageCell;
		}
		private IMessageCell GenerateMessageCell(string messageId, object[] parameters, string[] attributes, IFeedbackContext feedbackContext)
		{
			IMessageCell blockMessageCell = null;
			// An explicit context wins. Otherwise the method falls back to the source wrapper's
			// context, and may end up with none.
			var context = feedbackContext ?? FeedbackContext;
			// Parameters are wrapped only when present, so Log receives null location parameters
			// otherwise.
			MessageCellParameters locationParameters = parameters != null ? new MessageCellParameters(null, parameters) : null;

			if (context != null)
			{
				blockMessageCell = context.Log("BlockCompareFeedback", messageId, DisplayStrategy.ShortDescription, locationParameters, attributes, null);
			}

			return blockMessageCell;
		}

		/// <summary>
		/// get sourcepath und targetpath
		/// </summary>
		/// <param name="sourcePath">source path</param>
		/// <param name="targetPath">target path</param>
		private void GetSourceTargetPaths(out string sourcePath, out string targetPath)
		{
			// Both labels are localized resources. Each side gets its own label independently, so
			// a comparison can read online against offline.
			var onlinePath = new MultiLanguageString("ID_TAG_ONLINE", typeof(Feedback));
			var offlinePath = new MultiLanguageString("ID_TAG_OFFLINE", typeof(Feedback));

			sourcePath = IecplUtilitiesFacade.Instance.IsScopeNotOffline(SourceBlock.CoreObject) ? onlinePath.ToString() : offlinePath.ToString();
			targetPath = IecplUtilitiesFacade.Instance.IsScopeNotOffline(TargetBlock.CoreObject) ? onlinePath.ToString() : offlinePath.ToString();
		}

		/// <summary>
		/// Checks the visible header of two blocks
		/// </summary>
		/// <returns>True, if there are differences</returns>
		private bool CheckVisibleHeader()
		{
			// Without "CompareVisibleHeader" the visible header counts as passing.
			return null == InternalComparisonOptions["CompareVisibleHeader"] || m_SourceBlock.CheckVisibleHeader(TargetBlock);
		}

		/// <summary>
		/// Creates strings for message parameters in a block comparison
		/// </summary>
		/// <returns>BlockMsgAttributes object containing the generated strings</returns>
		private MsgAttributes CreateBlockMsgAttributes()
		{
			GetSourceTargetPaths(out var sourcePath, out var targetPath);

			return new BlockMsgAttributes(sourcePath, targetPath);
		}

		/// <summary>
		/// Creates strings for message parameters in a header comparison
		/// </summary>
		/// <returns>HeaderMsgAttributes object containing the generated strings</returns>
		private MsgAttributes CreateHeaderMsgAttributes()
		{
			GetSourceTargetPaths(out var sourcePath, out var targetPath);

			return new HeaderMsgAttributes(sourcePath, targetPath);
		}

		#endregion Private members
		#region IBlockComparer implementation

		#region IEditScript implementation
		/// <summary>
		/// Gets the networks of block
		/// </summary>
		List<INetworkPair> IBlockComparer.NetworkPairs
		{
			get
			{
				return NetworkPairs;
			}
		}

		/// <summary>
		/// Gets the source Block
		/// </summary>
		IBlock IBlockComparer.SourceBlock
		{
			get
			{
				return SourceBlock;
			}
		}

		/// <summary>
		/// Gets the target block
		/// </summary>
		IBlock IBlockComparer.TargetBlock
		{
			get
			{
				return TargetBlock;
			}
		}

		/// <summary>
		/// Gets the comparison options
		/// </summary>
		NameObjectCollection IBlockComparer.ComparisonOptions
		{
			get
			{
				return ComparisonOptions;
			}
		}

		/// <summary>
		/// Compares two blocks for differences
		/// </summary>
		/// <param name="source">source block</param>
		/// <param name="target">target block</param>
		/// <param name="comparisonOptions">options for controlling the comparison process</param>
		/// <returns>true, when differences are found; false, when there are no differences.</returns>
		bool IBlockComparer.CompareBlocks(IElementFactory source, IElementFactory target, NameObjectCollection comparisonOptions)
		{
			return CompareBlocks(source, target, comparisonOptions);
		}

		/// <summary>
		/// Compares networks
		/// </summary>
		/// <param name="networkPair">the pair of networks to compare</param>
		/// <returns>A list of comparescripts describing all found changes.</returns>
		List<IEditScript> IBlockComparer.CompareNetworks(INetworkPair networkPair)
		{
			return new List<IEditScript>();
		}

		/// <summary>
		/// Compares networks
		/// </summary>
		/// <param name="networkPair">the pair of networks to compare</param>
		/// <param name="feedbackContext">the log for the compare</param>
		/// <returns>A list of comparescripts describing all found changes.</returns>
		List<IEditScript> IBlockComparer.CompareNetworks(INetworkPair networkPair, IFeedbackContext feedbackContext)
		{
			return new List<IEditScript>();
		}

		/// <summary>
		/// Compares the interface section of two blocks.
		/// </summary>
		/// <returns>A list of comparescripts describing all found changes.</returns>
		List<IEditScript> IBlockComparer.CompareInterfaces()
		{
			return CompareInterfaces();
		}

		/// <summary>
		/// Compares the visible header of two blocks.
		/// </summary>
		/// <param name="feedbackContext">a logging object to put comparing information in after comparing.</param>
		/// <returns>A list of compared <see cref="EditScript"/> objects, which represents all the detected differences</returns>
		List<IEditScript> IBlockComparer.CompareVisibleHeader(IFeedbackContext feedbackContext)
		{
			return CompareVisibleHeader();
		}
		#endregion IEditScript implementation

		#endregion IBlockComparer implementation
	}
}
