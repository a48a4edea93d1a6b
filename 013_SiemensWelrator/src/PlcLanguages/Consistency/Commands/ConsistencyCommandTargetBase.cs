/*
 * Runs consistency checks, and optionally repairs, on the objects selected for a command, and
 * reports the results in the output window and in a feedback writer. CheckSelectedObjects sorts
 * the selection by object type into batches. CheckSplObjects runs each batch with a progress
 * display. For each object it hands a message tree to LogInOutputWindow, which calls LogNode
 * recursively. LogNode nests cells under ParentCell and counts leaf messages into the shared
 * counters and per-code statistics. After a batch, PrepareSummaryMessage and LogSummaryMessage
 * turn those counters into summaries, and ResetErrorStates clears them for the next batch.
 * Subclasses supply the command identifier, Execute and UI update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.Lang.Consistency.Commands;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.Settings;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Debugging;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using Siemens.Welrator.PlcLanguages.Utilities.Properties;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.IPI.File.Model;
using System.Globalization;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Automation.CommonServices.ProgressService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.CheckRepair;
using Siemens.Automation.DomainModel;

using CommandResult = Siemens.Automation.Basics.CommandResult;
using Siemens.Automation.CommonServices.SettingsService;
using System.Windows.Forms;

namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
  /// <summary>
  /// Base for the command targets of the consistency commands. Its counters, statistics, parent
  /// cell and forced logging level are instance state shared by every batch the instance runs.
  /// </summary>
  abstract class ConsistencyCommandTargetBase : ICommandTarget
  {
    /// <summary>
    /// Running totals that LogNode adds to for each logged leaf message. They build up across calls
    /// until ResetErrorStates sets them back to zero after a summary is logged.
    /// </summary>
    protected int m_CriticalErrorCount, m_ErrorCount, m_CriticalWarningCount, m_WarningCount, m_InfoCount, m_RepairCount, m_UserKHPBlockStateCount;
    /// <summary>
    /// Leaf messages with component id "CC" and local ids 18 to 24, collected by LogNode and listed
    /// by LogSummaryMessage under "User library types".
    /// </summary>
    protected IList<ICheckConsistencyInfo> m_UserLibraryTypeMessages;

    /// <summary>
    /// Per-message-code occurrence counts, one dictionary per message kind, filled by LogNode and
    /// printed by the two summary builders. m_UserLibraryTypesStatistics is declared here but not
    /// assigned in this class.
    /// </summary>
    protected IDictionary<ICheckConsistencyMessageCode, int>
      m_ErrorStatistics, 
      m_CriticalWarningStatistics,
      m_WarningStatistics, 
      m_InfoStatistics, 
      m_RepairStatistics, 
      m_UserLibraryTypesStatistics;
    /// <summary>
    /// When it is not Undefined, this overrides the stored logging level. CheckSplObjects forces
    /// LogAll during a repair and sets it back to Undefined afterwards.
    /// </summary>
    protected CheckConsistencyLoggingLevels m_ForcedLoggingLevel;

    /// <summary>
    /// Lazily filled by the FeedbackContext property unless a subclass sets it first.
    /// </summary>
    private IWorkingContext m_WorkingContext;
    private IFeedbackContext m_FeedbackContext;
    private IMessageCell m_parentCell;
    private ISettingsService m_SettingsService;
    /// <summary>
    /// Created on first use by the CheckLocator property, or injected through its setter.
    /// </summary>
    private ICheckLocator m_CheckLocator;
    private IReleaseManagementService m_ReleaseManagementService;
    /// <summary>
    /// Maps a selected object's data type to the check set that expands it into the objects to
    /// check. Several types map to the same check class, each with its own instance.
    /// </summary>
    private readonly Dictionary<Type, ConsistencyChecksBase> m_ListOfChecks;

    /// <summary>
    /// The message classes whose "add to message list" flags are saved, forced on and restored
    /// around output-window logging. They are the same seven classes
    /// AssignMessageClass(MessageKind) can return.
    /// </summary>
    private MessageClass[] m_ShownErrors = new MessageClass[] {MessageClass.Abort , MessageClass.Log, MessageClass.Warning, MessageClass.Exclamation, MessageClass.ApplicationError, MessageClass.KnownProblem, MessageClass.System};

    /// <summary>
    /// Only the working context and the release management service are resolved here; the settings
    /// service, feedback context and check locator are loaded lazily by their properties.
    /// </summary>
    internal ConsistencyCommandTargetBase(IWorkingContext workingContext)
    {
      m_WorkingContext = workingContext;
      m_FeedbackContext = null;
      m_parentCell = null;
      m_SettingsService = null;

      m_ErrorStatistics = new Dictionary<ICheckConsistencyMessageCode, int>();
      m_CriticalWarningStatistics = new Dictionary<ICheckConsistencyMessageCode, int>();
      m_WarningStatistics = new Dictionary<ICheckConsistencyMessageCode, int>();
      m_InfoStatistics = new Dictionary<ICheckConsistencyMessageCode, int>();
      m_RepairStatistics = new Dictionary<ICheckConsistencyMessageCode, int>();
      m_ForcedLoggingLevel = CheckConsistencyLoggingLevels.Undefined;
      m_ListOfChecks = new Dictionary<Type, ConsistencyChecksBase>()
      {
        { typeof(ProjectData), new CheckRepairSelectedProject() },
        { typeof(LibraryData), new CheckRepairSelectedProjectlibrary() },
        { typeof(ControllerTargetData), new CheckRepairSelectedPLC() },
        { typeof(FolderData), new CheckRepairSelectedFolder() },
        { typeof(UserTypeDataByCopyTypeObject), new CheckRepairSelectedProjectLibraryObject() },
        { typeof(UserTypeDataByCopyVersionObject), new CheckRepairSelectedProjectLibraryObject() },
        { typeof(CodeBlockDataByCopyTypeObject), new CheckRepairSelectedProjectLibraryObject() },
        { typeof(CodeBlockDataByCopyVersionObject), new CheckRepairSelectedProjectLibraryObject() },
        { typeof(LibraryMasterCopyData), new CheckRepairSelectedProjectLibraryObject() },
        { typeof(EAMTZTagTableData), new CheckRepairSelectedTagTable() },
        { typeof(UnitData), new CheckRepairSelectedFolder() },
      };

      m_UserLibraryTypeMessages = new List<ICheckConsistencyInfo>();
      // Resolved once per instance through the DLC manager; GetCompatibilityVersion falls back to
      // version 0.0 when this is null.
      m_ReleaseManagementService = (IReleaseManagementService)m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService");
    }

    /// <summary>
    /// A target answers a command only when the command id equals the identifier the subclass
    /// declares.
    /// </summary>
    public virtual bool IsResponsible(ICommand command)
    {

      return command.CommandID == CommandIdentifier;
    }

    /// <summary>
    /// No macro is recorded for these commands.
    /// </summary>
    public string CreateMacro(ICommand command)
    {
      return null;
    }

    public abstract CommandResult Execute(ICommand command);

    public abstract bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI);

    public abstract string CommandIdentifier {
      get;
    }

    /// <summary>
    /// Supplies no descriptions; all three out values are null.
    /// </summary>
    public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
    {
      simpleDescription = null;
      detailedDescription = null;
      tooltipText = null;
    }

    /// <summary>
    /// Reports that the command does not change objects; subclasses can override this.
    /// </summary>
    public virtual TargetUndoBehavior GetUndoBehavior(ICommand command)
    {
      return TargetUndoBehavior.DoesNotChangeObjects;
    }

    /// <summary>
    /// The locator is built on first read from the settings service and the DLC manager, so reading
    /// it may trigger loading the settings service. The setter lets a caller supply a different
    /// locator.
    /// </summary>
    protected ICheckLocator CheckLocator {
      get {
        if (this.m_CheckLocator == null)
        {
          this.m_CheckLocator = new CheckLocator(SettingsService, WorkingContext.DlcManager);
        }
        return this.m_CheckLocator;
      }
      set {
        this.m_CheckLocator = value;
      }
    }

    /// <summary>
    /// Loaded once from the DLC manager and cached. If the load does not yield an ISettingsService,
    /// a DlcManagerException is thrown and the field stays null, so the next read tries again.
    /// </summary>
    protected ISettingsService SettingsService {
      get {
        if (m_SettingsService == null)
        {
          m_SettingsService =
            WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.SettingsService")
              as ISettingsService;
          if (m_SettingsService == null)
          {
            throw new DlcManagerException("couldn't load settingsserver.");
          }
        }
        return m_SettingsService;
      }
    }

    protected IWorkingContext WorkingContext {
      get { return m_WorkingContext; }
    }

    /// <summary>
    /// Defaults to the feedback service's DefaultContext on first read. A value assigned through
    /// the setter is used instead and is never replaced while it is non-null.
    /// </summary>
    protected IFeedbackContext FeedbackContext {
      get {
        if (m_FeedbackContext == null)
        {
          var fbServiceDlc =
            (IFeedbackService)WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService");
          m_FeedbackContext = fbServiceDlc.DefaultContext;
        }

        return m_FeedbackContext;
      }
      set { m_FeedbackContext = value; }
    }

    /// <summary>
    /// The level is resolved on each read: a forced level wins, then the stored setting, and LogAll
    /// when no setting exists.
    /// </summary>
    protected CheckConsistencyLoggingLevels LoggingLevel {
      get {
        if (m_ForcedLoggingLevel != CheckConsistencyLoggingLevels.Undefined)
        {
          return m_ForcedLoggingLevel;
        }

        var loggingLevel = CheckConsistencyLoggingLevels.LogAll;
        if (SettingsService.SettingExists("Welrator/Lang/Consistency/LoggingLevel"))
        {
          // Reading the field directly is safe here because the SettingExists call above went
          // through the property, which has already loaded m_SettingsService or thrown.
          loggingLevel = (CheckConsistencyLoggingLevels)m_SettingsService.GetValue<int>("Welrator/Lang/Consistency/LoggingLevel");
        }

        return loggingLevel;
      }
    }

    /// <summary>
    /// The cell under which LogNode nests new root messages. CheckSplObjects sets it to the batch's
    /// root cell and restores the previous value when the batch ends.
    /// </summary>
    protected IMessageCell ParentCell {
      get {
        return m_parentCell;
      }
      set {
        m_parentCell = value;
      }
    }

    protected ICoreObject GetSelectedCoreObject(object selection)
    {
      return selection.GetSelectedCoreObject();
    }

    /// <summary>
    /// Only the first command object is used; any further selected objects are ignored by this
    /// overload.
    /// </summary>
    protected ICoreObject GetSelectedCoreObject(ICommand command)
    {
      if ((command) == null)
      {
        throw new ArgumentNullException("command");
      }

      object selection = command.CommandObjects[0];

      return selection.GetSelectedCoreObject();
    }

    /// <summary>
    /// Returns one core object per command object, in the same order as the command's selection.
    /// </summary>
    protected IList<ICoreObject> GetSelectedCoreObjects(ICommand command)
    {
      if (command == null)
      {
        throw new ArgumentNullException("command");
      }

      IList<ICoreObject> objects = new List<ICoreObject>();
      for (int i=0; i<command.CommandObjects.Count; i++)
      {
        objects.Add(command.CommandObjects[i].GetSelectedCoreObject());
      }

      return objects;
    }

    /// <summary>
    /// Shows the text of the direct children only, one per line, with the root message as the
    /// caption. Nothing is shown when there are no children.
    /// </summary>
    protected void LogInMessagebox(ICheckConsistencyInfo rootInfoObject)
    {
      if (rootInfoObject.ChildMessages.Count == 0)
      {
        return;
      }

      var rootMessageCode = rootInfoObject.Message;
      var sb = new System.Text.StringBuilder();

      foreach (ICheckConsistencyInfo message in rootInfoObject.ChildMessages)
      {
        sb.AppendLine(message.Message);
      }

      MessageBox.Show(sb.ToString(), rootMessageCode);
    }

    /// <summary>
    /// Same as LogInMessagebox, but the box shows Abort/Retry/Ignore buttons with an error icon,
    /// and the button pressed is not used.
    /// </summary>
    protected void LogInMessagebox2(ICheckConsistencyInfo rootInfoObject)
    {
      if (rootInfoObject.ChildMessages.Count == 0)
      {
        return;
      }

      var rootMessageCode = rootInfoObject.Message;
      var sb = new System.Text.StringBuilder();

      foreach (ICheckConsistencyInfo message in rootInfoObject.ChildMessages)
      {
        sb.AppendLine(message.Message);
      }

      MessageBox.Show(sb.ToString(), rootMessageCode, MessageBoxButtons.AbortRetryIgnore,
           MessageBoxIcon.Error);
    }

    /// <summary>
    /// Logs the given node in the output window. Returns the message cell that was created.
    /// </summary>
    protected IMessageCell LogInOutputWindowGetCell(ICheckConsistencyInfo RootInfoObject)
    {
      // Saves the current message-list flags, turns them on for all shown classes so that nested
      // cells reach the message list, logs the tree, then restores the flags. The restore must
      // follow the log call, or the user's filter settings would stay changed.
      Dictionary<MessageClass, bool> MessageClassSettings = SaveMessageListSettings(FeedbackContext);
      EnableCascadingOutput(FeedbackContext);
      IMessageCell cell = LogNode(RootInfoObject, ParentCell, FeedbackContext);
      RestoreMessageListSettings(MessageClassSettings, FeedbackContext);
      return cell;
    }

    /// <summary>
    /// Virtual, and passed as the logging callback in CheckSplObjects, so an override changes how
    /// each object's results are written.
    /// </summary>
    protected virtual void LogInOutputWindow(ICheckConsistencyInfo blockInfoObject)
    {
      // A node without children is not logged at all, even though it may carry a message of its
      // own.
      if (blockInfoObject.ChildMessages.Count == 0)
      {
        return;
      }

      foreach (ICheckConsistencyInfo childMessage in blockInfoObject.ChildMessages)
      {
        // Success children without relevant descendants lose their own children before logging.
        // This changes the tree in place, so later holders of the same tree, such as a result's
        // RootMessage, see the shortened version.
        if (childMessage.Class == MessageKind.Success && !childMessage.ContainsRelevantChildMessages)
        {
          childMessage.ChildMessages.Clear();
        }
      }

      LogInOutputWindowGetCell(blockInfoObject);
    }

    /// <summary>
    /// Builds a summary tree from the current counters and statistics, with one header node per
    /// non-empty statistics dictionary, logs it, and clears all accumulated state.
    /// </summary>
    protected void LogSummaryMessage(int checkedObjectsCount, bool repair)
    {
      ICheckConsistencyInfo sumMessage;
      sumMessage = CreateCheckConsistencySummaryMessage(checkedObjectsCount, repair, m_CriticalErrorCount, m_ErrorCount, m_CriticalWarningCount, m_WarningCount, m_RepairCount, m_UserKHPBlockStateCount);

      if (m_ErrorStatistics.Count != 0)
      {
        ICheckConsistencyInfo errorChildHeader = CheckConsistencyInfo.CreateSystemInfoNode(sumMessage, MessageKind.Error, "Errors");

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> error in m_ErrorStatistics)
        {
          CheckConsistencyInfo.CreateSystemInfoNode(errorChildHeader, MessageKind.Error, "{0}  :  {1} occurences", error.Key.ToString(), error.Value.ToString());
        }
      }

      if (m_CriticalWarningStatistics.Count != 0)
      {
        ICheckConsistencyInfo criticalWarningChildHeader = CheckConsistencyInfo.CreateSystemInfoNode(sumMessage, MessageKind.CriticalWarning, "Critical warnings");

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> criticalWarning in m_CriticalWarningStatistics)
        {
          CheckConsistencyInfo.CreateSystemInfoNode(criticalWarningChildHeader, MessageKind.CriticalWarning, "{0}  :  {1} occurences", criticalWarning.Key.ToString(), criticalWarning.Value.ToString());
        }
      }

      if (m_WarningStatistics.Count != 0)
      {
        ICheckConsistencyInfo warningChildHeader = CheckConsistencyInfo.CreateSystemInfoNode(sumMessage, MessageKind.Warning, "Warnings");

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> warning in m_WarningStatistics)
        {
          CheckConsistencyInfo.CreateSystemInfoNode(warningChildHeader, MessageKind.Warning, "{0}  :  {1} occurences", warning.Key.ToString(), warning.Value.ToString());
        }
      }
      if (m_InfoStatistics.Count != 0)
      {
        ICheckConsistencyInfo infoChildHeader = CheckConsistencyInfo.CreateSystemInfoNode(sumMessage, MessageKind.Info, "Infos");

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> info in m_InfoStatistics)
        {
          CheckConsistencyInfo.CreateSystemInfoNode(infoChildHeader, MessageKind.Info, "{0}  :  {1} occurences", info.Key.ToString(), info.Value.ToString());
        }
      }
      if (m_RepairStatistics.Count != 0)
      {
        ICheckConsistencyInfo repairChildHeader = CheckConsistencyInfo.CreateSystemInfoNode(sumMessage, MessageKind.Info, "Repair");

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> repairEntry in m_RepairStatistics)
        {
          CheckConsistencyInfo.CreateSystemInfoNode(repairChildHeader, MessageKind.Info, "{0}  :  {1} occurences", repairEntry.Key.ToString(), repairEntry.Value.ToString());
        }
      }

      // Each collected message is copied as a system node with its original kind, and the text is
      // prefixed with its message code.
      if (m_UserLibraryTypeMessages.Count > 0)
      {
        ICheckConsistencyInfo userLibraryTypeChildHeader = CheckConsistencyInfo.CreateSystemInfoNode(sumMessage, MessageKind.Info, "User library types");

        foreach (ICheckConsistencyInfo info in m_UserLibraryTypeMessages)
        {
          var message = info.MessageCode + " " + info.Message;
          CheckConsistencyInfo.CreateSystemInfoNode(userLibraryTypeChildHeader, info.Class, message);
        }
      }

      // ResetErrorStates runs after the log call, so anything LogNode counts while writing the
      // summary is cleared as well.
      LogInOutputWindowGetCell(sumMessage);
      ResetErrorStates();
    }

    /// <summary>
    /// The headline depends on the counts. Any critical error replaces it with the rollback notice.
    /// A repair reports repairCount, and a check reports checkedObjectsCount. For example, 5
    /// objects checked with 2 errors and no critical error gives "Operation completed - 5 objects
    /// checked (Errors: 2; ...)".
    /// </summary>
    private static ICheckConsistencyInfo CreateCheckConsistencySummaryMessage(int checkedObjectsCount, bool repair, int criticalErrorCount, int errorCount, int criticalWarningCount, int warningCount, int repairCount, int userKHPBlockStateCount)
    {
      ICheckConsistencyInfo sumMessage;
      string additionalInfo = string.Empty;

      // The locked-block note is added only when at least one checked block was found locked.
      if (userKHPBlockStateCount > 0)
      {
        additionalInfo = string.Format(" (Count of checked User KHP blocks in locked state: {0})", userKHPBlockStateCount);
      }

      if (criticalErrorCount > 0)
      {
        sumMessage = CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.Critical, "Critical error occured. Data of project might be corrupted. A Rollback was performed.");
      }
      else
      {
        if (repair)
        {
          sumMessage = CheckConsistencyInfo.CreateSummaryNode("Operation completed - {0} objects repaired (Errors: {1}; Critical warnings: {2}; Warnings: {3}) " + additionalInfo, repairCount, errorCount, criticalWarningCount, warningCount);
        }
        else
        {
          sumMessage = CheckConsistencyInfo.CreateSummaryNode("Operation completed - {0} objects checked (Errors: {1}; Critical warnings: {2}; Warnings: {3})" + additionalInfo, checkedObjectsCount, errorCount, criticalWarningCount, warningCount);
        }
      }

      return sumMessage;
    }

    /// <summary>
    /// Logs up to two warnings before a batch: one when the settings exclude any check DLCs for the
    /// mode, and one when the logging level is not LogAll, because filtered messages are then also
    /// left out of the counts.
    /// </summary>
    protected void LogFilterWarning(CheckConsistencyModes mode)
    {
      if (ConsistencySettings.GetExcludedDLCs(SettingsService, mode).Count() != 0)
      {
        var exclusionMessage = CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.Warning, "Some available check components are deactivated in CheckConsistency-Settings.");
        LogInOutputWindowGetCell(exclusionMessage);
      }

      if (LoggingLevel != CheckConsistencyLoggingLevels.LogAll)
      {
        var loggingLevelMessage = CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.Warning, "Currently some filters are active due to LoggingLevel {0}", LoggingLevel.ToString());
        LogInOutputWindowGetCell(loggingLevelMessage);
      }
    }

    /// <summary>
    /// Clears every counter, the statistics dictionaries and the collected user library type
    /// messages so the next batch starts from zero.
    /// </summary>
    protected void ResetErrorStates()
    {
      m_CriticalErrorCount = 0;
      m_ErrorCount = 0;
      m_CriticalWarningCount = 0;
      m_WarningCount = 0;
      m_InfoCount = 0;
      m_RepairCount = 0;
      m_UserKHPBlockStateCount = 0;

      m_ErrorStatistics.Clear();
      m_CriticalWarningStatistics.Clear();
      m_WarningStatistics.Clear();
      m_InfoStatistics.Clear();
      m_RepairStatistics.Clear();
      m_UserLibraryTypeMessages.Clear();
    }

    /// <summary>
    /// Writes the node and, recursively, its children as cells nested under parentCell, and returns
    /// the cell created for infoNode. Only childless nodes add to the counters and statistics. A
    /// node dropped by the logging filter returns null, and its whole subtree is then neither
    /// logged nor counted.
    /// </summary>
    protected virtual IMessageCell LogNode(ICheckConsistencyInfo infoNode, IMessageCell parentCell, IFeedbackContext feedbackContext)
    {
      if (infoNode == null)
      {
        return null;
      }

      // Filtering happens before counting. With level LogErrors, for example, a Warning leaf is
      // not written and does not add to m_WarningCount.
      if (!CanNodeBeLogged(infoNode))
      {
        return null;
      }

      var message = infoNode.Message;

      // A message code, when present, is prefixed to the text, separated by one space.
      if (infoNode.MessageCode != null)
      {
        message = infoNode.MessageCode + " " + message;
      }

      MessageClass messageClass = AssignMessageClass(infoNode.Class);

      // A node without a parent cell becomes a top-level System-class cell whatever its kind.
      // Nested nodes use the class mapped from their kind and are attached under the parent cell.
      if (parentCell == null)
      {
        parentCell = feedbackContext.LogDirect(MessageClass.System, 0, 0, new MultiLanguageString(message), null, false, infoNode.GotoNavigator);
      }
      else
      {
        parentCell = feedbackContext.LogDirect(messageClass, 0, 0, new MultiLanguageString(message), null, false, infoNode.GotoNavigator, 0, (string) null, false, (MultiLanguageString)null, (string)null, 0, 0, (MultiLanguageString[])null, (string[])null, parentCell);
      }

      parentCell.FlushDelayed(feedbackContext, DisplayStrategy.ApplyToFirstCell);

      // Statistics are taken from leaves only, so grouping nodes with children are never counted
      // twice.
      if (infoNode.ChildMessages.Count == 0)
      {
        m_CriticalErrorCount += ((infoNode.Class == MessageKind.Critical)) ? 1 : 0;
        
        // Any non-system kind that compares at or below Error in the enum counts as an error.
        // Critical leaves are also added to m_CriticalErrorCount on the line above.
        if (infoNode.Class <= MessageKind.Error && !infoNode.IsSystemNode)
        {
          m_ErrorCount++;
          if (infoNode.MessageCode != null)
          {
            var messageCode = infoNode.MessageCode;
            if (!m_ErrorStatistics.ContainsKey(messageCode))
            {
              m_ErrorStatistics.Add(messageCode, 0);
            }
            m_ErrorStatistics[messageCode]++;
          }
        }

        if (infoNode.Class == MessageKind.CriticalWarning && !infoNode.IsSystemNode)
        {
          m_CriticalWarningCount++;
          if (infoNode.MessageCode != null)
          {
            var messageCode = infoNode.MessageCode;
            if (!m_CriticalWarningStatistics.ContainsKey(messageCode))
            {
              m_CriticalWarningStatistics.Add(messageCode, 0);
            }
            m_CriticalWarningStatistics[messageCode]++;
          }
        }

        if (infoNode.Class == MessageKind.Warning && !infoNode.IsSystemNode)
        {
          m_WarningCount++;
          if (infoNode.MessageCode != null)
          {
            var messageCode = infoNode.MessageCode;
            if (!m_WarningStatistics.ContainsKey(messageCode))
            {
              m_WarningStatistics.Add(messageCode, 0);
            }
            m_WarningStatistics[messageCode]++;
          }
        }
        if (infoNode.Class == MessageKind.Info && !infoNode.IsSystemNode)
        {
          m_InfoCount++;
          if (infoNode.MessageCode != null)
          {
            var messageCode = infoNode.MessageCode;
            if (!m_InfoStatistics.ContainsKey(messageCode))
            {
              m_InfoStatistics.Add(messageCode, 0);
            }
            m_InfoStatistics[messageCode]++;
          }
        }
        // A Success leaf counts as a repair only when its code's context is Repair. Success leaves
        // without a code are not counted anywhere.
        if (infoNode.Class == MessageKind.Success && !infoNode.IsSystemNode)
        {
          var messageCode = infoNode.MessageCode;
          if (messageCode != null && messageCode.Context == MessageContext.Repair) 
          {
            m_RepairCount++;
            if (!m_RepairStatistics.ContainsKey(messageCode))
            {
              m_RepairStatistics.Add(messageCode, 0);
            }
            m_RepairStatistics[messageCode]++;
          }
        }

        // The same warning-or-error test selects candidates for the user library type list, which
        // is then narrowed by component id and local id range.
        if (infoNode.Class == MessageKind.Warning || infoNode.Class <= MessageKind.Error)
        {
          if (!infoNode.IsSystemNode)
          {
            var messageCode = infoNode.MessageCode;
            if (messageCode != null &&
                messageCode.ComponentId == "CC" &&
                (messageCode.LocalId >= 18 && messageCode.LocalId <= 24))
            {
              m_UserLibraryTypeMessages.Add(infoNode);
            }
          }
        }
      }

      // Children are logged under the cell just created for this node, which gives the nested tree
      // in the output window.
      foreach (var childMessage in infoNode.ChildMessages)
      {
        LogNode(childMessage, parentCell, feedbackContext);
      }

      return parentCell;
    }

    /// <summary>
    /// System nodes are always shown. LogErrorsAndWarnings drops kinds that compare above Warning,
    /// LogErrors drops kinds that compare above Error, and every other level lets all nodes
    /// through.
    /// </summary>
    private bool CanNodeBeLogged(ICheckConsistencyInfo infoNode)
    {
      if (infoNode == null)
      {
        return false;
      }

      if (infoNode.IsSystemNode)
      {
        return true;
      }

      switch (LoggingLevel)
      {
        case CheckConsistencyLoggingLevels.LogErrorsAndWarnings:
          if (infoNode.Class > MessageKind.Warning)
          {
            return false;
          }
          break;

        case CheckConsistencyLoggingLevels.LogErrors:
          if (infoNode.Class > MessageKind.Error)
          {
            return false;
          }
          break;
      }

      return true;
    }

    /// <summary>
    /// Each selected object whose type has an entry in m_ListOfChecks is expanded and checked in
    /// its own batch. All remaining objects are checked together in one batch. The batch results
    /// are then returned as they are or merged.
    /// </summary>
    protected CheckAndRepairResult CheckSelectedObjects(IMakeInformation makeInformation, IList<ICoreObject> selectedObjects, bool repair)
    {
      // Shares an already active check-and-repair context, or opens one for the duration of this
      // call.
      using (GetOrCreateCheckAndRepairContext(out CheckAndRepairContext context))
      {
        IList<CheckAndRepairResult> results = new List<CheckAndRepairResult>();
        IList<ICoreObject> notChecked = new List<ICoreObject>(selectedObjects);
        foreach (ICoreObject selectedObject in selectedObjects)
        {
          // SingleOrDefault throws when more than one key type matches the object. When no key
          // matches, it returns the default pair, whose Value is null.
          var pair = m_ListOfChecks.SingleOrDefault(t => selectedObject.IsTypeOf(t.Key.FullName));
          var consistencyChecks = pair.Value;
          if (consistencyChecks != null)
          {
            notChecked.Remove(selectedObject);
            // The expanded objects are copied into a new list and checked as one batch that
            // includes the persistence-level step.
            var specificObjects = new List<ICoreObject> (consistencyChecks.HandleSelectedObject(selectedObject));
            results.Add(CheckSplObjects(specificObjects, makeInformation, context, repair, true, GetActionName(repair, consistencyChecks.LoggingName)));
          }
        }

        if (notChecked.Count > 0) // collect remaining, not yet processed selected objects in one bundle
        {
          // Objects without a matching check set share one batch whose title carries no suffix,
          // for example "Check Consistency".
          results.Add(CheckSplObjects(notChecked, makeInformation, context, repair, true, GetActionName(repair, null)));
        }

        CheckAndRepairResult result;
        // With one batch, its result is returned unchanged. With several, a combined result is
        // built whose root is a new summary with each batch root attached under it. With none, an
        // empty result is returned.
        switch (results.Count)
        {
          case 0:
            result = new CheckAndRepairResult();
            break;

          case 1:
            result = results[0]; // do not meddle
            break;

          default:
            result = new CheckAndRepairResult();
            // The merged result succeeds only if every batch result is non-null and succeeded, and
            // it reports a repair exception if any batch had one.
            result.Result = results.All(c => (c != null) && c.Result);
            result.ExceptionOccuredDuringRepair = results.Any(c => (c != null) && c.ExceptionOccuredDuringRepair);
            // Leaves from all batch roots are used to recount critical errors and repairs, because
            // the instance counters were already reset after each batch.
            IList<ICheckConsistencyInfo> leafMessages =
              results.Select(c => c.RootMessage)
              .SelectMany(GetLeafMessages)
              .ToList();

            IList<ICheckConsistencyInfo> childMessages = GetAllMessages(results);
            // The checked count is the total number of direct children of the batch roots. Error
            // and warning totals come from the roots' own counts, and locked blocks are counted
            // over every node in the trees.
            ICheckConsistencyInfo summaryMessage = CreateCheckConsistencySummaryMessage(
              results.Sum(c => c.RootMessage.ChildMessages.Count), repair, leafMessages.Sum(c => (c.Class == MessageKind.Critical) ? 1 : 0), (int)results.Sum(c => c.RootMessage.ErrorCount), (int)results.Sum(c => c.RootMessage.CriticalWarningCount), (int)results.Sum(c => c.RootMessage.WarningCount), leafMessages.Sum(c => (c.Class == MessageKind.Success && !c.IsSystemNode && c.MessageCode != null && c.MessageCode.Context == MessageContext.Repair) ? 1 : 0), childMessages.Sum(c => (c.UserKHPBlockState == ConsistencyCheckUserKHPBlockState.LockedInUserMode) ? 1 : 0));

            foreach (CheckAndRepairResult singleResult in results)
            {
              if (singleResult != null)
              {
                CheckConsistencyLogger.AddChildMessageToParent(summaryMessage, singleResult.RootMessage);
              }
            }

            result.RootMessage = summaryMessage;
            break;
        }

        return result;
      }
    }

    /// <summary>
    /// Ownership rule: when a context is already active, the returned disposable does nothing, so
    /// the outer owner keeps it alive. Otherwise the new context itself is returned, so the
    /// caller's using block disposes it.
    /// </summary>
    private static IDisposable GetOrCreateCheckAndRepairContext(out CheckAndRepairContext context)
    {
      context = ActionContext<CheckAndRepairContext>.TryGetActiveContext();
      IDisposable disposable = null;
      if (context != null)
      {
        disposable = OnDispose.DoNothing(); 
      }
      else
      {
        disposable = context = new CheckAndRepairContext();
      }

      return disposable;
    }

    /// <summary>
    /// Flattens all result trees into one list, each root first and then its descendants, depth
    /// first.
    /// </summary>
    private IList<ICheckConsistencyInfo> GetAllMessages(IList<CheckAndRepairResult> results)
    {
      IList<ICheckConsistencyInfo> rootMessages = results.Select(c => c.RootMessage).ToList();
      return GetAllMessages(rootMessages).ToList();
    }

    private IEnumerable<ICheckConsistencyInfo> GetAllMessages(IEnumerable<ICheckConsistencyInfo> rootMessages)
    {
      foreach (ICheckConsistencyInfo rootMessage in rootMessages)
      {
        foreach (var e in GetAllMessages(rootMessage))
        {
          yield return e;
        }
      }
    }
    
    /// <summary>
    /// Pre-order walk: the node itself is yielded before its descendants.
    /// </summary>
    private IEnumerable<ICheckConsistencyInfo> GetAllMessages(ICheckConsistencyInfo message)
    {
      yield return message;
      if (message.ChildMessages.Count > 0)
      {
        foreach (var e in GetAllMessages(message.ChildMessages))
        {
          yield return e;
        }
      }
    }
    

    private ConsistencyFeedback CreateConsistencyFeedback(string projectPath, bool repair)
    {
      return new ConsistencyFeedback(projectPath, repair);
    }

    /// <summary>
    /// Yields the nodes that have no children. A null node yields nothing, and a node whose child
    /// list is null counts as a leaf.
    /// </summary>
    private IEnumerable<ICheckConsistencyInfo> GetLeafMessages(ICheckConsistencyInfo message)
    {
      if (message != null)
      {
        if (message.ChildMessages != null && message.ChildMessages.Any())
        {
          foreach (ICheckConsistencyInfo childMessages in message.ChildMessages)
          {
            foreach (ICheckConsistencyInfo leafMessages in GetLeafMessages(childMessages))
            {
              yield return leafMessages;
            }
          }
        }
        else
        {
          yield return message;
        }
      }
    }

    /// <summary>
    /// Checks one batch: logs a root cell, then checks each object and the persistence level under
    /// it while updating a progress bar. It writes all messages to the feedback writer, logs the
    /// summaries, and restores the parent cell and logging level. An empty batch returns a fresh
    /// result without logging anything.
    /// </summary>
    protected virtual CheckAndRepairResult CheckSplObjects(IList<ICoreObject> selectedObjects, IMakeInformation makeInformation, CheckAndRepairContext context, bool repair, bool checkPersistenceLevel, string masterRootText)
    {
      CheckAndRepairResult result = new CheckAndRepairResult();

      if (selectedObjects.Count == 0)
      {
        return result;
      }

      if (repair)
      {
        //To get to know which messages get repaired and how
        m_ForcedLoggingLevel = CheckConsistencyLoggingLevels.LogAll;
      }

      // The first object supplies the project path and the persistence for the feedback header, so
      // the whole batch is written to one project's feedback.
      using (ConsistencyFeedback consistencyFeedback = CreateConsistencyFeedback(selectedObjects[0].Context.Persistence.ProjectPath, repair))
      {
        consistencyFeedback.WriteHeader(selectedObjects[0].Context.Persistence, masterRootText);
        Action<ICheckConsistencyInfo> LogAction = LogInOutputWindow;
        ICheckConsistencyInfo rootInfoObject = CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.System, masterRootText);

        // The service starts with the null logger; before each check it is given the logger for
        // the object being checked.
        CheckConsistencyService service = new CheckConsistencyService(CheckConsistencyLogger.NullLogger, CheckMode.Undefined, makeInformation, context);

        // The previous parent cell is kept so that nesting can be restored for whatever logs after
        // this batch.
        IMessageCell oldParent = ParentCell;

        //To have detailed messages nested under one spl logging message
        ParentCell = this.LogInOutputWindowGetCell(rootInfoObject);

        LogFilterWarning(CheckConsistencyModes.IECPLCheckConsistency);

        //One step per object and one additional step for the Persistence Level Check
        int count = selectedObjects.Count;
        // For example, 3 objects plus the persistence step give 4 progress steps.
        if (checkPersistenceLevel)
        {
          count++;
        }

        BeginProgressParameters beginDataSet = new BeginProgressParameters
        {
          Cancelable = false,
          Caption = ("SPL "+ masterRootText),
          Steps = count,
          ProgressType = ProgressType.Range,
          Text = masterRootText,
          DetailedText = "Starting ..."
        };

        IProgressService progressService = ProgressServiceAccess.GetFromWorkingContext(WorkingContext);

        int step = 0;

        // The bulk logging gate covers all logging in the batch, including both summaries.
        using (FeedbackContext.CreateBulkLoggingGate())
        {
          using (IProgress progress = progressService.BeginProgress(beginDataSet))
          {
            foreach (ICoreObject selectedCoreObject in selectedObjects)
            {
              // Skipped objects do not advance step, so the counts passed to the summaries include
              // only processed objects and the persistence step. For example, 3 objects with 1
              // deleted give a final step of 3.
              if ((selectedCoreObject.IsTRef) ||
                  (selectedCoreObject.IsDeleted))
              {
                continue;
              }

              // The progress text uses step before it is incremented, so it counts from 0, as in
              // "Processing object 0 of 4".
              string loggingName = GetLoggingNameForSplObject(selectedCoreObject);

              //Show progress window
              UpdateParameters parameters = new UpdateParameters
              {
                Step = step,
                Text = string.Format("Processing object {0} of {1}", step++, count),
                DetailedText = loggingName
              };
              progress.Update(parameters);

              ICheckConsistencyLogger logger = CheckConsistencyLogger.Create(rootInfoObject, LogAction, loggingName);
              service.SetLogger(logger);

              // Marks the object's root message with its protection state before the check runs,
              // and adds to m_UserKHPBlockStateCount for locked blocks.
              AddConsistencyCheckUserKHPBlockState(selectedCoreObject, logger);

              // Each object's result is folded in, so one failing object fails the whole selection;
              // the persistence-level result is then merged in the same way.
              CheckAndRepairResult objectResult = new CheckConsistencyManager(CheckLocator).CheckObject(selectedCoreObject, repair, service, true);
              result.Result &= objectResult.Result;
              result.ExceptionOccuredDuringRepair |= objectResult.ExceptionOccuredDuringRepair;

              // The navigator targets the object, and an Invalid-kind navigator for the same
              // object is passed as the nested fallback.
              logger.RootInfoObject.GotoNavigator = ConsistencyLocationNavigator.GetLocationNavigator(
                                                      selectedCoreObject,
                                                      NavigationKind.Target,
                                                      null,
                                                      ConsistencyLocationNavigator.GetLocationNavigator(
                                                        selectedCoreObject, NavigationKind.Invalid, null, null));
              // The same message tree goes to the output window first (which may shorten it) and
              // then to the feedback writer.
              LogAction(logger.RootInfoObject);
              consistencyFeedback.WriteMessages(logger.RootInfoObject, ConsistencyMessages.GetLogStringForSplObject(selectedCoreObject));
            }

            if (checkPersistenceLevel)
            {
              string loggingName = "Persistence Level";

              UpdateParameters parameters = new UpdateParameters
              {
                Step = step,
                Text = string.Format("Processing object {0} of {1}", step++, count),
                DetailedText = loggingName
              };
              progress.Update(parameters);

              ICheckConsistencyLogger logger = CheckConsistencyLogger.Create(rootInfoObject, LogAction, loggingName);
              service.SetLogger(logger);

              // The persistence check runs with selectedObjects[0], whether or not the loop above
              // skipped that object.
              CheckAndRepairResult persistenceLevelResult = new CheckConsistencyManager(CheckLocator).CheckPersistence(selectedObjects[0], repair, service);
              result.Result &= persistenceLevelResult.Result;
              result.ExceptionOccuredDuringRepair |= persistenceLevelResult.ExceptionOccuredDuringRepair;

              LogAction(logger.RootInfoObject);
              consistencyFeedback.WriteMessages(logger.RootInfoObject, loggingName);
            }

            result.RootMessage = rootInfoObject;

            // PrepareSummaryMessage must run before LogSummaryMessage, because the latter resets
            // the counters and statistics that both read.
            consistencyFeedback.WriteSummary(PrepareSummaryMessage(step, repair));
            LogSummaryMessage(step, repair);
          }


        }

        // This runs after the logging gate and the progress display have been disposed.
        FeedbackContext.MakeMessageListViewsVisible();
        ParentCell = oldParent;

        // Clears any level forced for a repair, so later reads go back to the stored setting.
        m_ForcedLoggingLevel = CheckConsistencyLoggingLevels.Undefined;
      }

      return result;
    }

    /// <summary>
    /// Only code blocks that are know-how protected with protection mode This get a state. Unlocked
    /// blocks are marked OpenInUserMode, and locked ones are marked LockedInUserMode and counted.
    /// </summary>
    private void AddConsistencyCheckUserKHPBlockState(ICoreObject splObj, ICheckConsistencyLogger logger)
    {
      if (splObj.GetObjectType().IsTypeOf(typeof(CodeBlockData)))
      {
        var businessLogicBlock = (ICodeBlock)splObj.GetBusinessLogicBlock();
        if (businessLogicBlock.IsKnowHowProtected)
        {
          var iecProtection = businessLogicBlock.GetLanguageService(typeof(IIecplObjectProtection)) as IIecplObjectProtection;
          if (iecProtection != null && iecProtection.Protection == ProtectionMode.This)
          {
            if (iecProtection.IsUnlocked)
            {
              logger.RootInfoObject.UserKHPBlockState = ConsistencyCheckUserKHPBlockState.OpenInUserMode;
            }
            else
            {
              logger.RootInfoObject.UserKHPBlockState = ConsistencyCheckUserKHPBlockState.LockedInUserMode;
              m_UserKHPBlockStateCount++;
            }
          }
        }
      }
    }

    private string PrepareSummaryMessage(int checkedObjectsCount, bool repair)
    {
      string sumMessage;
      string additionalInfo = string.Empty;

      if (m_UserKHPBlockStateCount > 0)
      {
        additionalInfo = string.Format(" (Count of checked User KHP blocks in locked state: {0})", m_UserKHPBlockStateCount);
      }

      // A critical error replaces the headline, but the statistics sections below are still
      // appended.
      if (m_CriticalErrorCount > 0)
      {
        sumMessage = string.Format(CultureInfo.InvariantCulture,
                                   "@Critical error occured. Data of project might be corrupted. A Rollback was performed.");
      }
      else
      {
        if (repair)
        {
          sumMessage = string.Format(CultureInfo.InvariantCulture,
                                     "@Operation completed - {0} objects repaired (Errors: {1}; CriticalWarnings: {2}; Warnings: {3}){4}",
                                     m_RepairCount, m_ErrorCount, m_CriticalWarningCount, m_WarningCount, additionalInfo);
        }
        else
        {
          sumMessage = string.Format(CultureInfo.InvariantCulture,
                                     "@Operation completed - {0} objects checked (Errors: {1}; CriticalWarnings: {2}; Warnings: {3}){4}",
                                     checkedObjectsCount, m_ErrorCount, m_CriticalWarningCount, m_WarningCount, additionalInfo);
        }
      }

      if (m_ErrorStatistics.Count != 0)
      {
        sumMessage += "@Errors";

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> error in m_ErrorStatistics)
        {
          string text = string.Format("@\t{0}  :  {1} occurences", error.Key, error.Value);
          sumMessage += text;
        }
      }

      if (m_CriticalWarningStatistics.Count != 0)
      {
        sumMessage += "@Critical warnings";

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> criticalWarning in m_CriticalWarningStatistics)
        {
          string text = string.Format("@\t{0}  :  {1} occurences", criticalWarning.Key, criticalWarning.Value);
          sumMessage += text;
        }
      }

      if (m_WarningStatistics.Count != 0)
      {
        sumMessage += "@Warnings";

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> warning in m_WarningStatistics)
        {
          string text = string.Format("@\t{0}  :  {1} occurences", warning.Key, warning.Value);
          sumMessage += text;
        }
      }
      if (m_RepairStatistics.Count != 0)
      {
        sumMessage += "@Repair";

        foreach (KeyValuePair<ICheckConsistencyMessageCode, int> repairEntry in m_RepairStatistics)
        {
          string text = string.Format("@\t{0}  :  {1} occurences", repairEntry.Key, repairEntry.Value);
          sumMessage += text;
        }
      }

      return sumMessage;
    }

    /// <summary>
    /// generates a text that should be used for logging messages that relate to an spl object
    /// </summary>
    /// <param name="SplObj">The spl object that is to be checked</param>
    /// <returns>the text that should be used for logging</returns>
    protected string GetLoggingNameForSplObject(ICoreObject SplObj)
    {
      return ConsistencyMessages.GetLogStringForSplObject(SplObj);
    }

    /// <summary>
    /// Maps a message class to one of the display classes. Five classes pass through, five collapse
    /// to Log, CriticalWarning becomes ApplicationError, and any other class becomes Title.
    /// </summary>
    protected MessageClass AssignMessageClass(MessageClass messageClass)
    {
      MessageClass assignedMessageClass = MessageClass.Title;

      switch (messageClass)
      {
        case MessageClass.Log:
        case MessageClass.ApplicationError:
        case MessageClass.KnownProblem: 
        case MessageClass.Exclamation:
        case MessageClass.System:        
          assignedMessageClass = messageClass;
          break;

        case MessageClass.Abort:
        case MessageClass.Run:
        case MessageClass.Message:
        case MessageClass.Warning:
        case MessageClass.Detail:
          assignedMessageClass = MessageClass.Log;
          break;

        case MessageClass.CriticalWarning:
          assignedMessageClass = MessageClass.ApplicationError;
          break;

        default:
          assignedMessageClass = MessageClass.Title;
          break;
      }

      return assignedMessageClass;
    }

    /// <summary>
    /// Maps each message kind to a distinct message class. LogNode uses this for nested cells. Any
    /// kind not listed throws ArgumentOutOfRangeException.
    /// </summary>
    protected MessageClass AssignMessageClass(MessageKind messageClass)
    {
      switch (messageClass)
      {
        case MessageKind.Critical:
          return MessageClass.Abort;

        case MessageKind.Error:
          return MessageClass.Log;

        case MessageKind.CriticalWarning:
          return MessageClass.Warning;

        case MessageKind.Warning:
          return MessageClass.Exclamation;

        case MessageKind.Info:
          return MessageClass.ApplicationError;

        case MessageKind.Success:
          return MessageClass.KnownProblem;

        case MessageKind.System:
          return MessageClass.System;

        default:
          throw new ArgumentOutOfRangeException("messageClass");
      }
    }

    /// <summary>
    /// Only Critical, Error, CriticalWarning, Warning and Success have a check-repair message type.
    /// Any other kind, such as Info or System, throws ArgumentOutOfRangeException.
    /// </summary>
    protected Siemens.Automation.ObjectFrame.CheckRepair.MessageType AssignMessageType(MessageKind messageClass)
    {
      switch (messageClass)
      {
        case MessageKind.Critical:
        case MessageKind.Error: //Entry always erroneous
          return Siemens.Automation.ObjectFrame.CheckRepair.MessageType.Error;

        case MessageKind.CriticalWarning:
          return Siemens.Automation.ObjectFrame.CheckRepair.MessageType.CriticalWarning;

        case MessageKind.Warning:
          return Siemens.Automation.ObjectFrame.CheckRepair.MessageType.Warning;

        case MessageKind.Success:
          return Siemens.Automation.ObjectFrame.CheckRepair.MessageType.Success;

        default:
          throw new ArgumentOutOfRangeException("messageClass");
      }
    }

    /// <summary>
    /// Returns the object types of code blocks, data blocks, user types, var tables and block
    /// interface containers, in that fixed order, looked up in the meta info of the selected
    /// object's context.
    /// </summary>
    protected IObjectTypeInfo[] CreateFilterForLinkedObjects(ICoreObject selectedObject)
    {
      IObjectTypeInfo[] filter = new IObjectTypeInfo[5];
      IMetaInfo metaInfo = selectedObject.Context.Meta;
      filter[0] = metaInfo.GetObjectType(CodeBlockData.FullName);
      filter[1] = metaInfo.GetObjectType(DataBlockData.FullName);
      filter[2] = metaInfo.GetObjectType(UserTypeData.FullName);
      filter[3] = metaInfo.GetObjectType(VarTableData.FullName);
      filter[4] = metaInfo.GetObjectType(BlockInterfaceContainerBase.FullName);
      return filter;
    }

    protected Version GetCompatibilityVersion()
    {
      if (m_ReleaseManagementService != null)
      {
        return m_ReleaseManagementService.ProjectCompatibilityVersion;
      }
      // 0.0, the lowest version, is returned when the release management service could not be loaded.
      return new Version();
    }

    /// <summary>
    /// Records the current message-list flag for each class in m_ShownErrors.
    /// RestoreMessageListSettings reads the same keys back, so the indexer there always finds them.
    /// </summary>
    private Dictionary<MessageClass, bool> SaveMessageListSettings(IFeedbackContext feedbackContext)
    {
      Dictionary<MessageClass, bool> settings = new Dictionary<MessageClass, bool>();
      
      foreach (MessageClass errorType in m_ShownErrors)
      {
        settings.Add(errorType, feedbackContext.GetShallAddToMessageList(errorType));
      }

      return settings;
    }

    private void RestoreMessageListSettings(Dictionary<MessageClass, bool> settings, IFeedbackContext feedbackContext)
    {
      foreach (MessageClass errorType in m_ShownErrors)
      {
        feedbackContext.SetShallAddToMessageList(errorType, settings[errorType]);
      }
    }

    /// <summary>
    /// Switches on the message-list flag for every shown class, so that none of the mapped classes
    /// is hidden while a tree is being logged.
    /// </summary>
    private void EnableCascadingOutput(IFeedbackContext feedbackContext)
    {
      foreach (MessageClass errorType in m_ShownErrors)
      {
        feedbackContext.SetShallAddToMessageList(errorType, true);
      }
    }

    /// <summary>
    /// True when the object matches any of the listed types; every other type gives false.
    /// </summary>
    public bool IsRelevantObjectType(ICoreObject selectedObject)
    {
      if (selectedObject.IsTypeOf(typeof(ControllerTargetData)) ||
          selectedObject.IsTypeOf(typeof(BlockInterfaceBaseData)) ||
          selectedObject.IsTypeOf(VarTableData.FullName) ||
          selectedObject.IsTypeOf(TagTableData.FullName) ||
          selectedObject.IsTypeOf(ProjectData.FullName) ||
          selectedObject.IsTypeOf(LibraryData.FullName) ||
          selectedObject.IsTypeOf(IpiInstance.FullName) ||
          selectedObject.IsTypeOf(EAMTZTagData.FullName) ||
          selectedObject.IsTypeOf(WelratorConstantTagData.FullName) ||
          selectedObject.IsTypeOf(UnitData.FullName))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Copy-type library objects and master copies always count. Version objects count only when
    /// they are released, which IsReleasedUserLibraryVersion checks.
    /// </summary>
    public bool IsRelevantProjectLibraryObject(ICoreObject selectedObject)
    {
      if (selectedObject.IsTypeOf(CodeBlockDataByCopyTypeObject.FullName) ||
          selectedObject.IsTypeOf(UserTypeDataByCopyTypeObject.FullName) ||
          selectedObject.IsTypeOf(LibraryMasterCopyData.FullName) ||
          IsReleasedUserLibraryVersion(selectedObject))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Requires both a version-object type and a library attribute set in the Released state. A
    /// missing attribute set gives false.
    /// </summary>
    private bool IsReleasedUserLibraryVersion(ICoreObject selectedObject)
    {
      var coreLibAttributes = selectedObject.TryGetAttributeSet<ICoreLibObjectAttributes>();
      if ((selectedObject.IsTypeOf(CodeBlockDataByCopyVersionObject.FullName) ||
          selectedObject.IsTypeOf(UserTypeDataByCopyVersionObject.FullName)) &&
          coreLibAttributes != null &&
          coreLibAttributes.State == CoreLibObjectState.Released)
      {
        return true;
      }

      return false;
    }

    public bool IsRelevantFolderType(ICoreObject selectedObject)
    {
      string folderType = selectedObject.GetAttributeSet<ICoreAttributes>().Subtype;

      // A folder without a subtype is never relevant. Otherwise the subtype must start with one of
      // the listed prefixes, so subtypes that extend a prefix also match.
      if (folderType.IsEmpty())
      {
        return false;
      }

      if (selectedObject.IsTypeOf(FolderData.FullName) &&
          (folderType.StartsWith("ProgramBlocksFolder") ||
           folderType.StartsWith("TechnologicalParamFolder") ||
           folderType.StartsWith("ControllerDataTypeFolder") ||
           folderType.StartsWith("ControllerTagsFolder") ||
           folderType.StartsWith("WatchtablesFolder") ||
           folderType.StartsWith("LibraryTypeSystemFolder") ||
           folderType.StartsWith("LibraryMasterCopySystemFolder") ||
           folderType.StartsWith("ProgramUnitsFolder")))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Builds the title for a batch. For example, repair with logging name "X" gives "Check
    /// Consistency and Repair (X)", and a null logging name adds no suffix.
    /// </summary>
    public string GetActionName(bool repair, string loggingName)
    {
      string masterRootText = repair ? "Check Consistency and Repair" : "Check Consistency";
      if (loggingName != null)
      {
        masterRootText += " (" + loggingName + ")";
      }

      return masterRootText;
    }
  } // end class ConsistencyCommandTargetBase
} // end namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
