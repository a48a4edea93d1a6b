/*
 * Decides whether an object is worth checking and runs unit-level and code-element-level checks on
 * it. An object qualifies when it is not deleted or being deleted and is a base unit, code block,
 * data block, user type or tag table. The unit checks run only when the object's target resolves
 * to a unit service and the object is a base unit. Those checks test the unit id against its
 * default flag and the manager's maximum, and test that the manager finds the same unit by name.
 * The code-element check makes sure the element appears among its unit's code elements, with
 * exceptions for library tag tables, and can reassign the unit when repair is requested. All
 * failures are logged and their results are combined.
 */
using System;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.ProgUnit;

using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.IdentManager;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;

namespace Siemens.Welrator.Lang.Consistency.AdvProg.Checks
{
   /// <summary>
   /// impementation to check and repair the unit object
   /// </summary>
   internal class CheckAndRepairProgUnitTask : IAdvProgCheckAndRepairTask
   {
      #region constructor

      /// <summary>
      /// initializes a new instance of the <see cref="CheckAndRepairProgUnitTask"/> class
      /// </summary>
      /// <param name="coreExtension">core extension facade</param>
      public CheckAndRepairProgUnitTask(ICoreExtensionFacade coreExtension)
      {
         // The facade is the only way this task resolves unit and code-element service interfaces
         // from core objects.
         m_CoreExtension = coreExtension;
      }
      #endregion

      #region implementation of IAdvProgCheckAndRepairTask
      /// <summary>
      /// Check possibility of the consistency check and Repair
      /// </summary>
      /// <param name="splObject">The split object information</param>
      public bool CanDo(ISplObjectInfo splObject)
      {
         if (splObject == null)
            throw new ArgumentNullException("splObject");

         ICoreObject co = splObject.CoreObj;   
         // Deleted objects and objects being deleted are never checked.
         if (co.IsDeleted || co.IsDeleting)
            return false;

         //Checking DB,FB,FC,OB,UDT,TT
         if (co.IsTypeOf(BaseUnitData.FullName) ||
             co.IsTypeOf(CodeBlockData.FullName) ||
             co.IsTypeOf(DataBlockData.FullName) ||
             co.IsTypeOf(UserTypeData.FullName) ||
             co.IsTypeOf(EAMTZTagTableData.FullName))
         {
            return true;
         }
          
         return false;
      }

      /// <summary>
      /// call consistency and repair operation for Unit
      /// </summary>
      /// <param name="splObject">The split object information</param>
      /// <param name="repair">It is true for repair. otherwise only check</param>
      /// <param name="logger">logger to log the checked and repaired error</param>
      public bool Do(ISplObjectInfo splObject, bool repair, IAdvProgCheckAndRepairLogger logger)
      {
         if (splObject == null)
            throw new ArgumentNullException("splObject");

         ICoreObject co = splObject.CoreObj;

         bool checkAndRepairSuccess = true;

         // The unit service is looked up on the object's target, not on the object itself, and it
         // is null when there is no target.
         ISplSwUnit swUnit = GetUnitService(co);
         if (swUnit != null && co.IsTypeOf(BaseUnitData.FullName))
         {
            checkAndRepairSuccess &= Check_UnitID(swUnit, repair, logger);
            checkAndRepairSuccess &= Check_Unit_IsKnownFromUnitManger(swUnit, repair, logger);
         }

         // The code element is resolved directly from the object.
         ISplSwUnitCodeElement codeElement = m_CoreExtension.GetUnitService<ISplSwUnitCodeElement>(co);
         if (codeElement != null)
         {
            // Base units are left out of the code-element check even when they provide a
            // code-element service.
            if (co.IsTypeOf(CodeBlockData.FullName) ||
                co.IsTypeOf(DataBlockData.FullName) ||
                co.IsTypeOf(UserTypeData.FullName) ||
                co.IsTypeOf(EAMTZTagTableData.FullName))
            {
               checkAndRepairSuccess &= Do_CodeElement_ConsistencyCheckAndRepair(codeElement, repair, logger, splObject);
            }
         }
         return checkAndRepairSuccess;
      }
      #endregion

      #region unit methods
      internal bool Check_UnitID(ISplSwUnit unit, bool repair, IAdvProgCheckAndRepairLogger logger)
      {
         // The id must be 0 exactly when the unit is the default unit, and it must lie between 0
         // and MaximumUnitCount inclusive. With a maximum of 10: id 0 on the default unit passes,
         // id 3 on a non-default unit passes, id 0 on a non-default unit fails, and id 11 fails.
         if ((unit.Id == 0 && !unit.IsDefaultUnit) ||
             (unit.Id != 0 && unit.IsDefaultUnit) ||
             (unit.Id < 0 || unit.Id > unit.Manager.MaximumUnitCount))
         {
            logger.LogCheckError_UnitID(unit.Id.ToString());
            return false;
         }
         return true;
      }
      #endregion

