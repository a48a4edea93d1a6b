/*
 * Acts as a DLC that owns the consistency commands and routes command-processor calls to them.
 * Attach stores the working context and subscribes to the command processor's Executed event.
 * PostAttach then builds each command into a CommandTargetContainer, so Attach has to run before
 * PostAttach. Every ICommandTarget member asks the container. A single MakeInformation instance is
 * handed to every command that takes one, so they all share its cache. That cache is cleared once
 * the outermost command completes and again on PreDetach.
 */
using System;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

using Siemens.Welrator.PlcLanguages.Consistency.Commands;

using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

using Siemens.Welrator.Lang.Consistency.Framework;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    /// <summary>
    /// This is a DLC that processes commands in the consistency component
    /// </summary>
    internal class ConsistencyTarget : IDlc, ICommandTarget
    {
        #region Private fields
        private IWorkingContext                             m_WorkingContext;

        private ICommandProcessor m_CommandProcessor;
        /// <summary>
        /// Filled in PostAttach; its IsResponsible decides whether any registered command handles a
        /// given command.
        /// </summary>
        private CommandTargetContainer                      m_cmdTargetContainer;
            
        /// <summary>
        /// Shared by the commands constructed with it in PostAttach; its cache lasts until a
        /// top-level command finishes or the DLC detaches.
        /// </summary>
        private readonly MakeInformation m_MakeInformation = new MakeInformation();
        #endregion
        #region Construction and destruction
        public ConsistencyTarget()
        {
           m_cmdTargetContainer = new CommandTargetContainer();
        }
        #endregion
        #region IDlc Member

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            m_CommandProcessor = m_WorkingContext.GetCommonService<ICommandProcessor>();
            m_CommandProcessor.Executed += CommandProcessor_Executed;

            return true;
        }

        private void CommandProcessor_Executed(object sender, CommandCancelEventArgs e)
        {
            // Executed also fires for nested commands; while an outer command is still running the
            // cache is kept, so it is cleared only once no command is executing.
            if (m_CommandProcessor.IsCommandBeingExecuted)
                return;

            m_MakeInformation.ClearCache();
        }

        /// <summary>
        /// Commands are created here rather than in the constructor because they need the working
        /// context that Attach stores.
        /// </summary>
        void IDlc.PostAttach()
        {
            // "Command Target Group managed commands"
            m_cmdTargetContainer.Add(new DoCheckOnCompile(m_WorkingContext));
            m_cmdTargetContainer.Add(new DoCheckOnFlush(m_WorkingContext));
            m_cmdTargetContainer.Add(new DoCheckOnMigrate(m_WorkingContext));
            m_cmdTargetContainer.Add(new DoCheckOnUpgrade(m_WorkingContext));
            m_cmdTargetContainer.Add(new DoCheckOnMake(m_WorkingContext));
            m_cmdTargetContainer.Add(new IECPLCheckConsistency(m_WorkingContext, m_MakeInformation));
            m_cmdTargetContainer.Add(new IECPLCheckConsistencyAndRepair(m_WorkingContext, m_MakeInformation));
            m_cmdTargetContainer.Add(new IECPLCheckConsistencyLibCombining(m_WorkingContext, m_MakeInformation));
            m_cmdTargetContainer.Add(new PECheckConsistency(m_WorkingContext, m_MakeInformation));
            m_cmdTargetContainer.Add(new PECheckConsistencyAndRepair(m_WorkingContext, m_MakeInformation));
            m_cmdTargetContainer.Add(new IECPLCheckConsistencySettings(m_WorkingContext));
            m_cmdTargetContainer.Add(new IECPLCheckConsistencyMessageOverview(m_WorkingContext));
        }

        void IDlc.PreDetach()
        {
            // Unsubscribes so the handler no longer runs after detach, then drops the cached make
            // information.
            m_CommandProcessor.Executed -= CommandProcessor_Executed;
            m_MakeInformation.ClearCache();
        }

        void IDlc.Detach()
        {
        }

        /// <summary>
        /// The clone is attached to the given context, but PostAttach is not called here, so its
        /// container holds no commands until it is.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            if (workingContext == null)
                throw new ArgumentNullException("workingContext");
                
            ConsistencyTarget cloneConsistencyTarget = new ConsistencyTarget();
            if (!((IDlc)cloneConsistencyTarget).Attach(workingContext))
                throw new DlcManagerException("ConsistencyTarget.Attach method failed");

            return cloneConsistencyTarget;
        }

        PreDetachResults IDlc.CanUnload
        {
            // Reports the default PreDetachResults value.
            get { return default(PreDetachResults); }
        }

        string IDlc.ClassName
        {
            get { return GetType().Name; }
        }

        IWorkingContext IDlc.WorkingContext
        {
            get { return m_WorkingContext; }
        }
        #endregion
        #region ICommandTarget Members
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            return m_cmdTargetContainer.IsResponsible(command);
        }
        
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            // Starts disabled so a command that no registered target handles stays off.
            updateUi.Enabled = false;

            if (m_cmdTargetContainer.IsResponsible(command))
            {
                m_cmdTargetContainer.UpdateCommandUI(command, updateUi);
            }
            return true;
        }

        CommandResult ICommandTarget.Execute(ICommand command)
        {
            // When no registered command claims the command, a result with the default return code
            // is returned.
            CommandResult result = new CommandResult(default(CommandReturnCodes));
            if (m_cmdTargetContainer.IsResponsible(command))
            {
                return m_cmdTargetContainer.Execute(command);
            }
            return result;
        }

        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return m_cmdTargetContainer.GetUndoBehavior(command);
        }

        string ICommandTarget.CreateMacro(ICommand command)
        {
            return m_cmdTargetContainer.CreateMacro(command);
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;

            m_cmdTargetContainer.GetDescription(command, out simpleDescription, out detailedDescription, out tooltipText);
        }
        #endregion
    }
}
