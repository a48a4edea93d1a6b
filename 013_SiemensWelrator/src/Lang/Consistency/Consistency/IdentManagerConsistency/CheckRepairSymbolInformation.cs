/*
 * Checks two counters stored on a code block (symbol information requested, symbol information
 * path requested) against counts recomputed by SymbolInformationUtilities, logs mismatches, and
 * recounts them on repair. Check fills the snapshot fields through InitializeMembers, and
 * LogErrors, LogRepair and BlockContainsInvalidSymbolInformation read only those fields, so they
 * must run after it. Repair calls Check(false) first so that the snapshot exists before it
 * recounts and logs.
 */
using System;
using Siemens.Welrator.Lang.IdentManager.DOL.Consistency.Interfaces;
using Siemens.Welrator.Lang.IdentManager.DOL.IdentBl;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Factory;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency
{
 public class CheckRepairSymbolInformation
 {
  #region Fields

  private readonly IIdentManager m_IdentManager;

  private readonly IIdentManagerConsistencyLogger m_Logger;

  /// <summary>
  /// Null when the context business logic is not an IPlusCodeBlock; Check and Repair then return
  /// true without counting.
  /// </summary>
  private readonly IPlusCodeBlock m_PlusCodeBlock;

  private readonly SymbolInformationUtilities m_SymbolInformationUtilities;

  /// <summary>
  /// Snapshot written by InitializeMembers: the two values stored on the block, the two recomputed
  /// counts, and a mismatch flag for each pair.
  /// </summary>
  private int m_SymbolInformationRequestedOnBlock;
  private int m_SymbolInformationPathOnBlock;
  private int m_CurrentSymbolInformationRequested;
  private int m_CurrentSymbolInformationPath;
  private bool m_InvalidSymbolInformationRequestedCounter;
  private bool m_InvalidSymbolInformationPathCounter;

  #endregion

  public CheckRepairSymbolInformation(IIdentManager identManager, IIdentManagerConsistencyLogger consistencyLogger)
  {
   if (identManager == null)
    throw new ArgumentNullException("identManager");
   if (consistencyLogger == null)
    throw new ArgumentNullException("consistencyLogger");

   m_IdentManager = identManager;
   m_Logger = consistencyLogger;
   m_PlusCodeBlock = m_IdentManager.ExternalContext.ContextBL as IPlusCodeBlock;
   m_SymbolInformationUtilities = new SymbolInformationUtilities(identManager);
  }

  /// <summary>
  /// Returns true for non-block contexts. Example: the block stores 3 requested and the recount
  /// gives 2, so the requested flag is set, the error is logged with (2, 3), and the result is
  /// false.
  /// </summary>
  public bool Check(bool logErrors = true)
  {
   // Ignore for internal blocks as they do not contain SymbolInformation-section
   if (m_PlusCodeBlock == null || m_IdentManager.ExternalContext.ContextType != IdentManagerContextType.Block)
    return true;

   InitializeMembers();

   if (logErrors)
    LogErrors();

   return !BlockContainsInvalidSymbolInformation();
  }

  public bool Repair()
  {
   // Ignore for internal blocks as they do not contain SymbolInformation-section
   if (m_PlusCodeBlock == null)
    return true;

   // Besides skipping a consistent block, this call fills the snapshot that LogRepair reads after
   // the recount.
   if (Check(false)) // already clean?
    return true;

   // The snapshot is not refreshed after this call, so LogRepair reports the values seen before
   // the recount.
   m_SymbolInformationUtilities.RecountSymbolInformationOnBlock(false);

   LogRepair();

   return true;
  }

  private void InitializeMembers()
  {
   m_SymbolInformationRequestedOnBlock = m_PlusCodeBlock.SymbolInformationRequested;
   m_SymbolInformationPathOnBlock      = m_PlusCodeBlock.SymbolInformationPathRequested;

   m_CurrentSymbolInformationRequested = m_SymbolInformationUtilities.CountSymoblInformationRequested();
   m_CurrentSymbolInformationPath      = m_SymbolInformationUtilities.CountSymbolInformationPath();

   m_InvalidSymbolInformationRequestedCounter = m_SymbolInformationRequestedOnBlock != m_CurrentSymbolInformationRequested;
   m_InvalidSymbolInformationPathCounter = m_SymbolInformationPathOnBlock != m_CurrentSymbolInformationPath;
  }

  private bool BlockContainsInvalidSymbolInformation()
  {
   return m_InvalidSymbolInformationRequestedCounter || m_InvalidSymbolInformationPathCounter;
  }

  private void LogErrors()
  {
   if (m_InvalidSymbolInformationRequestedCounter)
    m_Logger.LogCheckError_SymbolInformationRequested(m_CurrentSymbolInformationRequested, m_SymbolInformationRequestedOnBlock);

   if (m_InvalidSymbolInformationPathCounter)
    m_Logger.LogCheckError_SymbolInformationPath(m_CurrentSymbolInformationPath, m_SymbolInformationPathOnBlock);
  }


  private void LogRepair()
  {
   if (m_InvalidSymbolInformationRequestedCounter)
    m_Logger.LogRepairSuccess_SymbolInformationRequested(m_CurrentSymbolInformationRequested, m_SymbolInformationRequestedOnBlock);

   if (m_InvalidSymbolInformationPathCounter)
    m_Logger.LogRepairSuccess_SymbolInformationPath(m_CurrentSymbolInformationPath, m_SymbolInformationPathOnBlock);
  }
 }
}
