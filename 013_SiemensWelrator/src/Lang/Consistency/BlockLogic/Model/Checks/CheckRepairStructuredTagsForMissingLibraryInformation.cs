/*
 * Finds tags whose data type is a user type with a non-empty TypeObjectId but whose expando
 * attributes for type object id or version id are missing or Guid.Empty. In check mode it logs
 * each such tag; in repair mode it copies the data type's ids into those attributes. It works on a
 * single tag or on every child tag of a tag table. DoRepair runs the repair with no logger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Consistency.BlockLogic.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
	[SuppressMessage("ReSharper", "UnusedType.Global", Justification = "used in checkconsistency and RepairAdvanced")]
	public class CheckRepairStructuredTagsForMissingLibraryInformation : CheckAndRepairBase
	{
		#region Public methods

		/// <summary>
		/// The logger is null here, which the logging helpers tolerate through null-conditional
		/// calls.
		/// </summary>
		public void DoRepair(ICoreObject coreObject)
		{
			if (CanDo(coreObject))
			{
				Do(coreObject, repair: true, logger: null, service: null);
			}
		}
		#endregion

		#region Internal, Private methods

		internal override bool CanDo(ISplObjectInfo splObject)
		{
			if (splObject.TypeCategory == Category.CF)
				return false;

			if (IsSystemLibraryEnvironment(splObject))
				return false;

			return CanDo(splObject.CoreObj);
		}

		private static bool CanDo(ICoreObject coreObject)
		{
			return coreObject.IsTypeOf(EAMTZTagTableData.FullName) || coreObject.IsTypeOf(EAMTZTagData.FullName);
		}

		internal override bool Do(ICoreObject tagOrTagTable, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service)
		{
			// Repair mode always returns true, even after repairing tags. Check mode returns false
			// if at least one tag is inconsistent.
			bool isConsistent = true;
			var structuredTagsToCheckRepair = GetInconsistentStructuredTags(GetTagsToCheck(tagOrTagTable));
			foreach (var structuredTag in structuredTagsToCheckRepair)
			{
				if (repair)
				{
					Repair(structuredTag);
					LogRepairSuccess(logger, structuredTag);
				}
				else
				{
					LogCheckErrors(logger, structuredTag);
					isConsistent = false;
				}
			}

			return isConsistent;
		}

		private static IEnumerable<ICoreObject> GetTagsToCheck(ICoreObject tagOrTagTable)
		{
			IList<ICoreObject> tagsToCheck = new List<ICoreObject>();
			if (tagOrTagTable.IsTypeOf(EAMTZTagData.FullName))
			{
				tagsToCheck.Add(tagOrTagTable);
			}
			else
			{
				// For a table, children are filtered to the tag type. They are copied into a list
				// before the collection is disposed.
				IObjectTypeInfo tagType = tagOrTagTable.Persistence.Meta.GetObjectType(EAMTZTagData.FullName);
				using (ICoreObjectCollection tags = tagOrTagTable.GetLinkedObjects(EAMTZTagTableData.Children, tagType, GetLinkedObjectsFlags.LazyLoad))
				{
					tagsToCheck.AddRange(tags.ToArray());
				}
			}

			return tagsToCheck;
		}

		private static IEnumerable<StructuredTag> GetInconsistentStructuredTags(IEnumerable<ICoreObject> tags)
		{
			IList<StructuredTag> inconsistentStructuredTags = new List<StructuredTag>();
			foreach (var tag in tags.Where(t => IsAliveStructuredTag(t)))
			{
				// The DataTypeRef link is non-null here because IsStructuredTag already required
				// it.
				ICoreTypeObjectAttributes dataType = tag.GetLinkedObject(EAMTZTagData.DataTypeRef).GetAttributeSet<ICoreTypeObjectAttributes>();
				// A tag whose data type has an empty TypeObjectId is skipped even when its
				// attributes are missing. Otherwise a single null or empty attribute marks the
				// tag, and both attributes are later rewritten together.
				if (!dataType.TypeObjectId.Equals(Guid.Empty))
				{
					IGenericAttributeSet attributes = (IGenericAttributeSet)tag.GetAttributeSet(typeof(ICoreExpandoAttributes));
					object actualTypeObjectId = attributes.GetAttribute(s_TypeObjectId);
					object actualVersionId = attributes.GetAttribute(s_VersionId);
					if (IsNullOrEmptyGuid(actualTypeObjectId) || IsNullOrEmptyGuid(actualVersionId))
					{
						inconsistentStructuredTags.Add(new StructuredTag(tag, dataType.TypeObjectId, actualTypeObjectId, dataType.VersionId, actualVersionId));
					}
				}
			}

			return inconsistentStructuredTags;
		}

		private static bool IsNullOrEmptyGuid(object guid)
		{
			// Null counts as empty. Any other value is unboxed as a Guid before comparison.
			return guid == null ? true : ((Guid)guid).Equals(Guid.Empty);
		}

		private static bool IsAliveStructuredTag(ICoreObject tag)
		{
			return IsAlive(tag) && IsStructuredTag(tag);
		}

		private static bool IsAlive(ICoreObject tag)
		{
			return !tag.IsDeleted && !tag.IsDeleting;
		}

		private static bool IsStructuredTag(ICoreObject tag)
		{
			ICoreObject dataType = tag.GetLinkedObject(EAMTZTagData.DataTypeRef);
			// Type references to user types are not treated as structured tags.
			return dataType != null && dataType.IsTypeOf(UserTypeData.FullName) && !dataType.IsTRef;
		}

		private void Repair(StructuredTag inconsistentStructuredTag)
		{
			IGenericAttributeSet attributes = (IGenericAttributeSet)inconsistentStructuredTag.Tag.GetAttributeSet(typeof(ICoreExpandoAttributes));
			// Both attributes are overwritten with the data type's ids, including one that may
			// already have been correct.
			attributes.SetAttribute(s_TypeObjectId, inconsistentStructuredTag.TypeObjectId);
			attributes.SetAttribute(s_VersionId, inconsistentStructuredTag.VersionId);
		}

		private static void LogRepairSuccess(MxCheckAndRepairLogger logger, StructuredTag structuredTag)
		{
			// Two success entries are logged per tag, one per attribute name, matching the two
			// writes in Repair.
			logger?.LogRepairSuccess_InvalidAttributeValue(structuredTag.Tag.GetName(), s_TypeObjectId);
			logger?.LogRepairSuccess_InvalidAttributeValue(structuredTag.Tag.GetName(), s_VersionId);
		}

		private static void LogCheckErrors(MxCheckAndRepairLogger logger, StructuredTag structuredTag)
		{
			// Only attributes that differ from the expected id are logged. Example: the type
			// object id matches but the version id is Guid.Empty, so just the version id entry is
			// written.
			if (structuredTag.ActualTypeObjectId == null
				|| !((Guid)structuredTag.ActualTypeObjectId).Equals(structuredTag.TypeObjectId))
			{
				var actualTypeObjectIdInAttribute = structuredTag.ActualTypeObjectId == null ? "null" : ((Guid)structuredTag.ActualTypeObjectId).ToString();
				logger?.LogCheckError_InvalidAttributeValue(structuredTag.Tag.GetName(), s_TypeObjectId, actualTypeObjectIdInAttribute, structuredTag.TypeObjectId.ToString());
			}

			if (structuredTag.ActualVersionId == null
				|| !((Guid)structuredTag.ActualVersionId).Equals(structuredTag.VersionId))
			{
				// A missing attribute is shown as the text "null" rather than an empty Guid.
				var actualVersionIdInAttribute = structuredTag.ActualVersionId != null ? structuredTag.ActualVersionId.ToString() : "null";
				logger?.LogCheckError_InvalidAttributeValue(structuredTag.Tag.GetName(), s_VersionId, actualVersionIdInAttribute, structuredTag.VersionId.ToString());
			}
		}

		/// <summary>
		/// Holds the expected ids taken from the data type, alongside the raw attribute values. The
		/// raw values are kept as object because they may be null.
		/// </summary>
		private class StructuredTag
		{
			internal ICoreObject Tag { get; }
			internal Guid TypeObjectId { get; }
			internal object ActualTypeObjectId { get; }
			internal Guid VersionId { get; }
			internal object ActualVersionId { get; }

			public StructuredTag(ICoreObject tag, Guid typeObjectId, object actualTypeObjectId, Guid versionId, object actualVersionId)
			{
				Tag = tag;
				TypeObjectId = typeObjectId;
				ActualTypeObjectId = actualTypeObjectId;
				VersionId = versionId;
				ActualVersionId = actualVersionId;
			}
		}

		/// <summary>
		/// These names are the expando attribute keys and also the attribute names shown in log
		/// entries.
		/// </summary>
		private const String s_TypeObjectId = "Siemens.Welrator.Lang.SystemType.TypeObjectId";
		private const String s_VersionId = "Siemens.Welrator.Lang.SystemType.VersionId";
		#endregion
	}
}
