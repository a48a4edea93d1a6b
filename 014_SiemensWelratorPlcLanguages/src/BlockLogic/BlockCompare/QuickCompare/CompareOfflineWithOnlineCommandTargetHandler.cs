/*
 * Serves the command that opens a detailed comparison of one offline block against its online
 * counterpart. Execute and UpdateCommandUI both take the single selected object and ask the
 * optional offline/online link service for the paired online object. From the pair they build a
 * "Compare.StartDetailed" command with both sides read-only. Execute runs that command through the
 * command processor. UpdateCommandUI first derives visibility and enablement from the block's
 * online compare state and the selection filter, then lets the processor refine enablement through
 * a wrapper that forwards only Enabled.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    /// <summary>
    /// Handles the command "IECPL.BlockLogic.QuickCompare.CompareOfflineWithOnline".
    /// </summary>
    internal sealed class CompareOfflineWithOnlineCommandTargetHandler : ICommandTarget
    {
        #region fields
        /// <summary>
        /// Same string the selection DLC uses as the dictionary key for this handler; Execute,
        /// GetDescription, IsResponsible and UpdateCommandUI compare the incoming command against
        /// it.
        /// </summary>
        public const string CommandID = @"IECPL.BlockLogic.QuickCompare.CompareOfflineWithOnline";
        private readonly ICommandProcessor m_CommandProcessor;
        
        // may be null, because it should be optional, so it may not come up with if the context does not have the according DLC
        private readonly IOfflineOnlineLinkService m_OfflineOnlinePairService;
        private readonly ISelectLeftQuickCompareObjectFilter m_QuickCompareObjectFilter;

        #endregion

        #region c'tor
        public CompareOfflineWithOnlineCommandTargetHandler(ICommandProcessor commandProcessor,
                                                            IOfflineOnlineLinkService offlineOnlinePairService,
                                                            ISelectLeftQuickCompareObjectFilter quickCompareObjectFilter)
        {
            if (commandProcessor == null)
                throw new ArgumentNullException("commandProcessor", "The parameter must not be NULL!");
            
            m_CommandProcessor = commandProcessor;
            m_OfflineOnlinePairService = offlineOnlinePairService;
            m_QuickCompareObjectFilter = quickCompareObjectFilter;
        }
        #endregion

        #region ICommandTarget Members

        string ICommandTarget.CreateMacro(ICommand command)
        {
            throw new NotSupportedException();
        }

        CommandResult ICommandTarget.Execute(ICommand command)
        {
            if (command.CommandID != CommandID)
                throw new ArgumentException("Received unexpected CommandID " + command.CommandID + "!", "command");

            // Only a selection of exactly one browsable object gives an offline side; zero,
            // several or a non-browsable object give null, which ends in an Error result below.
            IBrowsable offlineBrowsable = GetOfflineBrowsableFromCommandObjects(command.CommandObjects);
            
            ICommand commandToExecute = CreateStartDetailedCompareCommand(m_CommandProcessor, m_OfflineOnlinePairService, offlineBrowsable);
            // Null when there is no single offline core object, no link service, no online
            // counterpart, or a counterpart that is not browsable.
            if (commandToExecute == null)
                return new CommandResult(CommandReturnCodes.Error);

            return m_CommandProcessor.Execute(commandToExecute).CommandResult;
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            if (command.CommandID != CommandID)
                throw new ArgumentException("Received unexpected CommandID " + command.CommandID + "!", "command");

            simpleDescription = new MultiLanguageString(string.Empty);
            detailedDescription = new MultiLanguageString(string.Empty);
            tooltipText = new MultiLanguageString(string.Empty);
        }

        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NoEffect;
        }

        bool ICommandTarget.IsResponsible(ICommand command)
        {
            return command.CommandID == CommandID;
        }

        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            if (command.CommandID != CommandID)
                return false;

            bool commandObjectAllowed = m_QuickCompareObjectFilter.ComputeEnabledState(command.CommandObjects);
            
            // The status provider is looked up only when a link service exists; otherwise the
            // state falls back to Nothing, which hides and disables the command.
            IOfflineOnlineStatus offlineOnlineStatusProvider = m_OfflineOnlinePairService != null ? GetOfflineOnlineStatusProvider(command.CommandObjects) : null;
            OnlineCompareState onlineCompareState = offlineOnlineStatusProvider != null ? offlineOnlineStatusProvider.CompareState : OnlineCompareState.Nothing;
            // Example: state Equal with a filter that accepts the selection gives Visible and
            // Enabled true; state Different with a filter that rejects it gives Visible true but
            // Enabled false; Nothing gives both false.
            updateUi.Enabled = commandObjectAllowed && ComputeCommandEnabledState(onlineCompareState);
            updateUi.Visible = ComputeCommandVisibledState(onlineCompareState);

            // The processor only gets a say when the entry is already shown and enabled, so it can
            // keep or clear Enabled; Visible or Text set on the wrapper never reach updateUi.
            if (updateUi.Enabled && updateUi.Visible)
            {
                // The wrapper writes each Enabled assignment straight into updateUi; disposing it
                // releases any Icon the processor put on it.
                using (var manInTheMiddle = new CommandUpdateManInTheMiddle((bool b) => updateUi.Enabled = b))
                {
                    var offlineBrowsable = GetOfflineBrowsableFromCommandObjects(command.CommandObjects);
                    var commandToExecute = CreateStartDetailedCompareCommand(m_CommandProcessor, m_OfflineOnlinePairService, offlineBrowsable);
                    // Asks the processor for the UI state of the same compare command Execute
                    // would run, so the menu entry matches what execution would do.
                    m_CommandProcessor.UpdateUI(manInTheMiddle, commandToExecute);
                }
            }

            return true;
        }
        #endregion

        #region private methods
        private bool ComputeCommandVisibledState(OnlineCompareState onlineCompareState)
        {
            // Visible only for Different and Equal; any other state, including Nothing, hides the
            // command.
            bool visibled = onlineCompareState == OnlineCompareState.Different ||
                            onlineCompareState == OnlineCompareState.Equal;

            return visibled;
        }
        
        private bool ComputeCommandEnabledState(OnlineCompareState onlineCompareState)
        {
            bool enabled = onlineCompareState == OnlineCompareState.Different ||
                           onlineCompareState == OnlineCompareState.Equal;

            return enabled;
        }

        private IBrowsable GetOfflineBrowsableFromCommandObjects(IList commandObjects)
        {
            // Null list, empty list or more than one object all give null.
            object cmdObject = commandObjects != null && 1 == commandObjects.Count ? commandObjects[0] : null;
            return cmdObject as IBrowsable;
        }

        private IOfflineOnlineStatus GetOfflineOnlineStatusProvider(IList commandObjects)
        {
            object cmdObject = commandObjects != null && 1 == commandObjects.Count ? commandObjects[0] : null;
            ICoreObject block = cmdObject as ICoreObject;
            if (block == null)
                return null;

            // The block's own service is tried first; the working-context accessor is the fallback
            // when the block offers none.
            IServiceProvider provider = block as IServiceProvider;
            { 
                var status = provider?.GetService(typeof(IOfflineOnlineStatus)) as IOfflineOnlineStatus;
                if (status != null)
                    return status;
            }

            Automation.Basics.IWorkingContext workingContext=block.GetWorkingContext();
            // Null when the block has no working context or the context offers no accessor
            // service.
            return workingContext == null ? null : ((IWorkingContextServiceFacade)WorkingContextExtensionFacade.Instance).GetCommonService<IOfflineOnlineStatusAccessor>(workingContext)?.GetOfflineOnlineStatus(block);
        }

        private ICommand CreateStartDetailedCompareCommand(ICommandProcessor commandProcessor, IOfflineOnlineLinkService offlineOnlinePairService, IBrowsable offlineBrowsable)
        {
            ICoreObject offlineBlock = offlineBrowsable as ICoreObject;

            // Without the link service or an offline core object there is no right side, so the
            // compare command cannot be built.
            ICoreObject onlineBlock = offlineBlock != null && offlineOnlinePairService != null
                                      ? offlineOnlinePairService.GetOnlineObject(offlineBlock)
                                      : null;

            return CreateStartDetailedCompareCommand(commandProcessor, offlineBrowsable, onlineBlock as IBrowsable);
        }

        /// <summary>
        /// Builds the compare command but does not run it; Execute turns a null result into an
        /// Error result.
        /// </summary>
        private ICommand CreateStartDetailedCompareCommand(ICommandProcessor commandProcessor, IBrowsable leftObject, IBrowsable rightObject)
        {
            if (leftObject == null || rightObject == null)
                return null;
            ICommand command = commandProcessor.CreateCommand(@"Compare.StartDetailed");
            command.Arguments.Add("left", leftObject);
            command.Arguments.Add("right", rightObject);
            // Here the online object also serves as the right root.
            command.Arguments.Add("rightRoot", rightObject);
            command.Arguments.Add("LeftReadOnly", true); // Vermeidung falscher Warnung beim Schliessen offline geaenderter Referenzbaustein-Bibliotheken
            command.Arguments.Add("RightReadOnly", true); // Vermeidung falscher Warnung beim Schliessen geaenderter Baustein-Bibliotheken

            return command;
        }
        #endregion
    }
}
