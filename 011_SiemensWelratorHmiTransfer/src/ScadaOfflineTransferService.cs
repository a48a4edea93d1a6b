/*
 * A DLC that handles the "Hmi.OfflineTransfer" command, which exports an HMI application to a
 * folder on disk. IsResponsible and UpdateCommandUI accept only that command ID. The menu entry is
 * enabled only when the object's runtime compiler family is SCADA and the object is not read-only.
 * Execute resolves the HMI application data object, asks the user for a folder and forwards a new
 * "Application.Download" command with offline arguments to the command processor. The target
 * object is taken from a single command object, or else from the current selection. Attach must
 * run first, because both the selection fallback and the processor lookup read WorkingContext.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// This class is used to access the WinCC Runtime SCADA rt
    /// for the download of the application to the device by using the file system.
    /// </summary>
    public class ScadaOfflineTransferService : IDlc, ICommandTarget
    {
        #region private member variables

        /// <summary>
        /// Set by Attach and cleared by Detach. Execute and GetHmiCoreObject read it through
        /// WorkingContext, so it is null before Attach and after Detach.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// No code in this class changes this field, so CanUnload always reports Allow.
        /// </summary>
        PreDetachResults m_canUnload = PreDetachResults.Allow;

        #endregion private member variables

        #region private member functions

        /// <summary>
        /// The Parameterless constructor is only used for the deserializer.
        /// </summary>
        private ScadaOfflineTransferService()
        {
        }
        #endregion private member functions

        #region IDLC-members
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            // The field is overwritten even when the new context is null, so a failed Attach also
            // drops any earlier context.
            if (m_WorkingContext == null)
                return false;

            return true;
        }

        PreDetachResults IDlc.CanUnload
        {
            get { return m_canUnload; }
        }

        string IDlc.ClassName
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Returns null, so this DLC gives no copy for another working context.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            return null;
        }

        void IDlc.Detach()
        {
            m_WorkingContext = null;
        }

        void IDlc.PostAttach()
        {
        }

        void IDlc.PreDetach()
        {
        }

        /// <summary>
        /// The WorkingContext
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        #endregion IDLC-members

        #region ICommandTarget-Members

        /// <summary>
        /// Do not call this method if this DLC is not responsible for the command
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        string ICommandTarget.CreateMacro(ICommand command)
        {
            return null;
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }

        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.None;
        }

        /// <summary>
        /// Returns true if this DLC is responsible for this command.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command", "command cannot be null!");

            // string.Equals on the ID is ordinal and case-sensitive, so an ID such as
            // "hmi.offlinetransfer" is not handled.
            if (!command.CommandID.Equals("Hmi.OfflineTransfer"))
                return false;

            // Check if the selected object is a HMI Application or Application Data
            return DownloadUtils.HasHmiCommandObject(command);
        }

        /// <summary>
        /// Do not call this method if this DLC is not responsible for the command
        /// </summary>
        /// <param name="command"></param>
        /// <param name="updateUI"></param>
        /// <returns></returns>
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            if (command == null)
                throw new ArgumentNullException("command", "command cannot be null!");
            if (updateUI == null)
                throw new ArgumentNullException("updateUI", "updateUI cannot be null!");

            bool retValue = false;
            if (command.CommandID.Equals("Hmi.OfflineTransfer"))
            {
                ICoreObject coreObj = GetHmiCoreObject(command);
                if (coreObj != null)
                {
                    IHmiApplicationAttributes attributes = coreObj.GetAttributeSet(typeof(IHmiApplicationAttributes), false) as IHmiApplicationAttributes;
                    if (attributes != null)
                    {
                        // Check for SCADA RT
                        updateUI.Enabled = RuntimeCompilerFamilyData.RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(attributes.RuntimeCompilerFamily).IsScada && !coreObj.IsReadOnly;
                        // The method reports true whenever the HMI application attributes are
                        // found, even when Enabled has just been set to false. It returns false
                        // for other commands, or for objects without those attributes, and then
                        // leaves updateUI untouched.
                        retValue = true;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Do not call this method if this DLC is not responsible for the command
        /// </summary>
        /// <param name="command"></param>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command");

            // The result is set to OK first, so an unrelated command, a cancelled dialog or a
            // missing command processor all return OK without doing a download.
            command.CommandResult = new CommandResult(CommandReturnCodes.OK);
            if (command.CommandID.Equals("Hmi.OfflineTransfer"))
            {
                ICoreObject obj = null;
                // An object is taken from the command only when there is exactly one command
                // object. With zero or several, the current selection is used instead.
                if (command.CommandObjects != null && command.CommandObjects.Count == 1)
                {
                    obj = command.CommandObjects[0] as ICoreObject;
                }

                if (obj == null)
                {
                    obj = DownloadUtils.GetSelectedObject(WorkingContext);
                }

                // The object is resolved before the dialog opens, and it is passed on as is even
                // if it resolves to null.
                ICoreObject downloadObj = DownloadUtils.GetCoreObjectThatIsHmiApplicationData(obj);
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The processor is loaded by its class name. If the load gives nothing,
                        // the dialog result is ignored and the OK result set above is returned.
                        ICommandProcessor cmdProc = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                        if (cmdProc != null)
                        {
                            //// Create a new command
                            List<object> newCommandObjects = new List<object>();
                            newCommandObjects.Add(downloadObj);
                            ICommand newCommand = cmdProc.CreateCommand("Application.Download", newCommandObjects);

                            //// Setup the new Command
                            NameObjectCollection newList = new NameObjectCollection();
                            // These arguments turn the general download into an offline HMI
                            // transfer that writes to the folder the user picked.
                            newList.Add("LoadTypes", "HmiOffline");
                            newList.Add("OfflineTransfer", true);
                            newList.Add("TargetPath", dlg.SelectedPath);
                            newCommand.Arguments = newList;
                            List<object> newTargetObjects = new List<object>();
                            newTargetObjects.Add(downloadObj);
                            // The same object is both the creation object and the command object
                            // of the forwarded command.
                            newCommand.CommandObjects = newTargetObjects;

                            // Execute the download command.
                            cmdProc.Execute(newCommand);
                            // The caller gets the forwarded download's result instead of the OK
                            // result set at the start.
                            command.CommandResult = newCommand.CommandResult;
                        }
                    }
                }
            }

            return command.CommandResult;
        }
        #endregion ICommandTarget-Members

        #region private methods

        /// <summary>
        /// Resolves the object the same way as Execute, either the single command object or the
        /// selection, and then maps it to the HMI application data object for UpdateCommandUI.
        /// </summary>
        private ICoreObject GetHmiCoreObject(ICommand command)
        {
            ICoreObject obj = null;
            if (command.CommandObjects != null && command.CommandObjects.Count == 1)
            {
                obj = command.CommandObjects[0] as ICoreObject;
            }

            if (obj == null)
            {
                obj = DownloadUtils.GetSelectedObject(WorkingContext);
            }

            return DownloadUtils.GetCoreObjectThatIsHmiApplicationData(obj);
        }

        #endregion private methods
    }
}
