using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	/// <summary>
	/// Provides method that allow comparison of two S7 user data types.
	/// </summary>
	internal sealed class S7UserDataTypeComparer : DlcBase, IUserDataTypeComparer
	{
		#region Internal members

		/// <summary>
		/// Wrapper of the source user data type
		/// </summary>
		private UserDataTypeWrapper m_SourceBlock;

		/// <summary>
		/// Wrapper of the target user data type
		/// </summary>
		private UserDataTypeWrapper m_TargetBlock;

		/// <summary>
		/// Initializes a new instance with the default comparison options
		/// </summary>
		public S7UserDataTypeComparer()
		{
			// Presence enables a check. "CheckRetainAttributes" is later removed again in
			// InitializeBlocks whenever a source block exists.
			InternalComparisonOptions.Add("CompareInterfaces", true);
			InternalComparisonOptions.Add("CheckDataTypes", true);
			InternalComparisonOptions.Add("CheckInitialValues", true);
			InternalComparisonOptions.Add("CheckRetainAttributes", true);
		}

		/// <summary>
		/// Gets the source Block
		/// </summary>
		private IUserDataType SourceBlock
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
		private IUserDataType TargetBlock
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
				// The context comes only from the source wrapper, so it is null before
				// CompareBlocks has been called.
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
		bool IUserDataTypeComparer.CompareBlocks(IUserDataType source, IUserDataType target, NameObjectCollection comparisonOptions)
		{
			SetSourceBlock(source);
			SetTargetBlock(target);

			// A caller's collection replaces the defaults entirely, including the four entries
			// added in the constructor.
			if (null != comparisonOptions)
			{
				InternalComparisonOptions = comparisonOptions;
			}

			// Runs before any wrapper comparison, because the wrappers read these options. This
			// throws if source or target was null.
			InitializeBlocks();

			// Both header checks must pass before the method returns early. The interfaces are
			// then not compared.
			var success = m_SourceBlock.CompareHeaders(TargetBlock) && CheckVisibleHeader();

			if (success)
			{
				return success;
			}

			// A missing "CompareCodeSection" option counts as success. User data types have no
			// networks, so that step always returns true. A differing visible header still
			// keeps the blocks unequal.
			success = CheckVisibleHeader() && (InternalComparisonOptions["CompareCodeSection"] == null || InternalCompareNetworks());

			// Options are tested only for presence. An entry with the value false still enables
			// the check.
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
				// CoreObject is read without a null check, so calling this before both blocks are
				// set throws. If the comparer cannot be loaded, an empty list is returned.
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
			// Without "CompareVisibleHeader" no title or comment entries are produced.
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
		/// <returns>A list of <see cref="IEditScript"/> objects, which represents all the editscripts</returns>
		public List<IEditScript> CompareSupervisions()
		{
			if (SourceBlock == null || TargetBlock == null)
			{
				throw new ArgumentException("SourceBlock or TargetBlock was not set before.");
			}

			var resultList = new List<IEditScript>();

			var fingerprintComparer = WorkingContextExtensionFacade.Instance.TryLoadDlc<ISupervisionsComparator>(this.WorkingContext, "Siemens.Welrator.Lang.ProDiagSv.DOL.Fingerprint.SupervisionsComparator");

			// If the supervision comparator cannot be loaded, no difference is reported.
			if (fingerprintComparer != null && !fingerprintComparer.IsSupervisionConfigurationEqual(SourceBlock.CoreObject, TargetBlock.CoreObject))
			{
				GetSourceTargetPaths(out var sourcePath, out var targetPath);
				var msgPath = new MultiLanguageString("ID_TAG_BLOCKS", typeof(Feedback), new object[] { sourcePath, targetPath });

				// The empty second entry keeps two attribute positions for the message.
				var args = new string[] {
					msgPath.ToString(),
					string.Empty
				};

				var editScript = new EditScript
				{
					Reason = EditReason.Modify,
					Description = GenerateMessageCell("ID_CHANGE_SUPERVISION", args)
				};

				resultList.Add(editScript);
			}

			return resultList;
		}

		/// <summary>
		/// Internal compare of networks
		/// </summary>
		/// <returns>Always true, user data types have no networks</returns>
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

			// Unlike data blocks, the loaded comparer is also passed to the wrapper's equivalence
			// test.
			return interfaceCompareWLoadResult != null && m_SourceBlock.AreInterfaceSectionsEquivalent(m_TargetBlock, interfaceCompareWLoadResult, InternalComparisonOptions);
		}

		/// <summary>
		/// Initialize the blocks
		/// </summary>
		private void InitializeBlocks()
		{
			// Retain attributes are never compared for user data types once a source is set. The
			// entry is removed from the shared collection itself, so a collection passed in by the
			// caller loses it too.
			if (m_SourceBlock.Block != null && InternalComparisonOptions["CheckRetainAttributes"] != null)
			{
				InternalComparisonOptions.Remove("CheckRetainAttributes");
			}
			m_SourceBlock.ComparisonOptions = InternalComparisonOptions;
			m_TargetBlock.ComparisonOptions = InternalComparisonOptions;
		}

		/// <summary>
		/// Setting <see cref="SourceBlock"/>
		/// </summary>
		/// <param name="sourceFactory">Source block</param>
		private void SetSourceBlock(IUserDataType sourceFactory)
		{
			// A null argument leaves the wrapper null. Then InitializeBlocks dereferences it and
			// throws.
			m_SourceBlock = (null != sourceFactory) ? new UserDataTypeWrapper(sourceFactory) : null;
		}

		/// <summary>
		/// Setting <see cref="TargetBlock"/>
		/// </summary>
		/// <param name="targetFactory">target block</param>
		private void SetTargetBlock(IUserDataType targetFactory)
		{
			m_TargetBlock = (null != targetFactory) ? new UserDataTypeWrapper(targetFactory) : null;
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
			// Returns null when there is no feedback context, so an entry's Description may be
			// null.
			IMessageCell blockMessageCell = null;
			var feedbackContext = FeedbackContext;
			if (feedbackContext != null)
			{
				blockMessageCell = feedbackContext.Log("BlockCompareFeedback", messageId, DisplayStrategy.ShortDescription, null, attributes, null);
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
			var onlinePath = new MultiLanguageString("ID_TAG_ONLINE", typeof(Feedback));
			var offlinePath = new MultiLanguageString("ID_TAG_OFFLINE", typeof(Feedback));

			// Each side is labelled online or offline on its own, so mixed pairs are described
			// correctly.
			sourcePath = IecplUtilitiesFacade.Instance.IsScopeNotOffline(SourceBlock.CoreObject) ? onlinePath.ToString() : offlinePath.ToString();
			targetPath = IecplUtilitiesFacade.Instance.IsScopeNotOffline(TargetBlock.CoreObject) ? onlinePath.ToString() : offlinePath.ToString();
		}

		/// <summary>
		/// Checks the visible header of two blocks
		/// </summary>
		/// <returns>True, if there are differences</returns>
		private bool CheckVisibleHeader()
		{
			// A missing "CompareVisibleHeader" option makes the header check pass.
			return null == InternalComparisonOptions["CompareVisibleHeader"] || m_SourceBlock.CheckVisibleHeader(TargetBlock);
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
		/// Gets the source Block
		/// </summary>
		IUserDataType IUserDataTypeComparer.SourceBlock
		{
			get
			{
				return SourceBlock;
			}
		}

		/// <summary>
		/// Gets the target block
		/// </summary>
		IUserDataType IUserDataTypeComparer.TargetBlock
		{
			get
			{
				return TargetBlock;
			}
		}

		/// <summary>
		/// Gets the comparison options
		/// </summary>
		NameObjectCollection IUserDataTypeComparer.ComparisonOptions
		{
			get
			{
				return ComparisonOptions;
			}
		}

		/// <summary>
		/// Compares the interface section of two blocks.
		/// </summary>
		/// <returns>A list of comparescripts describing all found changes.</returns>
		List<IEditScript> IUserDataTypeComparer.CompareInterfaces()
		{
			return CompareInterfaces();
		}

		/// <summary>
		/// Compares the visible header of two blocks.
		/// </summary>
		/// <returns>A list of compared <see cref="EditScript"/> objects, which represents all the detected differences</returns>
		List<IEditScript> IUserDataTypeComparer.CompareVisibleHeader()
		{
			return CompareVisibleHeader();
		}
		#endregion IEditScript implementation

		#endregion IBlockComparer implementation
	}
}
