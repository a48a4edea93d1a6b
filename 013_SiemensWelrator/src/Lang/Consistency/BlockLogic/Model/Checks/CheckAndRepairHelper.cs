using System;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
	/// <summary>
	/// Check & Repair Helper class for Comment Categories. Used in checks & repairs such as Code Blocks, Pous.
	/// </summary>
	internal static class CheckAndRepairHelper
	{
		/// <summary>
		/// Checks and repairs comment categories in Block and compile unit and network comments.
		/// Language comment category specified as Block Comment Category.
		/// Additional language comment category found as Block Comment Category.
		/// </summary>
		/// <param name="objectToCheckRepair">Root of the tree in which comment categories needs to be checked & repaired.</param>
		/// <param name="repair">True for applying repair, false for just passing errors.</param>
		/// <param name="numberOfErrors">Out param for logging errors</param>
		/// <param name="numberOfWarnings">Out param for logging warnings</param>
		internal static void CheckOrRepairCommentCategory(
			ICoreObject objectToCheckRepair,
			bool repair,
			out int numberOfErrors,
			out int numberOfWarnings)
		{
			// Errors and warnings from the object's own comment are counted first; source, compile
			// unit and network comments are added only for Parent4SourceData objects.
			numberOfErrors = 0;
			bool noError = true;
			numberOfErrors += CheckOrRepairGeneralComments(objectToCheckRepair, repair, out numberOfWarnings);
			bool isSource = objectToCheckRepair.IsTypeOf(Parent4SourceData.FullName);
			if (isSource)
			{
				ICoreContext coreContext = objectToCheckRepair.Context;

				using (ICoreObjectCollection sources = objectToCheckRepair.GetLinkedObjects(
					Parent4SourceData.Sources,
					GetLinkedObjectsFlags.DoNotLocalizeCollection))
				{
					foreach (ICoreObject source in sources)
					{
						ICoreAttributes sourceAttributes = source.GetCoreAttributes();
						ICoreObject commentCategory = null;
						CoreTextAttribute comment = sourceAttributes.Comment;
						commentCategory = comment.GetCategory(objectToCheckRepair);
						// A non-empty comment with no category is an error. An empty comment with
						// no category passes through to the last branch, which does nothing when
						// the category is null.
						if (!TextIsNullOrEmpty(sourceAttributes.Comment) && commentCategory == null)
						{
							// Code block comments scenario
							// Set a default category if Language comment category attribute not found on a non empty code block comment
							if (repair)
							{
								comment.UseCategory(CommentUtilities.GetOrCreateCategory(coreContext, false));
								sourceAttributes.Comment = comment;
							}

							++numberOfErrors;
						}
						else if (commentCategory != null && !commentCategory.IsTypeOf(BlockCommentCategoryData.FullName))
						{
							// Source comments scenario 2 where the language comment category is not a BlockCommentCategory
							if (repair)
							{
								comment.UseCategory(CommentUtilities.GetOrCreateCategory(coreContext, false));
								sourceAttributes.Comment = comment;
							}

							++numberOfErrors;
						}
						else
						{
							// Source comments scenario 3 where the name is the same as block's comment category name
							// or it is a multiline category
							if (commentCategory?.GetName() == BlockCommentCategoryData.FullName)
							{
								noError = false;
								++numberOfErrors;
							}
							else if (commentCategory != null && commentCategory.GetAttributeSet<ICoreTextCategory>().IsMultiLine)
							{
								noError = false;
								++numberOfWarnings;
							}

							// noError is shared across all sources, compile units and networks. In
							// check mode, once it is false it stays false, so the repair blocks
							// below only run in repair mode, where it is reset.
							if (!noError && repair)
							{
								comment.UseCategory(CommentUtilities.GetOrCreateCategory(coreContext, false));
								sourceAttributes.Comment = comment;
								noError = true;
							}
						}

						// Set a default category if Language comment category attribute not found on a non empty compile unit comment
						var compileUnitComment = source.GetAttributeSet(typeof(ICompileUnitCommentData), false) as ICompileUnitCommentData;
						if (compileUnitComment?.Comment != null)
						{
							// Compile unit and network comments expect a multiline category, which
							// is the opposite of source comments. Missing or block-named
							// categories are errors; single-line categories are warnings.
							if (compileUnitComment.Comment.Category == null || compileUnitComment.Comment.Category.GetName() == BlockCommentCategoryData.FullName)
							{
								noError = false;
								++numberOfErrors;
							}
							else if (!compileUnitComment.Comment.Category.GetAttributeSet<ICoreTextCategory>().IsMultiLine)
							{
								noError = false;
								++numberOfWarnings;
							}

							if (!noError && repair)
							{
								// Passing true asks for the multiline category; source-level
								// repairs pass false.
								compileUnitComment.Comment.Category = CommentUtilities.GetOrCreateCategory(coreContext, true);
								noError = true;
							}
						}

						using (ICoreObjectCollection networkComments = source.GetLinkedObjects(
							CompileUnitData.ElementComments,
							GetLinkedObjectsFlags.DoNotLocalizeCollection))
						{
							foreach (ICoreText networkComment in networkComments)
							{
								// The collection is cast per element, so this null check guards
								// only against null entries, not against failed casts.
								if (networkComment != null)
								{
									if (networkComment.Category == null || networkComment.Category.GetName() == BlockCommentCategoryData.FullName)
									{
										noError = false;
										++numberOfErrors;
									}
									else if (!networkComment.Category.GetAttributeSet<ICoreTextCategory>().IsMultiLine)
									{
										noError = false;
										++numberOfWarnings;
									}

									if (!noError && repair)
									{
										networkComment.Category = CommentUtilities.GetOrCreateCategory(coreContext, true);
										noError = true;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tag comment variant: the category must be a TagCommentCategory. Returns 0 or 1 and has
		/// no warning path.
		/// </summary>
		internal static int UpdateTagCommentCategory(ICoreObject objectToCheckRepair, bool repair)
		{
			var commentCategoryMismatches = 0;
			var coreAttributes = objectToCheckRepair.GetCoreAttributes();
			var comment = coreAttributes.Comment;
			var commentCategory = comment.GetCategory(objectToCheckRepair);
			if (!TextIsNullOrEmpty(coreAttributes.Comment) && commentCategory == null)
			{
				// Code block comments scenario
				// Set a default category if Language comment category attribute not found on a non empty code block comment
				if (repair)
				{
					comment.UseCategory(CommentUtilities.GetOrCreateCategory(objectToCheckRepair.Context, false));
					coreAttributes.Comment = comment;
				}

				commentCategoryMismatches++;
			}
			else if (commentCategory?.IsTypeOf(TagCommentCategoryData.FullName) == false)
			{
				// Source comments scenario 2 where the language comment category is not a TagCommentCategory
				if (repair)
				{
					comment.UseCategory(CommentUtilities.GetOrCreateCategory(objectToCheckRepair.Context, false));
					coreAttributes.Comment = comment;
				}

				commentCategoryMismatches++;
			}

			return commentCategoryMismatches;
		}

		private static int CheckOrRepairGeneralComments(ICoreObject objectToCheckRepair, bool repair, out int commentsWithTextCategoryMismatch)
		{
			commentsWithTextCategoryMismatch = 0;
			var noError = true;
			// The out count is zeroed before the throw, but callers receive no result in that
			// case.
			if (objectToCheckRepair == null)
			{
				throw new ArgumentNullException(nameof(objectToCheckRepair));
			}

			var numberOfErrors = 0;

			// Source/Block Comments
			var coreAttributes = objectToCheckRepair.GetCoreAttributes();
			var comment = coreAttributes.Comment;
			var commentCategory = comment.GetCategory(objectToCheckRepair);
			if (!TextIsNullOrEmpty(comment) && commentCategory == null)
			{
				// Set a default category if Language comment category attribute not found on a non empty block comment
				if (repair)
				{
					comment.UseCategory(CommentUtilities.GetOrCreateCategory(objectToCheckRepair.Context, false));
					coreAttributes.Comment = comment;
				}

				numberOfErrors++;
			}
			else if (commentCategory?.IsTypeOf(BlockCommentCategoryData.FullName) == false)
			{
				// Block comment where the language comment category is not a BlockCommentCategory
				if (repair)
				{
					comment.UseCategory(CommentUtilities.GetOrCreateCategory(objectToCheckRepair.Context, false));
					coreAttributes.Comment = comment;
				}

				numberOfErrors++;
			}
			else
			{
				if (commentCategory?.GetName() == BlockCommentCategoryData.FullName)
				{
					noError = false;
					numberOfErrors++;
				}
				else if (commentCategory != null && commentCategory.GetAttributeSet<ICoreTextCategory>().IsMultiLine)
				{
					// Block comment where the category is a multiline category
					noError = false;
					commentsWithTextCategoryMismatch++;
				}

				if (!noError && repair)
				{
					comment.UseCategory(CommentUtilities.GetOrCreateCategory(objectToCheckRepair.Context, false));
					coreAttributes.Comment = comment;
					noError = true;
				}
			}

			var generalSource = objectToCheckRepair.TryGetAttributeSet<IGeneralBlockSourceData>();
			if (generalSource?.Comment != null)
			{
				ICoreObject commentCat = generalSource.Comment.Category;
				if (commentCat == null || commentCat.GetName() == BlockCommentCategoryData.FullName)
				{
					noError = false;
					numberOfErrors++;
				}
				else if (commentCat.GetAttributeSet<ICoreTextCategory>().IsMultiLine == false)
				{
					noError = false;
					commentsWithTextCategoryMismatch++;
				}

				// Unlike the other repair blocks, noError is not reset here, but it is not read
				// again in this method.
				if (!noError && repair)
				{
					generalSource.Comment.Category = CommentUtilities.GetOrCreateCategory(objectToCheckRepair.Context, true);
				}
			}

			return numberOfErrors;
		}

		private static bool TextIsNullOrEmpty(CoreTextAttribute comment)
		{
			if (comment == null)
			{
				return true;
			}

			// A comment is empty only when every culture holds null; empty strings count as
			// content.
			return comment.GetAllCultures().All(culture => comment[culture] is null);
		}
	}
}
