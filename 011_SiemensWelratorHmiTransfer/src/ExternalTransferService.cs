using System;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// This class manage the Hmi download-commands.
    /// </summary>
    public class ExternalTransferService :
        IDlc,
        ICommandTarget
    {
        /// <summary>
        /// The working context
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// The can unload
        /// </summary>
        private PreDetachResults m_canUnload;

        /// <summary>
        /// Prevents a default instance of the <see cref="ExternalTransferService"/> class from being created.
        /// </summary>
        private ExternalTransferService()
            : base()
        {
            // No resources are held, so unloading is always allowed.
            m_canUnload = PreDetachResults.DetachOk;
        }

        #region IDlc member

        /// <summary>
        /// Attaches to working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns>True on success, otherwise false.</returns>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;

            // Attach fails only on a null context, which is stored regardless.
            if (WorkingContext == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the can unload.
        /// </summary>
        PreDetachResults IDlc.CanUnload
        {
            get { return m_canUnload; }
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        string IDlc.ClassName
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Clones the given working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns>Null.</returns>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // Cloning is not supported; callers receive null.
            return null;
        }

        /// <summary>
        /// Detaches this instance.
        /// </summary>
        void IDlc.Detach()
        {
            m_WorkingContext = null;
        }

        /// <summary>
        /// Posts the attach.
        /// </summary>
        void IDlc.PostAttach()
        {
        }

        /// <summary>
        /// Pre detach.
        /// </summary>
        void IDlc.PreDetach()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the working context.
        /// </summary>
        /// <value>The working context.</value>
        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }
        #endregion

        #region ICommandTarget Members

        /// <summary>
        /// Creates the macro.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>Always returns null</returns>
        string ICommandTarget.CreateMacro(ICommand command)
        {
            return null; // nothing to do
        }

        /// <summary>
        /// Get the description of the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="simpleDescription">The simple description.</param>
        /// <param name="detailedDescription">The detailed description.</param>
        /// <param name="tooltipText">The tooltip text.</param>
        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription,
            out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }

        /// <summary>
        /// Gets the undo behaviour.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>Returns the UndoBehavior property, always returns <see cref="TargetUndoBehavior"/>.NotUndoable</returns>
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NotUndoable;
        }

        /// <summary>
        /// Determines whether command is executable and allows the user to change the state of the UI item.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>True if this instance is responsible for the specified command; otherwise, false.</returns>
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command", "command cannot be null!");
            }

            // Only the pack command is handled; any other command is left to other targets.
            if (!command.CommandID.Equals("Hmi.PackNGo"))
            {
                return false;
            }

            return DownloadUtils.HasHmiCommandObject(command);
        }

        /// <summary>
        /// Updates the UI from command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="updateUI">The update UI.</param>
        /// <returns>True if the command is executable, otherwise false.</returns>
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command", "command cannot be null!");
            }

            if (updateUI == null)
            {
                throw new ArgumentNullException("updateUI", "updateUI cannot be null!");
            }

            bool supported = false;

            ICoreObject coreObj = null;

            // An explicit command object is used only when exactly one is passed; otherwise the
            // current selection is used.
            if (command.CommandObjects != null && command.CommandObjects.Count == 1)
            {
                coreObj = command.CommandObjects[0] as ICoreObject;
            }

            if (coreObj == null)
            {
                coreObj = DownloadUtils.GetSelectedObject(WorkingContext);
            }

            ICoreObject hmiAppDataObj = DownloadUtils.GetCoreObjectThatIsHmiApplicationData(coreObj);
            IReleaseManagementService rm = this.GetReleaseManagementService();

            // The actual target device needs to be resolvable.
            if (hmiAppDataObj != null
                && !hmiAppDataObj.IsReadOnly
                && rm != null
                && rm.AreProductsInstalled(new[] {hmiAppDataObj})
                && hmiAppDataObj.GetLinkedObject("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.HmiDevice",
                    GetLinkedObjectsFlags.WithoutOptionalLinks | GetLinkedObjectsFlags.IncludeMasterObjects) != null)
            {
                object isSupportedAsBool = DlcCommon.GetPropertyValue(hmiAppDataObj,
                    "Transfer_SupportsPackNGo");

                // The return value reports whether the device type declares the flag at all. When
                // the flag is missing or not a bool, the UI state is left unchanged and false is
                // returned.
                supported = isSupportedAsBool is bool;

                if (supported)
                {
                    if ((bool) isSupportedAsBool)
                    {
                        updateUI.Enabled = true;
                    }
                    else
                    {
                        updateUI.Enabled = false;
                    }
                }
            }
            else
            {
                updateUI.Enabled = false;
            }

            return supported;
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>The command result.</returns>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            if (command.CommandID.Equals("Hmi.PackNGo"))
            {
                // Indexes directly without the count check made in UpdateCommandUI, so an empty
                // CommandObjects list throws here.
                ICoreObject hmiAppData = command.CommandObjects[0] as ICoreObject;

                if (hmiAppData == null)
                {
                    hmiAppData = DownloadUtils.GetSelectedObject(WorkingContext);
                }

                PackNGoWorker dl = new PackNGoWorker(hmiAppData, WorkingContext, new HmiDownloadUtils());

                // True from the dialog counts as completed. Anything else, including cancel, is
                // reported as aborted.
                if (dl.ShowDialog())
                {
                    command.CommandResult = new CommandResult(CommandReturnCodes.Completed);
                }
                else
                {
                    command.CommandResult = new CommandResult(CommandReturnCodes.Aborted);
                }
            }

            // For other command IDs the existing result of the command is returned unchanged.
            return command.CommandResult;
        }

        /// <summary>
        /// Gets the release management service.
        /// </summary>
        /// <returns></returns>
        private IReleaseManagementService GetReleaseManagementService()
        {
            return DownloadUtils.GetReleaseManagementService();
        }
        #endregion
    }
}
