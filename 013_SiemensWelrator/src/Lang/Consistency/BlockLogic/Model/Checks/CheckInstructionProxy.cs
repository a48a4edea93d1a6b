/*
 * Checks that no two code blocks sharing this block's OriginalPartName under the same target
 * derive from the same block. Repair mode changes nothing and reports success. Only library code
 * blocks that are not type references and sit in a project environment are checked. CF objects and
 * system library environments are excluded.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Blocks.Extensions;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
	internal class CheckInstructionProxy : CheckAndRepairBase
	{
		internal override bool Do(
			ICoreObject coreObject,
			bool repair,
			MxCheckAndRepairLogger logger,
			ICheckConsistencyService service)
		{

			// Repair returns true without touching the object, so an inconsistency found here can
			// only be reported, never fixed.
			if (repair)
			{
				return true;
			}

			return CheckForMultipleInstanceOfImplementation(coreObject, logger);
		}

		internal override bool CanDo(ISplObjectInfo splObject)
		{
			if (splObject.TypeCategory == Category.CF)
			{
				return false;
			}

			if (IsSystemLibraryEnvironment(splObject))
			{
				return false;
			}

			ICoreObject coreObjectToBeChecked = splObject.CoreObj;
			if (coreObjectToBeChecked.IsTypeOf(CodeBlockData.FullName)
				 && !coreObjectToBeChecked.IsTRef
				 && coreObjectToBeChecked.GetEnvironment().IsTypeOf(Automation.DomainModel.ProjectData.FullName)
				 && coreObjectToBeChecked.IsLibElement())
			{
				return true;
			}

			return false;
		}

		private bool CheckForMultipleInstanceOfImplementation(ICoreObject coreObject, MxCheckAndRepairLogger logger)
		{
			var tagTable = coreObject.GetTarget();
			var tagTableType = tagTable.GetObjectType();
			var coreGBSA = coreObject.GetAttributeSet<IGeneralBlockSourceData>();
			// The query is rooted at the target passed in below. It selects every code block that
			// the target links via SWObjectsBelongingToMe and whose OriginalPartName equals this
			// block's.
			var queryStr =
					"USING Siemens.Welrator.Lang.Model.Blocks " +
					"USING Siemens.Automation.ObjectFrame " +
					"SELECT block.OBJECTS " +
					"FROM OBJECTS(" + tagTableType.FullName + ") ta, " + "ta->SWObjectsBelongingToMe<" + CodeBlockData.FullName + "> block " +
					"WHERE block.IGeneralBlockSourceData.OriginalPartName = '" + coreGBSA.OriginalPartName + "'";
			bool isValid = true;
			var query = coreObject.Context.CreateQuery(queryStr);
			using (var corecol = coreObject.Context.GetCoreObjectCollection(query, new ICoreObject[] { tagTable }))
			{
				IList<ICoreObject> implementations = new List<ICoreObject>();
				// With zero or one match no duplicate is possible, so the result stays true.
				if (corecol.Count > 1)
				{
					foreach (ICoreObject impl in corecol)
					{
						// Matches without an IsDerivedFrom link are ignored. Example: three
						// matches deriving from A, B and A; the third finds A already listed, logs
						// one error and stops scanning.
						var implCopm = impl.GetLinkedObject(CodeBlockData.IsDerivedFrom);
						if (implCopm != null)
						{
							if (implementations.Contains(implCopm))
							{
								logger.LogCheckError_MultipleImplementationsForOneInstruction(coreGBSA.OriginalPartName, implCopm.GetName());
								isValid = false;
								break;
							}
							else
							{
								implementations.Add(implCopm);
							}
						}
					}
				}
			}
			return isValid;
		}
	}
}
