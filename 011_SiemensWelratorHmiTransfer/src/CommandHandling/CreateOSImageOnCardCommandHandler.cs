/*
 * Handles the command by delegating to another command. It loads the command processor from the
 * working context and builds an OS-image selection dialog command with a firmware file filter and
 * localized tool tips. It then executes that command and returns its result as its own. Additional
 * parameters are ignored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Hmi.Transfer.Resources;
using Siemens.Welrator.Hmi.Transfer.Browsing;

namespace Siemens.Welrator.Hmi.Transfer.CommandHandling
{
    /// <summary>
    /// Class for creating the os image on memory card 
    /// </summary>
    internal class CreateOSImageOnCardCommandHandler : ICommandHandler
    {
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Constructor with working context
        /// </summary>
        public CreateOSImageOnCardCommandHandler(IWorkingContext workingContext)
        {
            this.m_WorkingContext = workingContext;
        }

        #region ICommandHandler Members

        /// <summary>
        /// Start the handling of a command
        /// </summary>
        /// <returns>Returns the command result</returns>
        public CommandResult Do()
        {
            // The processor is loaded by name through the DLC manager. A null result, whether
            // nothing was loaded or the object is not an ICommandProcessor, ends the handler with
            // an exception rather than a failed CommandResult.
            ICommandProcessor processor = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            if (processor == null)
            {
               throw new InvalidOperationException("Did not get the command processor.");
            }
            ICommand cmd = CreateShowDialogCommand(processor);
            ICommand result = processor.Execute(cmd);
            if (result == null)
            {
               throw new InvalidOperationException("Executing a command did not return a command!");
            }
            // Whatever result the dialog command reports is passed to the caller unchanged.
            return result.CommandResult;
        }

        /// <summary>
        /// Set additional parameters for the command execution
        /// </summary>
        public void SetAdditonalCommandParameter(string name, object value)
        {
            //intentionally left blank
        }

        #endregion

        private static ICommand CreateShowDialogCommand(ICommandProcessor cmdProc)
		{
			ICommand cmd = cmdProc.CreateCommand("Hwcn.SelectOsImage.ShowDialog");
			if (cmd == null)
			{
				throw new InvalidOperationException("The command processor could not create the command: \"Hwcn.SelectOsImage.ShowDialog\".");
			}
            // The filter uses the "description|pattern" form of file dialogs, so only .fwf files
            // can be chosen.
            cmd.Arguments.Add("ImageFileFilter", "Firmware images(*.fwf)|*.fwf");

            var toolTips = ConfigureToolTips();
            cmd.Arguments.Add("ToolTips", toolTips);
            
            return cmd;
        }

        private static Dictionary<string, string> ConfigureToolTips()
        {
            // Texts come from the resources tied to the BrowsableFile type, and a key missing
            // there yields a null tool tip. The three keys use the same names that the transfer
            // handler reads as boolean command arguments.
            ResourceManager resourceManager = new ResourceManager(typeof(BrowsableFile));
            
            var toolTips = new Dictionary<string, string>
            {
                { "KeepSettings",   resourceManager.GetString("PDS_Image.ToolTip.KeepSettings")   },
                { "KeepLicenses",   resourceManager.GetString("PDS_Image.ToolTip.KeepLicenses")   },
                { "LockSettings",   resourceManager.GetString("PDS_Image.ToolTip.LockSettings")   }
            };

            return toolTips;
        }
    }
}
