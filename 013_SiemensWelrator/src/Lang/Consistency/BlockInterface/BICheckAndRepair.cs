/*
 * Checks and repairs block interfaces of code blocks, data blocks, user types and interface part
 * containers, leaving out standard-library objects and objects in a system-library environment.
 * For ordinary objects it loads the declaration and passes it to a business-logic CheckAndRepair
 * for a full or low-level run. Part containers go to a separate checker on low-level runs and are
 * accepted without work on full runs. The logger and the business-logic instance are created on
 * first use and reused afterwards, with the logger rebound to each call's service logger and
 * repair flag. Exceptions are logged and turned into false, and during a repair the declaration is
 * flushed and unloaded at the end. The transaction path runs without repair and adds a connection
 * check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.Utilities;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.ConsistencyService;
using Siemens.Automation.CommonServices.TextEditor;
using Siemens.Automation.CommonServices.Library.Interfaces;
using Siemens.Automation.DomainModel;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.BlockInterface;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;

using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.WrapperException;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.Format;

using Siemens.Welrator.PlcLanguages.IdentManager;
using Siemens.Welrator.Lang.BlockInterface.CheckAndRepair;


namespace Siemens.Welrator.Lang.Consistency.BlockInterface
{
   public sealed class BICheckAndRepair : BaseConsistencyProviderDlc, ICheckObject, ICheckOnTransaction
   {
      #region fields
      private const string s_ComponentIdentifier = "BlockInterface";
      private const string s_ComponentShortId = "DH";
      /// <summary>
      /// The logger and the business-logic instance are created by Initialize and stay null until
      /// the first Do or DoLowLevel call.
      /// </summary>
      private Logger m_Logger;
      private CheckAndRepair m_CheckAndRepairBL;
      #endregion

      #region properties
      private Logger Logger
      {
         get { return m_Logger; }
      }

      private CheckAndRepair CheckAndRepairBL
      {
         get { return m_CheckAndRepairBL; }
      }
      #endregion

      #region constructor
      public BICheckAndRepair()
         : base()
      {
         ComponentIdentifier = s_ComponentIdentifier;
         ComponentShortId = s_ComponentShortId;
      }
      #endregion

      #region methods
      protected override IDlc CloneDlc(IWorkingContext workingContext)
      {
         return null;
      }

      public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
      {
         // Objects without a core object and objects that are TRef are rejected.
         if (splObject.CoreObj == null || splObject.CoreObj.IsTRef)
            return false;

         if (splObject.TypeCategory == Category.StdLibrary)
         {
            return false;
         }
          
          if (IsSystemLibraryEnvironment(splObject.CoreObj))
             return false;

         IObjectTypeInfo type = splObject.CoreObj.GetObjectType();
         // Only objects of these four types, or types derived from them, are accepted.
         return type.IsTypeOf(CodeBlockData.FullName) ||
                type.IsTypeOf(DataBlockData.FullName) ||
                type.IsTypeOf(UserTypeData.FullName) ||
                type.IsTypeOf(BlockInterfaceContainerBase.FullName);
      }

      private static bool IsSystemLibraryEnvironment(ICoreObject co)
      {
          bool isSystemLibEnvironment = false;

          // The null-conditional chain returns false whenever the context, root objects, "Library"
          // root, attribute set or library type is missing. It returns true only when the library
          // type equals System.
          var lib = co?.Context?.RootObjects?.GetObject("Library", false);
          var libAttr = (ICoreLibAttributes)lib?.GetAttributeSet(typeof(ICoreLibAttributes), false);

          var libtype = libAttr?.LibraryType;
          if (libtype != null && libtype == CoreLibraryRootType.System)
              isSystemLibEnvironment = true;

          return isSystemLibEnvironment;
      }

      public bool DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
      {
         IDeclaration declaration = null;
         try
         {
            // Initialize runs first so that the logger and the business logic are bound to this
            // call's service and repair flag.
            Initialize(service, repair);
            ICoreObject coreObj = splObject.CoreObj;

            if (IsPartContainer(coreObj))
            {
               // Part containers have no declaration of their own, so they are handed to the
               // container checker instead.
               return CheckAndRepairPartContainer.Do(coreObj, Logger, repair, false);
            }

            declaration = Utilities.GetDeclaration(coreObj);
            if (declaration == null)
            {
               // A missing declaration is thrown so that it takes the same log-and-return-false
               // path as any other failure.
               throw BussinessLogicNullException();
            }

            return CheckAndRepairBL.RunLowLevel(declaration, repair);
         }
         catch (Exception ex)
         {
            Logger.LogException(ex.Message);
            return false;
         }
         finally
         {
            // This cleanup runs after a success, a failure or an early return. Only repair runs
            // flush dirty parts and unload the declaration, so check-only runs leave it loaded.
            if (repair && declaration != null)
            {
               declaration.FlushDirtyXmlParts();
               declaration.UnloadDeclaration(true, false);
            }
         }
      }

      public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
      {
         IDeclaration declaration = null;
         try
         {
             Initialize(service, repair);
             ICoreObject coreObj = splObject.CoreObj;
            if (IsPartContainer(coreObj))
            {
               // On full runs part containers are treated as consistent without any check.
               return true;
            }

            declaration = Utilities.GetDeclaration(coreObj);
            if (declaration == null)
            {
               throw BussinessLogicNullException();
            }

            return CheckAndRepairBL.Run(declaration,repair);
         }
         catch (Exception ex)
         {
            Logger.LogException(ex.Message);
            return false;
         }
         finally
         {
            if (repair && declaration != null)
            {
               declaration.FlushDirtyXmlParts();
               declaration.UnloadDeclaration(true, false);
            }
         }
      }
      #endregion

      #region ICheckOnTransaction Members

      IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
      {
         // Part containers are not among the types listed for transaction checks.
         get { return new TypeId[] { CodeBlockData.TypeId, DataBlockData.TypeId, UserTypeData.TypeId }; }
      }

      int ICheckOnTransaction.ProductId
      {
         get { return 34; }
      }

      bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
      {
         ICoreObject coreObject = splObject.CoreObj;
         if (splObject.TypeCategory == Category.StdLibrary)
         {
            return false;
         }
          
          if (IsSystemLibraryEnvironment(coreObject))
             return false;

         // The transaction CanDo does not look at the type. It only rejects library cases and
         // objects that are deleted, being deleted or TRef.
         return !coreObject.IsDeleted && !coreObject.IsDeleting && !coreObject.IsTRef;
      }

      bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
      {
         return DoLowLevel(splObject, false, service);
      }

      bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
      {
         // The full check runs without repair, and then the connections are checked on a newly
         // fetched declaration. A failed connection logs the port name and returns false whatever
         // Do returned, otherwise Do's result is returned.
         bool checkAndRepairSuccess = Do(splObject, false, service);

         ConnectionChecker connectionChecker = new ConnectionChecker();
         string failedConnectionPortName;
         if (!connectionChecker.CheckConnection(Utilities.GetDeclaration(splObject.CoreObj), out failedConnectionPortName))
         {
            Logger.LogInvalidConnectionState(failedConnectionPortName);
            return false;
         }
         return checkAndRepairSuccess;

      }

      #endregion

        #region private methods

      private void Initialize(ICheckConsistencyService service, bool repair)
      {
         // The logger is created once and then only rebound. The business logic is created once
         // with the first call's logger and service.MakeInformation, and it is not rebuilt on
         // later calls.
         if (m_Logger == null)
         {
            m_Logger = new Logger(ConsistencyMessages.GetProvider(34, s_ComponentShortId), service.Logger, repair);
         }
         else
         {
            m_Logger.SetLogger(service.Logger, repair);
         }

         if (m_CheckAndRepairBL == null)
         {
            m_CheckAndRepairBL = new CheckAndRepair(m_Logger, service.MakeInformation);
         }
      }

      private static bool IsPartContainer(ICoreObject co)
      {
         // Any object whose type is, or derives from, BlockInterfaceContainerBase counts as a part
         // container.
         return co.IsTypeOf(BlockInterfaceContainerBase.FullName);
      }

      /// <summary>
      /// This returns the exception instead of throwing it, so callers write throw at the point of
      /// failure.
      /// </summary>
      private Exception BussinessLogicNullException()
      {
         return new InvalidOperationException("BusinessLogic could not be loaded!");
      }

      
      #endregion
   }
}
