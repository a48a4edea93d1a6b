namespace Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency
{
  #region Using directives

  using Siemens.Automation.Basics;
  using Siemens.Automation.ObjectFrame;
  using Siemens.Automation.ObjectFrame.Meta;
  using Siemens.Welrator.Lang.IdentManager.DOL;
  using Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces;
  using Siemens.Welrator.Lang.IdentManager.DOL.CHA.Exceptions;
  using Siemens.Welrator.Lang.IdentManager.DOL.Consistency;
  using Siemens.Welrator.Lang.IdentManager.DOL.Consistency.Interfaces;
  using Siemens.Welrator.Lang.IdentManager.DOL.Workflow;
  using Siemens.Welrator.Lang.IdentManager.DOLExternal.Consistency;
  using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
  using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
  using Siemens.Welrator.Lang.IdentManager.DOLInternal.Consistency;
  using Siemens.Welrator.Lang.IdentManager.DOLInternal.Ident;
  using Siemens.Welrator.Lang.IdentManager.DOLInternal.Model;
  using Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand;
  using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;
  using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
  using Siemens.Welrator.Lang.Model.Blocks;
  using Siemens.Welrator.Lang.Model.Debugging;
  using Siemens.Welrator.Lang.Model.DemBlocks;
  using Siemens.Welrator.Lang.Model.Idents;
  using Siemens.Welrator.PlcLanguages.Consistency;
  using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
  using System;
  using System.Collections.Generic;
  #endregion

  /// <summary>
  /// Description of IMCheckAndRepair
  /// </summary>
  public class IMCheckAndRepair : BaseConsistencyProviderDlc, ICheckObject, IPeRepairObject, ICheckOnCompile, ICheckOnFlush, ICheckOnMake, ICheckOnMigrate, ICheckOnUpgrade, ICheckPersistence, ICheckOnTransaction
  {
    #region Constants
    private const string c_ComponentIdentifier = "IdentManager";
    private const string c_ComponentShortId = "LS";
    #endregion

    #region Member Variables
    private IMCheckAndRepairLogger m_Logger;
    private IIMCheckConsistencyLogic m_IdentManagerCheckConsistencyLogic;
    #endregion

    #region Properties

    public bool Success {get;set;} = true;

    internal IMCheckAndRepairLogger ConsistencyLogger
    {
      get
      {
        return m_Logger;
      }
    }

    #endregion

    #region Construction

    public IMCheckAndRepair()
    {
      ComponentIdentifier = c_ComponentIdentifier;
      ComponentShortId = c_ComponentShortId;
    }

    #endregion

    #region Interface implementations ICheckConsistency and IPeRepairObject

    public void Initialize(ICheckConsistencyService service)
    {
      // Create the logger first, since all other method may want to log something
      m_Logger = new IMCheckAndRepairLogger(ConsistencyMessages.GetProvider(34, c_ComponentShortId), service.Logger);
    }

    public void ShutDown()
    {
      // After this, ConsistencyLogger returns null, so no check may run until Initialize is called
      // again.
      m_Logger = null;
      m_IdentManagerCheckConsistencyLogic = null;
    }

    // Don't use DI (Disad XGS-30239)
    protected override IDlc CloneDlc(IWorkingContext workingContext)
    {
      if (workingContext == null)
      {
        throw new ArgumentNullException("workingContext");
      }
      // The clone must attach to the new working context, or it cannot load its logic factory. A
      // failed attach throws rather than returning an unattached clone.
      IMCheckAndRepair clone = new IMCheckAndRepair();
      if (!clone.Attach(workingContext))
      {
        throw new DlcManagerException("IdentManager.Attach method failed");
      }
      return clone;
    }

    #region ICheckObject

    public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Ignore templates
      if (splObject.TypeCategory == Category.Template)
      {
        return false;
      }

      var coreObject = splObject.CoreObj;
      // The object needs both an object that can host an ident manager and one that is not an
      // excluded type.
      return IsIdentManagerSupported(coreObject) && IsCheckRelevantObject(coreObject);
    }

    public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
    {
      // The logger is created before the checks and dropped after them. Each call gets a fresh
      // logger from the service it was given.
      Initialize(service);
      DoHighLevelChecks(splObject, repair, service);
      ShutDown();
      return Success;
    }

    bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
    {
      var coreObject = splObject.CoreObj;
      Initialize(service);
      DoLowLevelChecks(coreObject, repair, service);
      ShutDown();
      return Success;
    }

    #endregion

    #region IPeRepairObject

    bool IPeRepairObject.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }

    bool IPeRepairObject.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }

    #endregion

    #region ICheckOnCompile

    bool ICheckOnCompile.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }
    
    bool ICheckOnCompile.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }

    #endregion

    #region ICheckOnFlush

    bool ICheckOnFlush.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }

    bool ICheckOnFlush.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      //Not used
      return true;
    }
    #endregion

    #region ICheckOnMake
    bool ICheckOnMake.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }

    bool ICheckOnMake.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }
    #endregion

    #region ICheckOnMigrate
    bool ICheckOnMigrate.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }

    bool ICheckOnMigrate.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }
    #endregion

    #region ICheckOnUpgrade
    bool ICheckOnUpgrade.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }

    bool ICheckOnUpgrade.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Not used
      return true;
    }
    #endregion

    #region ICheckPersistence

    bool ICheckPersistence.Do(ICorePersistence persistence, ICoreContext context, bool repair, ICheckConsistencyService service)
    {
      Initialize(service);
      // Success is never reset to true, so one failed run leaves this instance returning false on
      // every later call.
      Success &= CheckModelConsistency(persistence, context, WorkingContext.DlcManager, repair);
      ShutDown();
      return Success;
    }
    #endregion

    #region ICheckOnTransaction

    int ICheckOnTransaction.ProductId
    {
      // This must match the product id 34 that Initialize uses to get the message provider.
      get { return 34; }
    }

    IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
    {
      get
      {
        // Transaction checks fire only for variable table data and code block data.
        yield return VarTableData.TypeId;
        yield return CodeBlockData.TypeId;
      }
    }

    /// <summary>
    /// Check ident manager consistency.
    /// </summary>
    /// <param name="splObject">The object.</param>
    /// <param name="service">The service</param>
    /// <returns>Always <c>true</c> (SPL incorrectness should not occur so close to compilation)</returns>
    bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      Initialize(service);

      // high-level checks and repairs. Do not show loosley integrated features to the customer.
      DoTransactionChecks(splObject, service);

      // checks that the user wants to activate.
      DoCustomerTransactionChecks(splObject, service);

      ShutDown();

      // This always returns true, whatever the checks found. The failures are only logged, and
      // Success keeps them.
      return true;
    }

    bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      Initialize(service);
      
      Success &= CheckSymbolicDictionary(splObject.CoreObj);

      ShutDown();
      return Success;
    }

    /// <summary>
    /// Determines whether the object can be checked.
    /// </summary>
    /// <param name="splObject">The interval of the object to be checked.</param>
    /// <param name="checkConsistencyService">The checkConsistencyService.</param>
    /// <returns>
    ///   <c>true</c> if the check can be carried out on the specified object; otherwise, <c>false</c>.
    /// </returns>
    bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
    {
      // Templates, deleted objects, objects being deleted and TRef objects are skipped. The order
      // matters only for cost, since every test returns false.
      if (splObject.TypeCategory == Category.Template)
      {
        return false;
      }

      if (splObject.CoreObj.IsDeleted)
      {
        return false;
      }

      if (splObject.CoreObj.IsDeleting)
      {
        return false;
      }
      
      if (splObject.CoreObj.IsTRef)
      {
        return false;
      }
      
      return true;
    }
    
    #endregion
    #endregion

    #region Do consistency checks and repairs

    // Low-level checks: No model access, only direct fields
    // Under some circumstances we get the default IdentManager, without any object context.
    // Best example is ListViews. Since we cannot rely on any model access in this case, we
    // do only low-level checks here.
    public void DoLowLevelChecks(ICoreObject coreObject, bool repair, ICheckConsistencyService service)
    {
      Success &= CheckMissingExternalObject(coreObject);
      // Success is shared state, so after a failed run this gate also skips the later checks. The
      // dictionary and data-type-link checks run only when the external object check passed.
      if (Success)
      {
        Success &= CheckSymbolicDictionary(coreObject);
        Success &= CheckOrRepairMissingDataTypeBlockLink(coreObject, repair);
      }
    }

    // High-level checks needs full model access
    public void DoHighLevelChecks(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
    {
      var mainIdentManager = IdentManagerUtilities.GetIdentManagerFor(splObject.CoreObj) as IdentManager;
      if (mainIdentManager != null)
      {
        // The Register scope keeps the manager registered as temporary while the checks use it,
        // and disposes it even if a check throws.
        using (mainIdentManager.Register(IdentManagerRegisterMode.TemporaryManager))
        {
          Success &= CheckAndRepairInternalReferences(mainIdentManager, repair);
          Success &= CheckAndRepairGlobalAccess(mainIdentManager, repair);
          Success &= CheckAndRepairAddressIdent(mainIdentManager, repair);
          Success &= CheckAndRepairFixedIndexLinkCollections(mainIdentManager, repair);
          Success &= DoIdentDataChecks(mainIdentManager, repair, splObject.TypeCategory);
          Success &= CheckAndRepairSymbolInformationCountersOnBlock(mainIdentManager, repair,
            splObject.TypeCategory);
          Success &= CheckAndRepairTemplateValuesOfInstructions(mainIdentManager, repair);
          Success &= CheckAndRepairAccessKindOfIndexIdents(mainIdentManager, repair);
          Success &= CheckAndRepairUCTypeOperands(mainIdentManager, repair);
          Success &= CheckAndRepairXRefLocations(mainIdentManager, repair);

          // Success is reported only when every check, including those from earlier calls on this
          // instance, passed.
          if (Success)
          {
            this.ConsistencyLogger.ReportSuccess();
          }
        }
      }
      else
      {
        // No ident manager counts as a failure here. In the low-level checks it counts as a pass
        // instead.
        ConsistencyLogger.LogCheckError_General_CouldNotLoadIdentManager();
        Success = false;
      }
    }

    #region Checks on transaction

    /// <summary>
    /// Do transaction checks.
    /// </summary>
    /// <param name="splObject">The spl object that was changed.</param>
    /// <param name="service">The consistency service. Can be used to log.</param>
    public void DoTransactionChecks(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // In customer mode only DoCustomerTransactionChecks runs. In any other mode only this method
      // runs, so the two are mutually exclusive for one call.
      if (service.Mode == CheckMode.CustomerChecks)
      {
        return;
      }

      // The null checks come after service.Mode has already been read, so a null service throws a
      // NullReferenceException here, not ArgumentNullException.
      if (splObject == null)
      {
        throw new ArgumentNullException("splObject");
      }

      if (service == null)
      {
        throw new ArgumentNullException("service");
      }

      var identManager = IdentManagerUtilities.GetIdentManagerFor(splObject.CoreObj) as IdentManager;

      if (identManager != null)
      {
        using (identManager.Register(IdentManagerRegisterMode.TemporaryManager))
        {
          // Every call in this block passes false for repair, so transaction checks only report
          // problems and never change data.
          Success &= CheckAndRepairInternalReferences(identManager, false);
          Success &= CheckAndRepairGlobalAccess(identManager, false);
          Success &= CheckAndRepairFixedIndexLinkCollectionMeta(identManager, false);
          Success &= CheckAndRepairAccessKindOfIndexIdents(identManager, false);
          Success &= CheckAndRepairSymbolInformationCountersOnBlock(identManager, false, splObject.TypeCategory);

          // Check/repair of templates call instruction params are executed by the Instruction Provider.
          if (splObject.CoreObj.IsCodeBlockData())
          {
            Success &= CheckAndRepairTemplateValuesOfInstructions(identManager, false);
          }

          // This fetches the same cached logic that the calls above may already have built.
          var imLogic = GetIdentManagerCheckConsistencyLogic(identManager);
          Success &= imLogic.CheckAndRepairMissingDataTypeBlockLink(identManager, false);
          // A fresh empty result map is passed here, since no Prepare step runs on the transaction
          // path.
          Success &=
            imLogic.CheckAndRepairMultipleBlockInterfaceInfoIdents(new Dictionary<int, IdentCheckResult>(),
              false).Result;
          Success &= CheckAndRepairSimpleAccessAddressData(identManager, false);
          Success &= CheckAndRepairXRefLocations(identManager, false);
          Success &= CheckAndRepairUCTypeOperands(identManager, false);

          if (Success)
          {
            this.ConsistencyLogger.ReportSuccess();
          }
        }
      }
      else
      {
        ConsistencyLogger.LogCheckError_General_CouldNotLoadIdentManager();
        Success = false;
      }
    }

    /// <summary>
    /// Do transaction checks that the user wants to activate.
    /// </summary>
    /// <param name="splObject">The spl object that was changed.</param>
    /// <param name="service">The consistency service. Can be used to log.</param>
    private void DoCustomerTransactionChecks(ISplObjectInfo splObject, ICheckConsistencyService service)
    {
      // Unlike DoTransactionChecks, a missing ident manager here is neither logged nor counted as
      // a failure.
      if (service.Mode != CheckMode.CustomerChecks)
      {
        return;
      }

      if (splObject == null)
      {
        throw new ArgumentNullException("splObject");
      }

      if (service == null)
      {
        throw new ArgumentNullException("service");
      }

      var identManager = IdentManagerUtilities.GetIdentManagerFor(splObject.CoreObj) as IdentManager;

      if (identManager != null)
      {
        using (identManager.Register(IdentManagerRegisterMode.TemporaryManager))
        {
          Success &= CheckAndRepairSymbolInformationCountersOnBlock(identManager, false, splObject.TypeCategory);
          Success &= CheckAndRepairXRefLocations(identManager, false);
        }
      }
    }
    #endregion
    
    /// <summary>
    /// Check ident data
    /// </summary>
    /// <param name="identManager"></param>
    /// <param name="repair"></param>
    /// <param name="objectScope">object scope of checking the object with this value </param>
    /// <returns></returns>
    public bool DoIdentDataChecks(IIdentManager identManager, bool repair, Category objectScope = Category.Type)
    {
      bool result = true;
      var logic = GetIdentManagerCheckConsistencyLogic(identManager);
      // Prepare is called once here, and its result map is shared by all the logic checks below
      // that take indexedCheckResult.
      IDictionary<int, IdentCheckResult> indexedCheckResult = logic.PrepareConsistencyCheck_CheckIdents();
      // Every check runs even after an earlier one fails, because single '&' does not
      // short-circuit, so each inconsistency is logged in one pass. The result starts as true.
      return result &
             CheckAndRepairDebDbIdents(identManager, repair) & 
             logic.CheckAndRepairGlobalAccessData(indexedCheckResult, repair, GlobalAccessConsistencyChecks.DBAccessWithoutPosition) &
             logic.CheckAndRepairGlobalAccessWrongOffset(indexedCheckResult, repair) &
             logic.CheckAndRepairInterfaceAccessData(indexedCheckResult, repair) &
             CheckAndRepairSimpleAccessData(identManager, repair) & 
             CheckAndRepairStructuredTagAccess(indexedCheckResult, identManager, repair) &
             logic.CheckRepairParentSpecificStatement(indexedCheckResult, repair) &
             logic.CheckAndRepairMultipleBlockInterfaceInfoIdents(indexedCheckResult, repair).Result &
             logic.CheckAndRepairDBBlockIdentState(identManager, repair) &
             logic.CheckAufDBBlockNotExistingDataTypeReference(identManager) &
             logic.CheckRepairAccessedArea(indexedCheckResult, repair) &
             CheckRepairInterfaceAccessesOfTypeLibrary(identManager, repair) &
             CheckRepairInterfaceAccesses(identManager, repair, objectScope) &
             logic.CheckAndRepairWelratorStorageData(repair); // Welrator storage address consistency check
    }

    /// <summary>
    /// Check internal references.
    /// </summary>
    /// <param name="identManager">
    /// Ident manager
    /// </param>
    /// <param name="repair">
    /// <c>true</c> if check-errors should be repaired.
    /// </param>
    /// <returns>
    /// <c>true</c> if success; <c>false</c> otherwise.
    /// </returns>
    public bool CheckAndRepairInternalReferences(IIdentManager identManager, bool repair)
    {
      bool success = true;
      // Both sub-checks always run, so the backward-reference check is still logged when the
      // forward one fails.
      if (!CheckRepairMissingReferencesToSourceIdent(identManager, repair))
      {
        success = false;
      }

      if (!CheckRepairObsoleteBackReferences(identManager, repair))
      {
        success = false;
      }

      return success;
    }

    /// <summary>
    /// Check address idents.
    /// </summary>
    /// <param name="identManager">
    /// The ident manager.
    /// </param>
    /// <param name="repair">
    /// <c>true</c> if check-errors should be repaired.
    /// </param>
    /// <returns>
    /// <c>true</c> if success; <c>false</c> otherwise.
    /// </returns>
    public bool CheckAndRepairAddressIdent(IIdentManager identManager, bool repair)
    {
      bool success = true;
      if (!CheckRepairWrongAddressOffset(identManager, repair))
      {
        success = false;
      }

      return success;
    }

    public bool CheckAndRepairXRefLocations(IIdentManager identManager, bool repair)
    {
      bool success = true;
      var logic = GetIdentManagerCheckConsistencyLogic(identManager);
      // success is always true here, so the result is simply the logic's own.
      return success &&
             logic.CheckAndRepairXRefLocations(repair);
    }

    public bool CheckAndRepairAccessKindOfIndexIdents(IIdentManager identManager, bool repair)
    {
      IndexAccessKindCUC indexCUC = new IndexAccessKindCUC(identManager, this.ConsistencyLogger);
      return indexCUC.CheckAndRepair(repair);
    }

    public bool CheckAndRepairGlobalAccess(IIdentManager identManager, bool repair)
    {
      return GetIdentManagerCheckConsistencyLogic(identManager).CheckAndRepairGlobalAccessDepDbRelation(identManager, repair);
    }

    public bool CheckAndRepairSimpleAccessData(IIdentManager identManager, bool repair)
    {
      return GetIdentManagerCheckConsistencyLogic(identManager).CheckAndRepairSimpleAccessData(repair, false);
    }

    public bool CheckAndRepairSimpleAccessAddressData(IIdentManager identManager, bool repair)
    {
      return GetIdentManagerCheckConsistencyLogic(identManager).CheckAndRepairSimpleAccessAddressData(repair);
    }

    public bool CheckAndRepairFixedIndexLinkCollections(IIdentManager identManager, bool repair)
    {
      // The repair argument is ignored, so this method only ever checks.
      return GetIdentManagerCheckConsistencyLogic(identManager).CheckFixedIndexLinkCollections(false);
    }

    public bool CheckAndRepairFixedIndexLinkCollectionMeta(IIdentManager identManager, bool repair)
    {
      return GetIdentManagerCheckConsistencyLogic(identManager).CheckFILCMeta(repair);
    }

    public bool CheckModelConsistency(ICorePersistence corePersistence, ICoreContext coreContext, IDlcManager dlcManager, bool repair)
    {
      // The logic factory is loaded by name, so the cast fails at runtime if the registered type
      // changes.
      var logicFactory = ((IIMCheckConsistencyLogicFactory)dlcManager.Load("PlcLanguages.IdentManager.IMCheckConsistencyLogicFactory"));
      var identManagerGlobalConsistency = logicFactory.CreateImGlobalCheckConsistencyLogic(this.ConsistencyLogger.BaseLogger, corePersistence, coreContext);
      return identManagerGlobalConsistency.CheckAndRepairModelConsistency(repair);
    }

    private bool CheckAndRepairStructuredTagAccess(IDictionary<int, IdentCheckResult> indexedCheckResult, IIdentManager identManager, bool repair)
    {
      CheckRepairStructuredTagAccess checkRepair = new CheckRepairStructuredTagAccess(indexedCheckResult, identManager, ConsistencyLogger);
      // Check(true) only reports problems, while Repair both checks and fixes them.
      if (!repair)
      {
        // Only check
        return checkRepair.Check(true);
      }
      else
      {
        // Check+repair
        return checkRepair.Repair();
      }
    }

    // DEBs only
    public bool CheckAndRepairDebDbIdents(IIdentManager identManager, bool repair)
    {
      // The repair flag chooses between report-only Check(true) and Repair, which checks and
      // fixes.
      CheckRepairDepDbIdents checkRepair = new CheckRepairDepDbIdents(identManager, ConsistencyLogger);
      if (!repair)
      {
        // Only check
        return checkRepair.Check(true);
      }
      else
      {
        // Check+repair
        return checkRepair.Repair();
      }
    }

    public bool CheckSymbolicDictionary(ICoreObject coreObject)
    {
      List<IIdent[]> nonUniqueDictEntries;
      List<ISymbolicDictionaryKey> keyList;
      // Dafür brauchen wir auch nen Operand-Scope, der soll ja nicht im Checker instanziert werden.
      // Also lassen wir mal hier nen Standardwert mitschwimmen.
      OperandScope tmpScope = OperandScope.Interface;

      bool success =
        new CheckConsistencyHelper().CheckSymbolicDictionary(coreObject, tmpScope, out nonUniqueDictEntries, out keyList);

      if (!success)
      {
        // Each key in keyList pairs with the entry at the same index, and only the first two
        // idents of each duplicate group are logged.
        for (int iWrapper = 0;  iWrapper < nonUniqueDictEntries.Count; iWrapper++)
        {
          ConsistencyLogger.LogCheckError_SymbolicDictionary_DuplicateEntry(keyList[iWrapper].ToString(),
            nonUniqueDictEntries[iWrapper][0].GetType().Name, nonUniqueDictEntries[iWrapper][0].RefId,
            nonUniqueDictEntries[iWrapper][1].GetType().Name, nonUniqueDictEntries[iWrapper][1].RefId);
        }
      }

      return success;
    }

    /// <summary>
    /// Checks the template values of instructions.
    /// </summary>
    /// <param name="identManager">The ident manager.</param>
    /// <param name="repair">if set to <c>true</c>[repair].</param>
    /// <returns>true at pass</returns>
    /// <remarks>	[AK] Use cases
    ///			1) native ML knows templates for instructions contained in code blocks. It can check if all temlate params used in code have a template value
    ///			assigned, or at least the assignment has been overwritten by the user.
    /// </remarks>
    internal bool CheckAndRepairTemplateValuesOfInstructions(IIdentManager identManager, bool repair)
    {
      IIMCheckConsistencyLogic logic = GetIdentManagerCheckConsistencyLogic(identManager);
      return logic.CheckAndRepairTemplateValuesOfInstruction(identManager,
        repair);
    }

    /// <summary>
    /// Check/repair symbol information counters for specific use cases.
    /// For ordinary block types, this check/repair call is forwarded to SPL/ML.
    /// </summary>
    /// <param name="identManager"></param>
    /// <param name="repair"></param>
    /// <param name="typeCategory">Type category of the currently compiled block</param>
    public bool CheckAndRepairSymbolInformationCountersOnBlock(IIdentManager identManager, bool repair, Category typeCategory = Category.Type)
    {
      // Repairs must be done by SPL, since the Ident Manager does not know anything about
      // function invoked and used.
      // For XREFs and other reference handling, this is done in SPL/ML.
      // Repairing in IM prevents write traffic.

      // But: We want SD consistency checks also without compilation, i.e. during transactions.
      // So we move off the repair from IM. Checks only.

      // Skip block types that doesn't have any symbol info
      if (typeCategory == Category.VariableTable || typeCategory == Category.Template
        || typeCategory == Category.Struct)
      {
        return true;
      }
      CheckRepairSymbolInformation checkRepair = new CheckRepairSymbolInformation(identManager, this.ConsistencyLogger);
      if (!repair)
      {
        // Only check
        return checkRepair.Check(true);
      }
      else
      {
        // Check+repair
        return checkRepair.Repair();
      }
    }

    /// <summary>
    /// Check or repair missing or wrong link between function blocks and its data types.
    /// </summary>
    /// <param name="coreObject">Core object of FB</param>
    /// <param name="repair">Repair</param>
    /// <returns>true at pass</returns>
    public bool CheckOrRepairMissingDataTypeBlockLink(ICoreObject coreObject, bool repair)
    {
      // Get ident manager
      IdentManager identManager = IdentManagerUtilities.GetIdentManagerFor(coreObject) as IdentManager;
      // Objects that cannot supply an ident manager are treated as consistent.
      if (identManager != null)
      {
        using (identManager.Register(IdentManagerRegisterMode.TemporaryManager))
        {
          var logic = GetIdentManagerCheckConsistencyLogic(identManager);
          return logic.CheckAndRepairMissingDataTypeBlockLink(identManager, repair);
        }
      }
      return true;
    }

    public bool CheckMissingExternalObject(ICoreObject coreObject)
    {
      IdentManager identManager = IdentManagerUtilities.GetIdentManagerFor(coreObject) as IdentManager;
      // Without an ident manager there is nothing to compare, so the check passes.
      if (identManager != null)
      {
        var logic = GetIdentManagerCheckConsistencyLogic(identManager);
        return logic.CheckMissingExternalObject(identManager.ExternalContext.ContextObject);
      }
      return true;
    }
    #endregion

    /// <summary>
    /// Get the consistency logic from the ident manager
    /// </summary>
    /// <param name="identManager">Ident manager instance</param>
    /// <returns>The consistency logic</returns>
    public IIMCheckConsistencyLogic GetIdentManagerCheckConsistencyLogic(IIdentManager identManager)
    {
      // The logic is cached per run and bound to the ident manager passed on the first call.
      // ShutDown clears it, so each entry point builds a fresh one after Initialize.
      if (m_IdentManagerCheckConsistencyLogic == null)
      {
        IIMCheckConsistencyLogicFactory logicFactory =
          ((IIMCheckConsistencyLogicFactory)
            ((IBaseIdentManagerInternal)identManager).WorkingContext.DlcManager.Load("PlcLanguages.IdentManager.IMCheckConsistencyLogicFactory"));
        m_IdentManagerCheckConsistencyLogic = logicFactory.CreateIMCheckConsistencyLogic(this.ConsistencyLogger.BaseLogger, identManager);
      }
      return m_IdentManagerCheckConsistencyLogic;
    }

    #region Helper methods

    /// <summary>
    /// Determines whether the provided object is applicable for IdentManager's checks
    /// </summary>
    private static bool IsIdentManagerSupported(ICoreObject coreObject)
    {
      //exclude virtual types (e.g. interface types of function blocks or templates)
      return IdentManagerUtilities.CanHostIdentManager(coreObject, true);
    }

    /// <summary>
    /// Exclude special core objects with unity scred problems coming from e.g. shared data
    /// </summary>
    private static bool IsCheckRelevantObject(ICoreObject coreObject)
    {
      // Attention: Changing restrictions for Types and Templates influence the runtime performance a lot.
      // Only add restrictions for core objects that are known to cause problems.
      return !coreObject.IsTypeOf(typeof(SystemDatatypeData)) &&
             !coreObject.IsTypeOf(typeof(FunctionBlockTemplateData));
    }
    #endregion

    #region High-level check/repair methods

    private bool CheckRepairObsoleteBackReferences(IIdentManager identManager, bool repair)
    {
      CheckRepairObsoleteBackReferences checkRepair = new CheckRepairObsoleteBackReferences(identManager, ConsistencyLogger);
      // This Check takes no argument, unlike the symbol and structured-tag checks.
      if (!repair)
      {
        // Only check
        return checkRepair.Check();
      }
      else
      {
        // Check+repair
        return checkRepair.Repair();
      }
    }

    private bool CheckRepairMissingReferencesToSourceIdent(IIdentManager identManager, bool repair)
    {
      CheckRepairMissingBackRefsToSourceIdent checkRepair = new CheckRepairMissingBackRefsToSourceIdent(identManager, ConsistencyLogger);
      if (!repair)
      {
        // Only check
        return checkRepair.Check();
      }
      else
      {
        // Check+repair
        return checkRepair.Repair();
      }
    }

    private bool CheckRepairWrongAddressOffset(IIdentManager identManager, bool repair)
    {
      var consistencyLogic = GetIdentManagerCheckConsistencyLogic(identManager);
      // The false argument is passed to the logic as it stands, whatever the repair flag.
      return consistencyLogic.CheckAndRepairAddressConstantValue(repair, false);
    }

    private bool CheckRepairInterfaceAccessesOfTypeLibrary(IIdentManager identManager, bool repair)
    {
      return new CheckRepairInterfaceAccessesOfTypeLibrary(identManager, this.ConsistencyLogger).Do(repair);
    }

    private bool CheckRepairInterfaceAccesses(IIdentManager identManager, bool repair, Category objectScope)
    {
      CheckRepairInterfaceAccesses checkRepair = new CheckRepairInterfaceAccesses(identManager, this.ConsistencyLogger, objectScope);
      return checkRepair.Do(repair);
    }

    public bool CheckAndRepairUCTypeOperands(IIdentManager identManager, bool repair)
    {
      IIMCheckConsistencyLogic logic = GetIdentManagerCheckConsistencyLogic(identManager);
      return logic.CheckRepairUCTypeOperands(repair);
    }
    #endregion
  }
}