      #region unitmanager methods
     internal bool Check_Unit_IsKnownFromUnitManger(ISplSwUnit unit, bool repair, IAdvProgCheckAndRepairLogger logger)
      {
         if (unit.Manager != null)
         {
            // A unit counts as known only when the manager's lookup by its name returns an equal
            // unit, so a missing manager or a different unit with the same name both fail.
            if (unit.Equals(unit.Manager.FindUnit(unit.Name)))
            {
               return true;
            }
         }
         logger.LogCheckError_Unit_IsNotKnownFromUnitManger();
         return false;
      }
      #endregion
      #region code element methods
      internal bool Do_CodeElement_ConsistencyCheckAndRepair(ISplSwUnitCodeElement codeElement, bool repair, IAdvProgCheckAndRepairLogger logger, ISplObjectInfo splObjectInfo)
      {
         // Nothing is logged when the check passes. On failure, a repair is attempted only if
         // repair is true: a successful repair is logged and counts as success, otherwise the
         // check error is logged.
         bool consistencyCheckandRepair = Check_ConsistencyBetweenCodeElementAndUnit(codeElement, splObjectInfo);
         if (!consistencyCheckandRepair)
         {
            // Because && short-circuits, the repair is never attempted on check-only runs.
            if((repair) && (Repair_ConsistencyBetweenCodeElementAndUnit(codeElement)))
            {
               consistencyCheckandRepair = true;
               logger.LogRepairSuccess_ConsistencyBetweenCodeElementAndUnit(codeElement);
            }
            else
            {
               logger.LogCheckError_ConsistencyBetweenCodeElementAndUnit(codeElement);
            }
         }
         return consistencyCheckandRepair;
      }

      private bool Check_ConsistencyBetweenCodeElementAndUnit(ISplSwUnitCodeElement codeElement, ISplObjectInfo splObjectInfo)
      {
         // A code element without a unit is always inconsistent.
         if (codeElement.Unit == null)
         {
            return false;
         }

         var elements = codeElement.Unit.GetCodeElements();
         foreach (ISplSwUnitCodeElement element in elements)
         {
            // Elements are matched by core object id, using a linear scan of the unit's code
            // elements.
            if (element.CoreObject.Id == codeElement.CoreObject.Id)
               return true;
         }
         // A code element missing from its unit can still pass when it is a library tag table.
         if (Check_ConsistencyBetweenCodeElementAndUnit_ForLibrary(codeElement, splObjectInfo))
         {
            return true;
         }
         return false;
      }

      private static bool Check_ConsistencyBetweenCodeElementAndUnit_ForLibrary(ISplSwUnitCodeElement codeElement, ISplObjectInfo splObjectInfo)
      {
         // Only tag tables can use this fallback. They pass in a project library when their unit
         // is the default unit, and in a system library with any unit.
         if (!codeElement.CoreObject.IsTypeOf(EAMTZTagTableData.FullName))
         {
            return false;
         }
         if (
             (splObjectInfo.TypeCategory == Category.ProjectLibrary &&
             codeElement.Unit.IsDefaultUnit)
             ||
             (splObjectInfo.TypeCategory == Category.SystemLibrary)
             )
         {
            return true;
         }
         return false;
      }

      private bool Repair_ConsistencyBetweenCodeElementAndUnit(ISplSwUnitCodeElement codeElement)
      {
         // The code element's manager works out which unit actually contains the object, and that
         // unit is assigned. A null result means no repair was made, and the caller then logs the
         // check error.
         ISplSwUnit containionUnit = codeElement.Manager.GetContainingUnit(codeElement.CoreObject);
         if (containionUnit != null)
         {
            codeElement.Unit = containionUnit;
            return true;
         }
         return false;
      }
      #endregion

      #region private methods

      private ISplSwUnit GetUnitService(ICoreObject coreObject)
      {
         // A null target short-circuits to null, so the unit checks are skipped.
         ICoreObject targetUnit = coreObject.GetTarget();
         if (targetUnit == null)
            return null;
         else
         return m_CoreExtension.GetUnitService<ISplSwUnit>(targetUnit);
      }
      #endregion

      #region member variables
      private readonly ICoreExtensionFacade m_CoreExtension;
      #endregion
   }
}
