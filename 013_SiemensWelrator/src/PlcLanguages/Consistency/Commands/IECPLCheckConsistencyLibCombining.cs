/*
 * Opens the library stored in the Lib\Combining folder under the platform root directory in its
 * own working context. It then runs a consistency check over that library's root object. While the
 * library is open, CheckLocator is replaced with one built from the library context's settings
 * service and DLC manager. Whatever the outcome, the finally block closes the library context and
 * sets CheckLocator back to null. ReturnValue starts as true, so it stays true when the library
 * does not open.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities.Diagnostics;
using Siemens.Welrator.Lang.Consistency.CheckAndRepairFramework;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using System.IO;
using System.Windows.Forms;
using Siemens.Automation.DomainServices.ProjectLibraries;
using Siemens.Server.Abstractions.Resource;
using Siemens.Welrator.Lang.Consistency.LibConsistency;
using Siemens.Welrator.PlcLanguages.Consistency.Settings;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.CommonServices.SettingsService;
using SysLibResourceManager = Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager;

namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    internal class IECPLCheckConsistencyLibCombining : ConsistencyCommandTargetBase
    {
        private readonly IMakeInformation m_MakeInformation;

        public IECPLCheckConsistencyLibCombining(IWorkingContext workingContext, IMakeInformation makeInformation)
            : base(workingContext)
        {
            m_MakeInformation = makeInformation;
        }

        #region ConsistencyCommandTargetBase Members

        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.IECPLCheckConsistencyLibCombining"; }
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
             // Always enabled, regardless of what is selected.
             updateUI.Enabled = true;
            return true;
        }
        
        

        // implementation of command
        public override CommandResult Execute(ICommand command)
        {
            CommandResult result = new CommandResult(CommandReturnCodes.Succeeded);

            result.ReturnValue = true;

            CheckAndRepairResult checkAndRepairConsistencyResult;

            IWorkingContext workingContextOfLib = null;

            string projectCombineLibraryPath = Path.Combine(PlatformEnvironment.RootDirectory, @"Lib\Combining");
            ICommandProcessor commandProc1 = WorkingContext.GetCommonService<ICommandProcessor>();
            try
            {
                // OpenLib returns the library and, through the out parameter, the working context
                // that the finally block closes.
                var shallowLibPersistance = SysLibResourceManager.OpenLib(commandProc1, projectCombineLibraryPath,
                    WorkingContext, out workingContextOfLib);

                if ((shallowLibPersistance != null) && shallowLibPersistance.IsOpen)
                {
                    ISettingsService settingsService = (ISettingsService)workingContextOfLib.DlcManager.Load("Siemens.Automation.CommonServices.SettingsService");
                    CheckLocator = new Lang.Consistency.Consistency.CheckLocator(settingsService, workingContextOfLib.DlcManager);
                    // The library is checked through its root object named "Library" in the
                    // library context.
                    ICoreObject libAsObject = shallowLibPersistance.LibraryContext.RootObjects["Library"];
                    // false is passed here, where the repair command passes true.
                    checkAndRepairConsistencyResult = CheckSelectedObjects(m_MakeInformation,
                        new List<ICoreObject>{libAsObject},
                        false);
                    result.ReturnValue = checkAndRepairConsistencyResult;
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show($"Caught exception: {ex.Message}");
            }
            finally
            {
                // Runs even when the library did not open or the check threw, so any context
                // OpenLib created is closed.
                if (workingContextOfLib != null)
                    workingContextOfLib.Close();
                workingContextOfLib = null;
                // CheckLocator stays null after this command until something assigns it again.
                CheckLocator = null;
            }

            return result;
        }
        #endregion
    }
}
