using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare;
using Siemens.Welrator.Lang.Compare.UI.DetailedCompare;
using Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames;
using Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.Legacy;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    /// <summary>
    /// Work Context DLC, which manages this ICommandTarget.
    /// </summary>
    /// <remarks>This class is used via reflection! Do not rename!</remarks>.
    internal class SelectionCommandTargetDlc : AbstractDlc, ICommandTarget
    {
        #region fields

        /// <summary>
        /// Maps each command ID to its handler; filled once in OnPostAttach and read only through
        /// GetCommandHandler.
        /// </summary>
        private IDictionary<string, ICommandTarget> m_CommandTargetDict;
        private IQuickComparePairManager m_ComparePairManager;
        private ISelectLeftQuickCompareObjectFilter m_QuickCompareObjectFilter;
        
        #endregion
        
        #region private methods

        protected override void OnPostAttach()
        {
            // The pair manager and command processor are optional and may be null; the
            // left-selection handler and the compare handler then receive null.
            m_ComparePairManager = GetOptionalDlc<IQuickComparePairManagerFactory>()?.GetInstance();
            ICommandProcessor commandProcessor = GetOptionalDlc<ICommandProcessor>();
            this.m_QuickCompareObjectFilter = new SelectLeftQuickCompareObjectFilter(DetailedCompareHelper.Instance, IecplUtilitiesFacade.Instance);

            // CR-63060
            var coreObjectValidator=GetDlc<Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.Legacy.ICoreObjectValidator>();
            var entityNameProviderFactory=GetDlc<Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.IEntityNameProviderFactory>();
            
            // The keys must equal each handler's CommandID, because a handler throws on any other
            // command in Execute and GetDescription.
            IDictionary<string, ICommandTarget> values = new Dictionary<string, ICommandTarget>
            {
                { @"IECPL.BlockLogic.QuickCompare.SelectLeftObject", new SelectLeftCompareObjectCommandTargetHandler(m_ComparePairManager, m_QuickCompareObjectFilter) },
                { @"IECPL.BlockLogic.QuickCompare.CompareToLeftSelection", new CompareToLeftSelectedObjectCommandTargetHandler(m_ComparePairManager, commandProcessor, this.m_QuickCompareObjectFilter, coreObjectValidator, entityNameProviderFactory) },
                { @"IECPL.BlockLogic.QuickCompare.CompareOfflineWithOnline", new CompareOfflineWithOnlineCommandTargetHandler(commandProcessor, this.GetOptionalDlc<IOfflineOnlineLinkService>(), this.m_QuickCompareObjectFilter) },
            };

            m_CommandTargetDict = values;

            base.OnPostAttach();
        }
        
        protected override void OnPreDetach()
        {
            // reset the compare selection
            m_ComparePairManager?.ResetLeftSelection();
            base.OnPreDetach();
        }
        
        private ICommandTarget GetCommandHandler(string commandID)
        {
            // While the context is missing, detached or detaching, and for unknown IDs, a stub
            // handler is returned, so calls never reach handlers whose services may be going away.
            if ((base.WorkingContext != null) && !base.WorkingContext.IsDetached && !base.WorkingContext.IsDetaching)
            {
                if (m_CommandTargetDict?.TryGetValue(commandID, out var i) ?? false)
                    return i;
            }
            return new StubCommandTargetHandler();
        }


        /// <summary>
        /// Creates a macro representation of a given command.
        /// </summary>
        /// <param name="command">The command to create a macro for.</param>
        /// <returns>
        /// A string representation of this macro (VBScript by convention) or
        /// <c>null</c> if the command set by its arguments shouldn't be rendered into
        /// a macro.
        /// </returns>
        string ICommandTarget.CreateMacro(ICommand command)
        {
            return GetCommandHandler(command.CommandID).CreateMacro(command);
        }

        /// <summary>
        /// Executes the given command.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        /// <returns>
        /// A <see cref="T:Automation.CommonServices.CommandResult"/> describing the result of performing this command.
        /// </returns>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            return GetCommandHandler(command.CommandID).Execute(command);
        }

        /// <summary>
        /// Retrieves the description of a command in the needed depth for a specific usage.
        /// </summary>
        /// <param name="command">The command to get the description for.</param>
        /// <param name="simpleDescription">
        /// A string representing a simple command description to be used in
        /// a command history, for example: sample
        /// </param>
        /// <param name="detailedDescription">
        /// A string representing a detailed command description to be used in
        /// a command history, for example: sample
        /// </param>
        /// <param name="tooltipText">
        /// A string representing the command's tooltip, for example: sample
        /// </param>
        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            GetCommandHandler(command.CommandID).GetDescription(command, out simpleDescription, out detailedDescription, out tooltipText);
        }

        /// <summary>
        /// Retrieves information about how a command behaves and how it should be undone.
        /// </summary>
        /// <param name="command">The command to retrieve information for.</param>
        /// <returns>
        /// Information about how the command behaves in undo/redo in terms of a
        /// <see cref="T:Automation.CommonServices.TargetUndoBehavior"/> value.
        /// </returns>
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return GetCommandHandler(command.CommandID).GetUndoBehavior(command);
        }

        /// <summary>
        /// Determines whether this command target can handle the given command.
        /// </summary>
        /// <param name="command">The command to check for current responsibility.</param>
        /// <returns>
        /// <c>true</c> if this instance could handle the provided command;
        /// otherwise, <c>false</c>.
        /// </returns>
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            return GetCommandHandler(command.CommandID).IsResponsible(command);
        }

        /// <summary>
        /// Queries the state and text of a given command.
        /// </summary>
        /// <param name="command">
        /// The <see cref="T:Automation.CommonServices.ICommand"/> object for which UI information should be queried.
        /// </param>
        /// <param name="updateUi">
        /// A <see cref="T:Automation.CommonServices.ICommandUIUpdate"/> instance to set the applicable UI updates to.
        /// </param>
        /// <returns>
        /// <c>true</c> if the command represented by <paramref name="command"/> is handled by the current instance;
        /// <c>false</c> if the command could not be handled.
        /// </returns>
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            return GetCommandHandler(command.CommandID).UpdateCommandUI(command, updateUi);
        }

        private T GetOptionalDlc<T>() where T : class
        {
            // Returns null rather than loading when the context is missing, detached or detaching.
            if ((base.WorkingContext == null) || base.WorkingContext.IsDetached || base.WorkingContext.IsDetaching)
            {
                return null;
            }
            DlcLoadFilter filter = new DlcLoadFilter
            {
                InterfaceIds = new string[] { typeof(T).FullName }
            };
            // SingleOrDefault gives null when no DLC matches and throws when more than one does.
            return base.WorkingContext.DlcManager.Load(filter).Cast<T>().SingleOrDefault<T>();
        }

        private T GetDlc<T>() where T : class
        {
            if ((base.WorkingContext == null) || base.WorkingContext.IsDetached || base.WorkingContext.IsDetaching)
            {
                return null;
            }
            return base.WorkingContext.DlcResolver.Get<T>();
        }
        #endregion
    }
}
