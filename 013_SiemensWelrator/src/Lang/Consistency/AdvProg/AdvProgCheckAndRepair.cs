/*
 * Checks, and on request repairs, unit, block, type and tag-table objects by handing each object
 * to a list of task objects. Both the ICheckObject and the ICheckOnTransaction entry points lead
 * into the private CanDo and Do, and the transaction path always passes repair as false. CanDo
 * turns away standard-library objects and accepts an object when any task accepts it. Do builds a
 * fresh logger for each call and runs every task that accepts the object, combining the results so
 * that one failure makes the whole call fail. The low-level entry points report success without
 * checking anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.ConsistencyService;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Consistency.AdvProg.Checks;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.Consistency.AdvProg
{
   /// <summary>
   /// consistency check and repair implementation for advanced programming
   /// </summary>
   public class AdvProgCheckAndRepair : BaseConsistencyProviderDlc, ICheckObject, ICheckOnTransaction
   {
      #region constructors
      /// <summary>
      /// Sets the component identifiers used in messages and builds the task list, which here holds
      /// a single task bound to the shared core extension facade.
      /// </summary>
      public AdvProgCheckAndRepair() : base()
      {
         ComponentIdentifier = s_ComponentIdentifier;
         ComponentShortId = s_ComponentShortId;

         // List order is the order in which Do runs the tasks, and a task added here takes part in
         // both CanDo and Do.
         m_ListOfChecks = new List<IAdvProgCheckAndRepairTask>
         {
            new CheckAndRepairProgUnitTask(CoreExtensionFacade.Instance)
         };
      }
      #endregion

      #region overrides of BaseConsistencyProviderDlc

      /// <summary>
      /// Builds a fresh provider for the given context and throws rather than returning one whose
      /// attach to that context failed.
      /// </summary>
      protected override IDlc CloneDlc(IWorkingContext workingContext)
      {
         if (workingContext == null)
         {
            throw new ArgumentNullException("workingContext");
         }

         AdvProgCheckAndRepair newDlc = new AdvProgCheckAndRepair();

         if (!((IDlc)newDlc).Attach(workingContext))
         {
            throw new DlcManagerException("Attach method failed");
         }

         return newDlc;
      }

      #endregion

      #region implementation of BaseConsistencyProviderDlc

      bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
      {
         return CanDo(splObject);
      }

      bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
      {
         return Do(splObject, repair, service);
      }

      bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
      {
         // There is no low-level check for this component, so this always reports success.
         return true;
      }

      #endregion
      #region implementation of ICheckOnTransaction

      int ICheckOnTransaction.ProductId
      {
         get { return 34; }
      }

      IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
      {
         get
         {
            // UnitData is the only type listed for transaction checks.
            yield return UnitData.TypeId;
         }
      }

      bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
      {
         return CanDo(splObject);
      }

      bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
      {
         // Transaction checks never repair: repair is always false here.
         return Do(splObject, false, service);
      }

      bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
      {
         return true;
      }

        #endregion

        #region private methods
        private bool CanDo(ISplObjectInfo splObject)
      {
          if (splObject == null)
            throw new ArgumentNullException("splObject");


         // Standard-library objects are rejected before any task is asked.
         if (splObject.TypeCategory == Category.StdLibrary)
         {
             return false;
         }
          
          // Any stops at the first task that accepts the object, and it returns false for an empty
          // list.
          return m_ListOfChecks.Any(advProgCheck => advProgCheck.CanDo(splObject));
      }


      private bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
      {
          if (splObject == null)
            throw new ArgumentNullException("splObject");

          if (service == null)
            throw new ArgumentNullException("service");

         // Each call gets its own logger, which joins the service's logger with the message
         // provider for this component's short id.
         AdvProgCheckAndRepairLogger logger = new AdvProgCheckAndRepairLogger(ConsistencyMessages.GetProvider(34, s_ComponentShortId), service.Logger);

         bool checkAndRepairSuccess = true;
         foreach(IAdvProgCheckAndRepairTask advProgCheck in m_ListOfChecks)
         {
             if (advProgCheck.CanDo(splObject))
             {
                 // The non-short-circuit &= keeps running later tasks after a failure, and the
                 // result is true only if every eligible task succeeds; when no task is eligible,
                 // Do returns true.
                 checkAndRepairSuccess &= advProgCheck.Do(splObject, repair, logger);
             }
         }
         return checkAndRepairSuccess;
      }
      #endregion
      #region fields
      private const string s_ComponentIdentifier = "Advanced Programming";
      private const string s_ComponentShortId = "AP";
      private readonly List<IAdvProgCheckAndRepairTask> m_ListOfChecks;
      #endregion
   }
}
