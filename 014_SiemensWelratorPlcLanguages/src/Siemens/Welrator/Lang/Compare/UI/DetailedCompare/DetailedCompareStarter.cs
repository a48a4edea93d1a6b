/*
 * Decides whether the start-detailed and start-property compare commands are enabled, and runs
 * start-detailed by building a second command for either the block compare editor or a tag-table
 * compare editor and passing it to the command processor. UpdateCommandUI first asks whether the
 * command compares tag folders, via GetPlcTagsFoldersIfItIsTheCommandObject. If it does not, the
 * left and right objects are unwrapped and checked by the enabled-state checker and then by a
 * trial UpdateUI on the detailed command that would be run. Execute first rejects blocks that
 * report themselves unsupported and unsupported online tag tables, showing a message box. It then
 * builds the same detailed command, executes it and returns that command's result. The command
 * processor and the feedback service are both resolved through the working context, which
 * IDlc.Attach stores and Detach clears, so the commands depend on Attach having run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hwcn.ValueObject;
using Siemens.Welrator.Lang.Compare.Utils;
using Siemens.Welrator.Lang.Documents.DocumentService;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Online;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.Online.Impl;
using Siemens.Welrator.Lang.Online.RequiredServices;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.Compare.UI.DetailedCompare
{
    /// <summary>
    /// Command target responsible for starting the detailed compare.
    /// </summary>
    internal sealed class DetailedCompareStarter : ICommandTarget, IDlc
    {
       /// <summary>
       /// Where a tag-folder compare came from. AllPlcTags means the command had no left argument
       /// and its context object is a tags folder. HighLevelCompare means the left argument is a
       /// tags folder and the right one is absent or also a tags folder. Unknown covers everything
       /// else, including a named unit that has no match on the right side.
       /// </summary>
       private enum CommandSource
       {
            AllPlcTags,
            HighLevelCompare,
            Unknown
       }

       /// <summary>
       /// Online state found for a tag-folder compare. The two Online values are used only when the
       /// target is Ready, and they are split by the feature set's IsOnlineTagTableSupported flag.
       /// Unknown tells callers that the command is not a tag-folder compare, so they take the
       /// block path instead.
       /// </summary>
       private enum PlcTagsOnlineStatus
       {
            Offline,
            OnlinePlcTagTablesNotSupported,
            OnlinePlcTagTablesSupported,
            Unknown
       }

        #region Private fields

        /// <summary>
        /// The only two command IDs that IsResponsible accepts. Execute and UpdateCommandUI branch
        /// on them.
        /// </summary>
        private const string StartDetailed = "Compare.StartDetailed";
        private const string StartProperty = "Compare.StartProperty";
        /// <summary>
        /// The block editor command that CreateDetailedCommand builds for pairs that are not tag
        /// pairs.
        /// </summary>
        private const string DetailedEditorCmdId = "IECPL.BlockEditorFrame.Compare";
        /// <summary>
        /// Tag editor commands. The online one is chosen when the right side is an online object or
        /// an online tags folder.
        /// </summary>
        private const string OfflineDetailedTagEditorCmdId = "Compare.StartOfflineTagDetail";
        private const string OnlineDetailedTagEditorCmdId = "Compare.StartOnlineTagDetail";

        /// <summary>
        /// Set by Attach and set to null by Detach. CommandProcessor and LogFeedback load their
        /// services through it on every use.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Once either flag is set it is never reset, not even by a later Attach. From then on
        /// ClassName and WorkingContext throw through CheckForDetach.
        /// </summary>
        private bool m_PreDetachCalled;
        private bool m_DetachCalled;

        private readonly ICoreExtensionServiceFacade m_CoreExtensionServiceFacade;
        private readonly IIecplFacade m_IecplUtilitiesFacade;
        private readonly ICompareHelperFacade m_CompareHelperFacade;
        private readonly IDetailedCompareHelper m_DetailedCompareHelper;
        /// <summary>
        /// Gives the base enabled state of start-detailed for pairs that are not tag pairs. It is
        /// built in the constructor from the same facades as the fields above.
        /// </summary>
        private readonly DetailedCompareEnabledStateChecker m_EnabledStateCheck;
        /// <summary>
        /// Used throughout for deleted-status checks, unwrapping master-copy wrappers and the
        /// object-kind tests that choose each branch.
        /// </summary>
        private PlcLanguages.BlockLogic.BlockCompare.Helper m_Helper;

        #endregion

        #region Properties
        
        /// <summary>
        /// Resolved again on every access from the current working context, so it follows Attach
        /// and Detach rather than caching a service.
        /// </summary>
        private ICommandProcessor CommandProcessor
        {
            get { return WorkingContextExtensionFacade.Instance.GetCommonService<ICommandProcessor>(m_WorkingContext); }
        }

        #endregion

        #region Public/internal Methods

        #region Command methods

        /// <summary>
        ///Tests whether the command target supports the command.
        /// </summary>
        /// <param name="command">The command</param> 
        /// <returns>True = yes false = no</returns>
        public bool IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Plain string equality, so only exact ID matches make this target responsible.
            return command.CommandID == StartDetailed || command.CommandID == StartProperty;
        }

        /// <summary>
        ///Updates the command user interface.
        ///</summary>
        ///<param name="command">The command.</param>
        ///<param name="updateUI">The UI update interface.</param>
        ///<returns>True if the command target is responsible else false.</returns>
         public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            if (updateUI == null)
            {
                throw new ArgumentNullException("updateUI");
            }
            // Null, deleted and foreign commands report "not responsible" and leave updateUI
            // untouched.
            if (command == null || m_Helper.HasDeletedStatus(command) || !IsResponsible(command))
            {
                return false;
            }

            // Tag-folder commands are settled here. When the helper returns true without setting
            // Enabled (a property command, or a right folder from the project), the incoming
            // Enabled value is returned unchanged.
            if (UpdateUiEnabledForOnlineTagTables(command, updateUI))
            {
                return updateUI.Enabled;
            }

            // The block path needs all three arguments. A left argument whose ToString gives an
            // empty string counts as missing.
            if ((command.Arguments["left"] == null) || (command.Arguments["right"] == null) 
                || (command.Arguments["rightRoot"] == null) || String.IsNullOrEmpty(((object)command.Arguments["left"]).ToString()))
            {
                return false;
            }

            var rightRoot = command.Arguments["rightRoot"] as IBrowsable;
            var originalLeft = command.Arguments["left"] as IBrowsable;
            var originalRight = command.Arguments["right"] as IBrowsable;

            // Arguments may wrap a master copy, so unwrapping is tried first. Only when that
            // yields no core object is the browsable resolved as a document.
            var origLeftCoreObject = m_Helper.GetMasterCopyFromWrapper(originalLeft) as ICoreObject;
            var origRightCoreObject = m_Helper.GetMasterCopyFromWrapper(originalRight) as ICoreObject;

            if (origLeftCoreObject == null)
            {
                DocumentUtilities.TryResolveCoreObjectForDocumentBrowsable(originalLeft, out origLeftCoreObject);
            }
            if (origRightCoreObject == null)
            {
                DocumentUtilities.TryResolveCoreObjectForDocumentBrowsable(originalRight, out origRightCoreObject);
            }

            // If either side still has no core object, the command is reported as not handled
            // rather than disabled.
            if ((origLeftCoreObject == null) || (origRightCoreObject == null))
            {
                return false;
            }

            if (command.CommandID == StartDetailed)
            {
                // The checker gives the base state. For anything other than a tag table or a tags
                // folder, the editor that would open is then asked as well, so the entry is
                // enabled only when that editor accepts the pair.
                updateUI.Enabled = m_EnabledStateCheck.ShouldBeEnabled(origLeftCoreObject, origRightCoreObject, rightRoot);

                if (updateUI.Enabled &&
                    !m_Helper.IsTagTable(origLeftCoreObject) && 
                    !m_Helper.IsTagsFolder(origLeftCoreObject))
                {
                    updateUI.Enabled = AskDetailedCompareEditor(command);
                }
            }
            else if (command.CommandID == StartProperty && command.Arguments["UnpairedMode"] != null)
            {
                updateUI.Enabled = IsEnabledAtThisTypeForPropertyCompare(origLeftCoreObject, origRightCoreObject);
            }
            return true;
        }

        /// <summary>
        ///Executes a command.
        ///</summary>
        ///<param name="command">The command.</param>
        ///<returns>The result of the command.
        ///</returns>
        public CommandResult Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Deleted and foreign commands yield DoNotProcess instead of throwing. Only a null
            // command throws.
            if (m_Helper.HasDeletedStatus(command))
            {
                return new CommandResult(CommandReturnCodes.DoNotProcess);
            }

            if (!IsResponsible(command))
            {
                return new CommandResult(CommandReturnCodes.DoNotProcess);
            }

            return ExecuteCompareEditor(command);
        }

        /// <summary>
        /// The command is not undoable, produces no macro and has empty descriptions. The command
        /// parameter is ignored by all three members.
        /// </summary>
        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.None;
        }

        public string CreateMacro(ICommand command)
        {
            return null;
        }

        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = new MultiLanguageString(String.Empty);
            detailedDescription = new MultiLanguageString(String.Empty);
            tooltipText = new MultiLanguageString(String.Empty);
        }

        #endregion

        #endregion

        #region Private methods

        /// <summary>
        /// Normalizes the right object before comparing types: library type data becomes its
        /// default version, and a master copy or library version becomes its visible part. Example:
        /// a left FB and a right FC are both code blocks, so their block types are compared, FB
        /// differs from FC and neither is an OB, so the result is false.
        /// </summary>
        private bool IsEnabledAtThisTypeForPropertyCompare(ICoreObject left, ICoreObject right)
        {
            if (left == null)
            {
                throw new ArgumentNullException("left", "Left object is null");
            }
            if (right == null)
            {
                throw new ArgumentNullException("right", "Right object is null");
            }

            // Special case: different types (ordinary vs. technological)
            if (m_Helper.IsTechnologicalObject(left) ^ m_Helper.IsTechnologicalObject(right))
            {
                return false;
            }

            // The VersionData has been passed instead of TypeData, extracting out the TypeData
            if (m_Helper.IsLibraryTypeData(right))
            {
                // Only applies when a type object can be obtained. A type without a default
                // version throws instead of disabling the entry.
                var typeObject = right.GetLogicObject<ITypeObject>();
                if (typeObject != null)
                {
                    IVersionObject versionObject;
                    if (!typeObject.TryGetDefaultVersion(out versionObject))
                    {
                        throw new InvalidOperationException("Unable to get default version from the given type.");
                    }
                    right = versionObject.CoreObject;                  
                }
            }            

            // Mono Fb case
            if (m_Helper.IsMasterCopy(right))
            {
                // A master copy whose visible part cannot be found disables the compare.
                right = right.GetVisiblePartOfMonoMasterCopy();
                if(right == null)
                {
                    return false;
                }
            }
            // if versiondata is passed and it is not contained in library-> SBD -> DB/FB
            else if (m_Helper.IsLibraryVersionData(right))
            {
                right = right.GetMainVisiblePartOfVersionCoreObject();
                if (right == null)
                {
                    return false;
                }
            }

            // Special case: orderacentry folders
            if (m_Helper.IsS7ControllerTarget(left) || m_Helper.IsS7ControllerTarget(right) ||
                left.IsTypeOf(typeof(FolderData)) || right.IsTypeOf(typeof(FolderData)))
            {
                return false;
            }

            // The types must be related in one direction or the other. The exception is when both
            // sides are technological objects, which pass even if their types are unrelated.
            if (!(right.IsTypeOf(left.GetObjectType()) || left.IsTypeOf(right.GetObjectType())))
            {
                if (!m_Helper.IsTechnologicalObject(right) || !m_Helper.IsTechnologicalObject(left))
                {
                    return false;
                }
            }

            // Execution continues past this point only when both sides are code blocks or both are
            // data blocks. Every other related pair is enabled immediately.
            if (!m_Helper.IsCodeBlockData(left) || !m_Helper.IsCodeBlockData(right))
            {
                if (!m_Helper.IsDataBlockData(left) || !m_Helper.IsDataBlockData(right))
                {
                    return true;
                }
            }

            // If either side lacks block source data, the compare stays enabled. Otherwise the
            // block types must match.
            var leftGeneralBlockSource = left.GetAttributeSet(typeof(IGeneralBlockSourceData)) as IGeneralBlockSourceData;
            var rightGeneralBlockSource = right.GetAttributeSet(typeof(IGeneralBlockSourceData)) as IGeneralBlockSourceData;

            return (leftGeneralBlockSource == null) || (rightGeneralBlockSource == null)
                || (leftGeneralBlockSource.BlockType == rightGeneralBlockSource.BlockType)
                || (leftGeneralBlockSource.BlockType == Model.Idents.BlockType.OB && rightGeneralBlockSource.BlockType == Model.Idents.BlockType.OB);
        }
        
        /// <summary>
        /// Returns false only when the command is not a tag-folder compare, so UpdateCommandUI
        /// continues with the block path. True means the enabled state is settled here, whether or
        /// not Enabled was written.
        /// </summary>
        private bool UpdateUiEnabledForOnlineTagTables(ICommand command, ICommandUIUpdate updateUi)
        {
            ICoreObject leftPlcTagsFolder, rightPlcTagsFolder;
            PlcTagsOnlineStatus onlineStatus;
            CommandSource commandSource =
               GetPlcTagsFoldersIfItIsTheCommandObject(command, out leftPlcTagsFolder, out rightPlcTagsFolder, out onlineStatus);

            if (onlineStatus == PlcTagsOnlineStatus.Unknown)
            {
                return false;
            }

            // The && binds tighter than ||. Property commands and right folders that belong to the
            // project environment leave Enabled as it was.
            if (command.CommandID != StartDetailed || rightPlcTagsFolder != null && rightPlcTagsFolder.Context.EnvironmentType == EnvironmentType.Project)
            {
                return true;
            }

            // Examples: AllPlcTags with an Offline target gives false, because there is no right
            // folder to compare against. AllPlcTags with supported online tables gives true.
            // HighLevelCompare that is Offline or has supported online tables gives true.
            // OnlinePlcTagTablesNotSupported always gives false, as does an Unknown source that
            // came with a known status.
            updateUi.Enabled = (commandSource == CommandSource.AllPlcTags
                                && onlineStatus == PlcTagsOnlineStatus.OnlinePlcTagTablesSupported)
                                || commandSource == CommandSource.HighLevelCompare && (onlineStatus == PlcTagsOnlineStatus.Offline || onlineStatus == PlcTagsOnlineStatus.OnlinePlcTagTablesSupported);
            return true;
        }

        /// <summary>
        /// Asks the detailed compare editor whether it is enabled for the objects of the command.
        /// </summary>
        /// <param name="command">the command</param>
        /// <returns>True when the DetailedCompare editor is enabled</returns>
        private bool AskDetailedCompareEditor(ICommand command)
        {
            // Builds the same command that Execute would run and asks the processor for its UI
            // state. Building it can attempt a read connection and log feedback, so this UI query
            // carries those side effects too.
            ICommand detailedCommand = CreateDetailedCommand(command);
            var updateUi = new DetailedCompareUpdateUI();
            if (detailedCommand != null)
            {
                CommandProcessor.UpdateUI(updateUi, detailedCommand);
            }

            // Enabled starts as false in the throwaway update object. When no detailed command
            // could be built, the result is therefore disabled.
            return updateUi.Enabled;
        }

        /// <summary>
        /// Returns true only when a block reports itself unsupported and supplies a reason message.
        /// If the left side is not a block or lacks the property, CheckBlock returns true with no
        /// message and the right side is never checked. The right side is examined only when the
        /// left is a supported block.
        /// </summary>
        private bool IsBlockUnsupported(ICommand command, out string blockName, out IMessageCell messageCell)
        {
            messageCell = null;

            // The left argument is read directly as a core object, while the right argument is
            // first unwrapped from a possible master-copy wrapper.
            var left = command.Arguments["left"] as ICoreObject;
            var right = m_Helper.GetMasterCopyFromWrapper(command.Arguments["right"] as IBrowsable) as ICoreObject;
            var rightRoot = command.Arguments["rightRoot"] as IBrowsable;
            
            // Missing or deleted objects are not treated as unsupported, and the name is returned
            // empty.
            if (left == null || right == null || rightRoot == null || left.IsDeleted || right.IsDeleted)
            {
                blockName = string.Empty;
                return false;
            }

            blockName = left.GetName();
            
            if (CheckBlock(ref messageCell, left))
            {
                return messageCell != null;
            }

            blockName = right.GetName();
            return CheckBlock(ref messageCell, right) && messageCell != null;
        }
        
        /// <summary>
        /// True means "stop checking": there is no business-logic block, no IsBlockUnsupported
        /// property, or the block is flagged unsupported. False comes only from a property that
        /// exists and holds false.
        /// </summary>
        private bool CheckBlock(ref IMessageCell messageCell, ICoreObject coreObject)
        {
            var block = m_IecplUtilitiesFacade.GetBusinessLogicBlock(coreObject) as IBlock;

            if (block == null)
            {
                return true;
            }

            var propertyContainer = block.GetService<IPropertyContainer>();
            var propertyAdapter = propertyContainer?["IsBlockUnsupported"];

            if (propertyAdapter == null)
            {
                return true;
            }

            // The property value must be a boxed bool for this cast to succeed.
            if ((bool)(object)propertyAdapter.PropertyValue)
            {
                // The reason message is read only in the unsupported case. If it is absent,
                // messageCell stays null and callers treat the result as not unsupported.
                propertyAdapter = propertyContainer["PlcLanguages.BlockLogic.Block.IsBlockUnsupportedReason"];
                
                if (propertyAdapter != null)
                {
                    messageCell = propertyAdapter.PropertyValue as IMessageCell;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// A null root or a root that is not a controller counts as supported. Otherwise every tag
        /// table under the controller is checked, and the first unsupported table ends the loop,
        /// returning its name and message.
        /// </summary>
        private bool IsOnlineShowAllTagsTableSupported(ICoreObject rightRoot, out string name, out IMessageCell messageCell)
        {
            if (rightRoot != null && rightRoot.IsControllerTarget())
            {
                // The tag service is loaded by name through the root's own working context rather
                // than through the stored one.
                var tagService = (ISplTagService)rightRoot.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.SplTagService");

                var childTagTables = tagService.GetAllTagTables(rightRoot);

                foreach (var tagTable in childTagTables)
                {
                    if (!IsOnlineTagTableSupported(tagTable, out name, out messageCell))
                    {
                        return false;
                    }
                }
            }

            name = null;
            messageCell = null;
            return true;
        }

        /// <summary>
        /// Only OnlineEAMTZTagTableData objects are checked. Null and any other object count as
        /// supported, with a null name and message.
        /// </summary>
        private bool IsOnlineTagTableSupported(ICoreObject onlineCoreObject, out string name, out IMessageCell messageCell)
        {
            if (onlineCoreObject != null && onlineCoreObject.IsTypeOf(OnlineEAMTZTagTableData.FullName))
            {
                var onlineTagTableBl = onlineCoreObject.GetService<IOnlineTagTableBL>();

                bool isLet = onlineTagTableBl.IsSupported(out messageCell);
                if (!isLet)
                {
                    name = onlineCoreObject.GetName();
                    return false;
                }
            }

            // On success the message is reset to null, even if IsSupported returned one.
            name = null;
            messageCell = null;
            return true;
        }

        /// <summary> 
        /// Creates the detailed Command from IECPL
        /// </summary>  
        /// <returns>The created command or null if there is no preferred command for the pair of the compare objects</returns>
        private ICommand CreateDetailedCommand(ICommand command)
        {
            // Returns null when the command has no detailed counterpart: a property command on
            // tags, unsupported online tag tables, an unresolved side, or a failed connection.
            ICoreObject left;
            ICoreObject right;
            ICoreObject leftPlcTagsFolder;
            ICoreObject rightPlcTagsFolder;
            PlcTagsOnlineStatus onlineStatus;
            GetPlcTagsFoldersIfItIsTheCommandObject(command, out leftPlcTagsFolder, out rightPlcTagsFolder, out onlineStatus);
            // A known online status marks a tag-folder compare. The folders found by the
            // classification then replace the raw arguments.
            bool isPlcTags = onlineStatus != PlcTagsOnlineStatus.Unknown;
            if (isPlcTags)
            {
                if (command.CommandID != StartDetailed)
                {
                    return null;
                }

                left = leftPlcTagsFolder;
                right = rightPlcTagsFolder;

                string innvocationName;
                IMessageCell messageCell;
                // All online tag tables on the right target must be supported. If right is null
                // the root is null and counts as supported, and the null check below then returns
                // null.
                if (!IsOnlineShowAllTagsTableSupported(right?.GetTarget(), out innvocationName, out messageCell))
                {
                    LogFeedback(messageCell, innvocationName);
                    return null;
                }
            }
            else
            {
                // The block path unwraps master copies, then turns library types into their inner
                // core objects, so the editor receives the actual compared objects.
                left = m_Helper.GetMasterCopyFromWrapper(command.Arguments["left"] as IBrowsable).GetService<ICoreObject>();
                right = m_Helper.GetMasterCopyFromWrapper(command.Arguments["right"] as IBrowsable).GetService<ICoreObject>();

                left = m_DetailedCompareHelper.GetInnerCoreObjectFromLibraryType(left);
                right = m_DetailedCompareHelper.GetInnerCoreObjectFromLibraryType(right);
            }

            if (left == null || right == null)
            {
                return null;
            }

            ICommand detailedCommand;
            // The tag editor is used for tag-folder pairs and whenever the left browsable type
            // name starts with the tag table type name.
            if (isPlcTags || left.GetBrowsableType().TypeName.StartsWith(EAMTZTagTableData.FullName))
            {
                if (right.GetBrowsableType().TypeName.StartsWith(OnlineEAMTZTagTableData.FullName))
                {
                    // For an online right tag table, a read-level connection is tried first purely
                    // as a check. The finally block releases the surrogate even when TryConnect
                    // throws.
                    var connectionService = (IConnectionService) right.GetWorkingContext().DlcManager.Load(typeof(IConnectionService).FullName);
                    var rightTarget = right.GetTarget();
                    IConnectionSurrogate surrogate = null;
                    ConnectResult result;
                    try
                    {
                        result = connectionService.TryConnect(new SwControllerTargetFactory().CreateTarget(rightTarget),
                            NeededProtectionLevel.Read, true, out surrogate);
                    }
                    finally
                    {
                        if (surrogate != null)
                        {
                            ((IDisposable)surrogate).Dispose();
                        }
                    }
                    // A failed connection produces no command, so the UI is disabled and Execute
                    // returns DoNotProcess.
                    if (!result.IsSuccess)
                    {
                        return null;
                    }
                }

                detailedCommand = CommandProcessor.CreateCommand(right.IsOnlineObject() || m_Helper.IsOnlineTagsFolder(right) ? OnlineDetailedTagEditorCmdId : OfflineDetailedTagEditorCmdId);
                // Read-only flags are copied from the source command when present. Otherwise both
                // sides default to read-only.
                detailedCommand.Arguments["LeftReadOnly"] = command.Arguments.Contains("LeftReadOnly") ? command.Arguments["LeftReadOnly"] : true;
                detailedCommand.Arguments["RightReadOnly"] = command.Arguments.Contains("RightReadOnly") ? command.Arguments["RightReadOnly"] : true;
            }
            else
            {
                detailedCommand = CommandProcessor.CreateCommand(DetailedEditorCmdId);
            }

            // Left is always first and right second in the command objects.
            detailedCommand.CommandObjects = new List<ICoreObject> {left, right};
            return detailedCommand;
        }

        private CommandResult ExecuteCompareEditor(ICommand command)
        {
            string blockName;
            IMessageCell messageCell;

            // The first check short-circuits the second. The two checks share their out values, so
            // the message box names whatever the failing check reported. The online tag table
            // check reads the raw right argument without unwrapping it.
            if (IsBlockUnsupported(command, out blockName, out messageCell) || !IsOnlineTagTableSupported(command.Arguments["right"] as ICoreObject, out blockName, out messageCell))
            {
                LogFeedback(messageCell, blockName);
                return new CommandResult(CommandReturnCodes.DoNotProcess);
            }

            ICommand detailedCommand = CreateDetailedCommand(command);
            ICommand executedCommand = null;
            if (detailedCommand != null)
            {
                executedCommand = CommandProcessor.Execute(detailedCommand);
            }
            // Both "no command built" and "processor returned null" map to DoNotProcess. Otherwise
            // the editor command's own result is returned.
            if (executedCommand == null)
            {
                return new CommandResult(CommandReturnCodes.DoNotProcess);
            }
            return executedCommand.CommandResult;
        }

        /// <summary>
        /// Nothing is shown when the feedback service or its default context cannot be obtained.
        /// Without a message cell, a generic not-supported message carrying the name is logged.
        /// With a cell, that message is shown under the same title resource.
        /// </summary>
        private void LogFeedback(IMessageCell messageCell, string name)
        {
            var messageService = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService;
            var feedbackContext = messageService?.DefaultContext;
            if (feedbackContext == null)
            {
                return;
            }

            if (messageCell == null)
            {

                // The context's title is changed only for this one log call. Disposing restores
                // it, even if Log throws.
                using (UseMessageBoxTitle<FeedbackBlocklogic>("TitleDetailComparison", feedbackContext))
                {
                    var messageCellParameters = new MessageCellParameters(null, name);
                    feedbackContext.Log("FeedbackBlocklogic", "BL_OBJECT_NOT_SUPPORTED_IN_PLC",
                        DisplayStrategy.MessageBox, messageCellParameters);
                }
            }
            else
            {
                var builder = new FeedbackBuilder()
                    .SetMessage(messageCell)
                    .SetDisplayStrategy(DisplayStrategy.MessageBox)
                    .SetTitle(new MultiLanguageString("TitleDetailComparison", "Siemens.Welrator.Lang.BlockLogic",
                        "Siemens.Welrator.PlcLanguages.BlockLogic.FeedbackBlocklogic"));
                var feedback = builder.Build();
                feedback.Log(feedbackContext);
            }
        }

        /// <summary>
        /// Saves the context's current title, sets the new resource title and returns a disposable
        /// that puts the old title back. Callers must dispose it, or the changed title stays on the
        /// shared default context.
        /// </summary>
        private static IDisposable UseMessageBoxTitle<TResource>(string resourceId, IFeedbackContext feedbackContext)
        {
            MultiLanguageString oldTitle = feedbackContext.TitleMultiLanguageString;
            feedbackContext.SetTitle(resourceId, typeof(TResource));
            return OnDispose.Invoke(() => feedbackContext.TitleMultiLanguageString = oldTitle);
        }

        /// <summary>
        /// Classifies the command as a tag-folder compare and finds the right-side folder. A
        /// non-Unknown status marks a tag compare, but an Unknown source can still come with a
        /// known status when a named unit has no match on the right side.
        /// </summary>
        private CommandSource GetPlcTagsFoldersIfItIsTheCommandObject(ICommand command, out ICoreObject leftPlcTagsFolder, out ICoreObject rightPlcTagsFolder, out PlcTagsOnlineStatus onlineStatus)
        {
          // AllPlcTags case. With no left argument, the context object itself is the left tags
          // folder.
          if (command.Arguments["left"] == null && command.ContextObject != null && m_Helper.IsTagsFolder((ICoreObject)command.ContextObject ))
            {
                leftPlcTagsFolder = (ICoreObject)command.ContextObject;
                var targetObj = leftPlcTagsFolder.GetTarget();
                var onlineService = targetObj.GetCommonService<ISplOnlineService>();
                // Only a Ready target is compared online, against the online target's controller
                // tags folder. Otherwise the status is Offline and there is no right folder.
                if (onlineService.GetOnlineState(targetObj) == TargetOnlineState.Ready)
                {
                    var onlineTarget = onlineService.FindOnlineTarget(targetObj);
                    onlineStatus = m_IecplUtilitiesFacade.GetPlcFeatureSetProvider(onlineTarget).GetFeatureSet<IExternalFeatureSet>().IsOnlineTagTableSupported
                        ? PlcTagsOnlineStatus.OnlinePlcTagTablesSupported
                        : PlcTagsOnlineStatus.OnlinePlcTagTablesNotSupported;

                    rightPlcTagsFolder = onlineTarget.GetIepclFolder("ControllerTagsOnlineFolder", false);
                }
                else
                {
                    rightPlcTagsFolder = null;
                    onlineStatus = PlcTagsOnlineStatus.Offline;
                }
                return CommandSource.AllPlcTags;
            }

            if (command.Arguments["left"] != null && m_Helper.IsTagsFolder(command.Arguments["left"] as ICoreObject))
            {
                if (command.Arguments["right"] == null || m_Helper.IsTagsFolder(command.Arguments["right"] as ICoreObject))
                {
                    leftPlcTagsFolder = (ICoreObject)command.Arguments["left"];
                    var rootRight = command.Arguments["rightRoot"] as ICoreObject;
                    // The target comes from the right argument when there is one, otherwise from
                    // the right root.
                    var rightTarget = command.Arguments["right"] != null
                        ? ((ICoreObject)command.Arguments["right"]).GetTarget()
                        : rootRight?.GetTarget();
                    if (rightTarget != null)
                    {
                        var onlineService = rightTarget.GetCommonService<ISplOnlineService>();
                        // Online versus offline is decided by the right root, not by the right
                        // folder.
                        if (onlineService.IsOnlineObject(rootRight))
                        {
                            // An online root whose target is not Ready falls through to the end
                            // and returns Unknown status.
                            if (onlineService.GetOnlineState(rightTarget) == TargetOnlineState.Ready)
                            {
                                onlineStatus = m_IecplUtilitiesFacade.GetPlcFeatureSetProvider(rightTarget).GetFeatureSet<IExternalFeatureSet>().IsOnlineTagTableSupported
                                    ? PlcTagsOnlineStatus.OnlinePlcTagTablesSupported
                                    : PlcTagsOnlineStatus.OnlinePlcTagTablesNotSupported;
                                ISplSwUnit matchingUnit;
                                // True with a null unit means the left lives in a named unit that
                                // the right side lacks, so the compare is abandoned. False means
                                // no unit applies, and the target-level folder is used.
                                if (GetRightMatchingUnit(leftPlcTagsFolder, rightTarget, out matchingUnit))
                                {
                                    if (matchingUnit == null)
                                    {
                                        leftPlcTagsFolder = null;
                                        rightPlcTagsFolder = null;
                                        return CommandSource.Unknown;
                                    }
                                    rightPlcTagsFolder = matchingUnit.CoreObject.GetIepclFolder("ControllerTagsOnlineFolder", false);
                                }
                                else
                                {
                                    rightPlcTagsFolder = rightTarget.GetIepclFolder("ControllerTagsOnlineFolder", false);
                                }
                                return CommandSource.HighLevelCompare;
                            }
                        }
                        else
                        {
                            // An explicit right argument is used as the folder directly. Only when
                            // it is absent is the folder looked up through units.
                            onlineStatus = PlcTagsOnlineStatus.Offline;
                            var offlineTags = command.Arguments["right"] as ICoreObject;
                            if (offlineTags != null)
                            {
                                rightPlcTagsFolder = offlineTags;
                            }
                            else
                            {
                                ISplSwUnit matchingUnit;
                                if (GetRightMatchingUnit(leftPlcTagsFolder, rightTarget, out matchingUnit))
                                {
                                    if (matchingUnit == null)
                                    {
                                        leftPlcTagsFolder = null;
                                        rightPlcTagsFolder = null;
                                        return CommandSource.Unknown;
                                    }
                                    rightPlcTagsFolder = matchingUnit.CoreObject.GetIepclFolder("ControllerTagsFolder", false);
                                }
                                else
                                {
                                    rightPlcTagsFolder = rightTarget.GetIepclFolder("ControllerTagsFolder", false);
                                }
                            }
                            return CommandSource.HighLevelCompare;
                        }
                    }
                }
            }

            // Reached for anything that is not a tags-folder compare, and for an online root that
            // is not Ready.
            leftPlcTagsFolder = null;
            rightPlcTagsFolder = null;
            onlineStatus = PlcTagsOnlineStatus.Unknown;
            return CommandSource.Unknown;
        }

        /// <summary>
        /// Returns false when units do not apply: there is no unit manager on the left target, or
        /// the left object is in no unit or in the default unit. Returns true for a named unit.
        /// matchingUnit is then the right-side unit with the same name, or null when the right side
        /// has no unit manager or no such unit.
        /// </summary>
        private bool GetRightMatchingUnit(ICoreObject leftObject, ICoreObject rightTarget, out ISplSwUnit matchingUnit)
        {
            var leftObjTarget = leftObject.GetTarget();
            var unitManager = m_CoreExtensionServiceFacade.GetUnitService<ISplSwUnitManager>(leftObjTarget);
            if (unitManager == null)
            {
                matchingUnit = null;
                return false;
            }
            var unit = unitManager.GetContainingUnit(leftObject);
            if (unit == null || unit.IsDefaultUnit)
            {
                matchingUnit = null;
                return false;
            }
            var rightUnitManager = m_CoreExtensionServiceFacade.GetUnitService<ISplSwUnitManager>(rightTarget);
            if (rightUnitManager == null)
            {
                matchingUnit = null;
                return true;
            }
            matchingUnit = rightUnitManager.FindUnit(unit.Name);
            return true;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Takes the shared facade instances and builds the enabled-state checker from them. No
        /// working context is available until Attach.
        /// </summary>
        internal DetailedCompareStarter()
        {
           m_CoreExtensionServiceFacade = CoreExtensionFacade.Instance;
           m_IecplUtilitiesFacade = IecplUtilitiesFacade.Instance;
            m_CompareHelperFacade = CompareHelperFacade.Instance;
            m_DetailedCompareHelper = DetailedCompareHelper.Instance;
            m_EnabledStateCheck = new DetailedCompareEnabledStateChecker(m_CompareHelperFacade, m_DetailedCompareHelper, m_IecplUtilitiesFacade);

            m_Helper = new PlcLanguages.BlockLogic.BlockCompare.Helper();
        }

        #endregion

        #region IDlc implementations
        /// <summary>
        /// Attaches the specified working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // A null context throws. Attach does not reset the detach flags, so an instance cannot
            // be revived after PreDetach or Detach.
            if (workingContext == null)
            {
                var ex = new ArgumentNullException("workingContext");
                throw ex;
            }

            m_WorkingContext = workingContext;
            return true;
        }


        /// <summary>
        /// Determines whether this instance can unload.
        /// </summary>
        /// <returns>Indicates any possible critical states</returns>
        PreDetachResults IDlc.CanUnload
        {
            // Always reports that unloading is fine.
            get { return PreDetachResults.OK; }
        }



        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        /// <returns>Class name as string</returns>
        string IDlc.ClassName
        {
            get
            {
                // Throws ObjectDisposedException after PreDetach or Detach.
                CheckForDetach();

                return GetType().FullName;
            }
        }


        /// <summary>
        /// Cloning is not supported.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // Any call throws.
            throw new NotSupportedException("Cloning is not supported.");
        }


        /// <summary>
        /// Detaches this instance.
        /// </summary>
        void IDlc.Detach()
        {
            // After this, CommandProcessor and LogFeedback have no context to resolve services
            // from.
            m_DetachCalled = true;
            m_WorkingContext = null;
        }

        /// <summary>
        /// This method should be overridden by the client programmer. It is called after an object is attached to a framework.
        /// </summary>
        void IDlc.PostAttach()
        {
            // empty implementation
        }


        /// <summary>
        /// This method should be overridden by the client programmer. It is called before an object is detached from a framework.
        /// </summary>
        void IDlc.PreDetach()
        {
            // Only marks the instance. The working context stays set until Detach.
            m_PreDetachCalled = true;
        }


        /// <summary>
        /// Gets the working context.
        /// </summary>
        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                CheckForDetach();
                return m_WorkingContext;
            }
        }

        /// <summary>
        /// Guards the IDlc accessors: once either flag is set, every later access throws
        /// ObjectDisposedException.
        /// </summary>
        private void CheckForDetach()
        {
            if (!m_DetachCalled && !m_PreDetachCalled)
            {
                return;
            }
            var ex = new ObjectDisposedException("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.HighLevelCompare.DetailedCompareStarter", "PreDetach or Detach already called");
            throw ex;
        }
        #endregion
        
        /// <summary>
        /// A plain property bag that collects what the command processor writes during
        /// AskDetailedCompareEditor. All values start at their defaults, so Enabled is false until
        /// set.
        /// </summary>
        private sealed class DetailedCompareUpdateUI : ICommandUIUpdate
        {
            public MultiLanguageString Text { get; set; }
            public Icon Icon { get; set; }
            public bool Visible { get; set; }
            public bool Enabled { get; set; }
            public bool Checked { get; set; }
            public bool RadioChecked { get; set; }
        }
    }
}
