/*
 * Copies a firmware image onto a removable drive in a folder layout a device can pick up, and
 * writes update options beside it. The constructor reads three option flags from the command. The
 * drive root only arrives later through SetAdditonalCommandParameter, so "CurrentDrive" must be
 * set before Do runs. Do resolves the image path, warns about pre-V12 images, ensures the
 * drive-root mapping file and firmware folder, and asks the user about replacing old target files.
 * It then copies the image under a .tmp name, writes a .config XML file and renames the copy. Each
 * file step runs through FileIOHandler, later steps are skipped after a failure, and the outcome
 * is reported to the user through the feedback service.
 */
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using System.IO;
using System.Xml;
using Siemens.Welrator.Hmi.Transfer.Resources;
using System.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Hmi.Transfer.Browsing;

namespace Siemens.Welrator.Hmi.Transfer.CommandHandling
{
    /// <summary>
    /// Class handling the copying of the image to the target location
    /// </summary>
    internal class TransferImageToExternalMemoryHandler : ICommandHandler
    {
        /// <summary>
        /// Card layout: Image_DMS.bin sits in the drive root and maps the WELRATOR.HMI\Firmware
        /// folder. Each image can get its own subfolder under that folder.
        /// </summary>
        public const string DMSHmiFirmwareFolder = @"WELRATOR.HMI\Firmware";
        /// <summary>
        /// Name of the mapping file, relative to the drive root.
        /// </summary>
        public const string DMSConfigFileName = @"Image_DMS.bin";
        /// <summary>
        /// The existing mapping file is compared against this exact text, including its line breaks
        /// and leading spaces. Any difference causes the file to be rewritten, so editing the
        /// literal rewrites every card's mapping file on the next transfer.
        /// </summary>
        public const string DMSConfigFileContent =
@"<DirectoryMappingService> 
                                                        <DirectoryPath>WELRATOR.HMI\Firmware</DirectoryPath>
                                                        <Type>WELRATOR HMI Panels</Type>
                                                    </DirectoryMappingService>";
        #region Member

        private ICommand m_command;
        /// <summary>
        /// The three flags come from the KeepLicenses, KeepSettings and LockSettings arguments.
        /// LockSettings becomes the force attribute on both elements of the .config file.
        /// </summary>
        private bool m_keepLicenses; 
        private bool m_keepSettings; 
        private bool m_forceSettings; 
        /// <summary>
        /// Set only through SetAdditonalCommandParameter and null until then. It is the root that
        /// every target path is combined onto.
        /// </summary>
        private string m_currentDrive;
        private IFeedbackService m_feedbackService;

        #endregion

        public TransferImageToExternalMemoryHandler(ICommand command, IWorkingContext workingContext)
        {
            this.m_command = command;
            // The as-cast yields null if the loaded object is not an IFeedbackService. Every title
            // and message call goes through this field.
            this.m_feedbackService = workingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService;

            // Retrieve values from Command Arguments
            this.m_keepLicenses = (bool)m_command.Arguments["KeepLicenses"];
            // Like the KeepLicenses line above, these unboxing casts fail unless the argument
            // holds a bool. Construction therefore needs all three arguments to be present.
            this.m_keepSettings = (bool)m_command.Arguments["KeepSettings"];
            this.m_forceSettings = (bool)m_command.Arguments["LockSettings"];
        }

        #region ICommandHandler Members

        /// <summary>
        /// start the handling of a command
        /// </summary>
        public CommandResult Do()
        {
            return HandleTransferImageToExternalMemory();
        }

        /// <summary>
        /// Set additional parameters for the command execution
        /// </summary>
        public void SetAdditonalCommandParameter(string name, object value)
        {
            // Only "CurrentDrive" is used and other names are ignored. A value that is not a
            // string sets the drive to null.
            if (name == "CurrentDrive")
            {
                m_currentDrive = value as string;
            }
        }

        #endregion

        #region handling transfering of image

        /// <summary>
        /// Returns INVALID_PARAMETERS when the image cannot be located, when the folder name is
        /// null, or when the user cancels the pre-V12 warning. Otherwise it runs the file steps in
        /// order: mapping file and folder, cleanup, then copy. It reports the outcome and returns
        /// SUCCESS.
        /// </summary>
        private CommandResult HandleTransferImageToExternalMemory()
        {
            // get file and folder name
            string imageFilePath = "";
            string imageFolderName = "";
            // False means neither ConfigObjectType nor ImagePath was given, or ConfigObjectType
            // held an object of the wrong type.
            if (!this.SetImageFileInfo(m_command, out imageFilePath, out imageFolderName))
            {
                return new CommandResult(CommandReturnCodes.INVALID_PARAMETERS);
            }

            // check if image file exits
            if (string.IsNullOrEmpty(imageFilePath) || !File.Exists(imageFilePath))
            {
                return new CommandResult(CommandReturnCodes.INVALID_PARAMETERS);
            }

            // Null is rejected, but an empty folder name is allowed. Path.Combine then puts the
            // image directly in WELRATOR.HMI\Firmware.
            if (imageFolderName == null)
            {
                return new CommandResult(CommandReturnCodes.INVALID_PARAMETERS);
            }

            // change the CommandResult, if a pre v12 image was used 
            if (IsPreV12Image(imageFilePath) 
                && WarnUserIfOldImageIsUsed().ConfirmationResult == Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.Cancel)
            {
                // The && short-circuits, so the warning only appears for images judged pre-V12,
                // which includes images that could not be read. Only Cancel aborts; any other
                // answer continues the transfer.
                return new CommandResult(CommandReturnCodes.INVALID_PARAMETERS);
            }

            // path to the firmware directory
            string firmwareDir = Path.Combine(m_currentDrive, Path.Combine(DMSHmiFirmwareFolder, imageFolderName));

            // handle file io
            FileIOResult ioResult = this.CreateTargetLocationIfNeeded(firmwareDir);

            // path of the final file which will be available on the device
            string targetFilePath = Path.Combine(firmwareDir, Path.GetFileName(imageFilePath));

            // full path of the tmp file which will be available on the device.
            string tmpTargetPath = $"{targetFilePath}.tmp";

            // full path of the device config file which will be available on the device.
            string configFileName = $"{targetFilePath}.config";

            // Example: drive E:\, folder "" and image C:\img\p.fwf give the target
            // E:\WELRATOR.HMI\Firmware\p.fwf, with p.fwf.tmp and p.fwf.config beside it.
            if (ioResult.Success)
            {
                // Cleanup runs only after the mapping file and folder were set up. It covers the
                // final, .tmp and .config paths, and a refusal by the user becomes a
                // UserAbortAction error.
                ioResult = this.CleanTargetLocationIfNeeded(targetFilePath, tmpTargetPath, configFileName);
            } 

            if (ioResult.Success)
            {
                // The copy is attempted only if setup and cleanup both succeeded. Otherwise
                // ioResult still holds the first failure.
                ioResult = this.CreateFilesOnTargetCard(imageFilePath, targetFilePath, tmpTargetPath, configFileName);
            }

            // Called exactly once, so the user sees either the finished message or the single
            // message matching the first error. The .tmp path is passed so error texts can name
            // the file being copied.
            this.HandleIOResult(firmwareDir, ioResult, tmpTargetPath);

            // SUCCESS is returned even when a file step failed or the user cancelled cleanup.
            // Those outcomes reach the user only through the message boxes.
            return new CommandResult(CommandReturnCodes.SUCCESS);
        }

        private void HandleIOResult(string firmwareDir, FileIOResult ioResult, string tmpTargetFileName)
        {
            if (ioResult.Success)
            {
                this.HandleCreateFinished();
            }
            else
            {
                this.HandleErrors(firmwareDir, tmpTargetFileName, ioResult);
            }
        }

        /// <summary>
        /// Running the cleanup inside FileIOHandler turns IO exceptions into an error result. A
        /// user refusal is not an exception, so it is captured in targetsCleaned and only turned
        /// into UserAbortAction if the run itself succeeded.
        /// </summary>
        private FileIOResult CleanTargetLocationIfNeeded(string targetFilePath, string tmpTargetFileName, string configFileName)
        {
            bool targetsCleaned = true;

            FileIOResult ioResult = FileIOHandler.Execute(
                () =>
                {
                    targetsCleaned = this.CleanupTargetFiles(new[] { targetFilePath, tmpTargetFileName, configFileName });
                });

            if (ioResult.Success)
            {
                if (!targetsCleaned)
                {
                    ioResult.SetErrorState(FileHandlingErrorType.UserAbortAction);
                }
            }

            return ioResult;
        }

        /// <summary>
        /// Ensures Image_DMS.bin exists in the drive root with exactly DMSConfigFileContent, then
        /// creates the firmware folder. Each step runs only if the previous one succeeded, and the
        /// result of the last step attempted is returned.
        /// </summary>
        private FileIOResult CreateTargetLocationIfNeeded(string firmwareDir)
        {
            string dmsConfigFile = Path.Combine(this.m_currentDrive, DMSConfigFileName);

            // When the mapping file already exists, this fresh result is what the following
            // Success checks read.
            FileIOResult ioResult = new FileIOResult();

            if (!File.Exists(dmsConfigFile))
            {
                // File.Create returns an open stream, so it is closed at once. That leaves an
                // empty file, which the content check below then rewrites.
                ioResult = FileIOHandler.Execute(() => { File.Create(dmsConfigFile).Close(); });
            }

            string currentDMSFileContent = string.Empty;

            if (ioResult.Success && File.Exists(dmsConfigFile))
            {
                ioResult = FileIOHandler.Execute(
                    () =>
                    {
                        currentDMSFileContent = File.ReadAllText(dmsConfigFile);
                    });
            }


            // An empty or differing file, such as the empty one just created, does not equal the
            // constant and is overwritten.
            if (ioResult.Success && !currentDMSFileContent.Equals(DMSConfigFileContent))
            {
                ioResult = FileIOHandler.Execute(
                    () =>
                    {
                        // File.Create truncates an existing file, so the old content is replaced
                        // rather than appended to.
                        using (StreamWriter writer = new StreamWriter(File.Create(dmsConfigFile)))
                        {
                            writer.Write(DMSConfigFileContent);
                            writer.Flush();
                        }
                    });
            }

            if (ioResult.Success)
            {
                ioResult = FileIOHandler.Execute(
                    () =>
                    {
                        // Directory.CreateDirectory creates every missing level. For example, on
                        // an empty card E:\WELRATOR.HMI and E:\WELRATOR.HMI\Firmware are created
                        // together.
                        if (!Directory.Exists(firmwareDir))
                        {
                            Directory.CreateDirectory(firmwareDir);
                        }
                    });
            }

            return ioResult;
        }

        /// <summary>
        /// The image is written under a .tmp name and renamed only after the .config file exists.
        /// The final image name therefore appears only once both files are complete. File.Copy and
        /// File.Move here do not overwrite, which is why cleanup must have removed any existing
        /// files first.
        /// </summary>
        private FileIOResult CreateFilesOnTargetCard(string imageFilePath, string targetFilePath, string tmpTargetFileName, string configFileName)
        {
            FileIOResult ioResult;

            ioResult = FileIOHandler.Execute(() => { File.Copy(imageFilePath, tmpTargetFileName); });

            if (ioResult.Success)
            {
                // Passes the flags read in the constructor. LockSettings goes in as the force
                // parameter.
                ioResult = FileIOHandler.Execute(() => { WriteConfigFile(configFileName, this.m_keepLicenses, this.m_keepSettings, this.m_forceSettings); });
            }

            if (ioResult.Success)
            {
                ioResult = FileIOHandler.Execute(() => { File.Move(tmpTargetFileName, targetFilePath); });
            }

            return ioResult;
        }

        /// <summary>
        /// Picks one message by error type. Any type not listed here falls through to the general
        /// error message.
        /// </summary>
        private void HandleErrors(string firmwareDir, string tmpTargetFileName, FileIOResult ioResult)
        {
            if (ioResult.ErrorType == FileHandlingErrorType.FileNotFound)
            {
                HandleFileNotFoundError(firmwareDir, tmpTargetFileName);
            }
            else if (ioResult.ErrorType == FileHandlingErrorType.DirectoryNotFound)
            {
                HandleDirectoryNotFoundError(firmwareDir, tmpTargetFileName);
            }
            else if (ioResult.ErrorType == FileHandlingErrorType.AccessViolation)
            {
                // The access violation text receives only the folder, not the file name.
                HandleUnauthorizedAccessError(firmwareDir);
            }
            else if (ioResult.ErrorType == FileHandlingErrorType.UserAbortAction)
            {
                HandleUserCancel();
            }
            else
            {
                this.HandleGeneralError(firmwareDir, tmpTargetFileName);
            }
        }
        
        /// <summary>
        /// Writes ServiceAndCommissioning containing OSUpdate, which holds licenses and
        /// usersettings elements. Each element has keep and force attributes set to "1" or "0", and
        /// the same force value goes to both. For example, keepLicenses true, keepUserSettings
        /// false and force false give licenses keep="1" force="0" and usersettings keep="0"
        /// force="0".
        /// </summary>
        private static void WriteConfigFile(string configFileName, bool keepLicenses, bool keepUserSettings, bool force)
        {
            using (XmlWriter writer = XmlWriter.Create(configFileName))
            {
                writer.WriteStartElement("ServiceAndCommissioning");
                writer.WriteStartElement("OSUpdate");
                    writer.WriteStartElement("licenses");
                    writer.WriteAttributeString("keep", keepLicenses ? "1" : "0");
                    writer.WriteAttributeString("force", force ? "1" : "0");
                    writer.WriteEndElement();
                    writer.WriteStartElement("usersettings");
                    writer.WriteAttributeString("keep", keepUserSettings ? "1" : "0");
                    writer.WriteAttributeString("force", force ? "1" : "0");
                    writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
            }
        }

        /// <summary>
        /// Stops at the first file the user refuses, so later files are not checked. Files already
        /// deleted before that point stay deleted.
        /// </summary>
        private bool CleanupTargetFiles(string[] files)
        {
            foreach (var file in files)
            {
                if (!this.CleanupTargetFile(file))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when the file is absent or was deleted. Returns false when the user cancels
        /// a prompt or declines deletion. One file can raise up to three prompts in this order:
        /// read-only, hidden, delete.
        /// </summary>
        private bool CleanupTargetFile(string targetFilePath)
        {
            if (File.Exists(targetFilePath))
            {
                FileInfo fileInfo = new FileInfo(targetFilePath);

                if (fileInfo.IsReadOnly)
                {
                    if (this.AskUserIfFileExistsReadOnly(targetFilePath).ConfirmationResult == FeedbackService.ConfirmationResult.Cancel)
                    {
                        return false;
                    }

                    // remove read-only attribute
                    fileInfo.Attributes = fileInfo.Attributes ^ FileAttributes.ReadOnly;
                }

                // As with ReadOnly above, XOR only clears Hidden here because the flag was just
                // checked to be set.
                if ((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                {
                    if (this.AskUserIfFileExistsHidden(targetFilePath).ConfirmationResult == FeedbackService.ConfirmationResult.Cancel)
                    {
                        return false;
                    }

                    // remove hidden attribute
                    fileInfo.Attributes = fileInfo.Attributes ^ FileAttributes.Hidden;
                }

                // Only an explicit Yes deletes the file. Any other answer keeps it and makes the
                // transfer stop with a user-cancel message.
                if (this.AskUserToDeleteExistingFile(targetFilePath).ConfirmationResult == FeedbackService.ConfirmationResult.Yes)
                {
                    File.Delete(targetFilePath);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The version is read from the image file itself through DeviceManagerClient. The device
        /// info output is discarded.
        /// </summary>
        private bool IsPreV12Image(string imageFilePath)
        {
            var DeviceManagerClient = new DeviceManagerClient();

            // TryGetDeviceInfoFromFirmwareFile returns 
            //      true if an image was loaded
            //      false if the image could not be loaded
            if (!DeviceManagerClient.TryGetDeviceInfoFromFirmwareFile(imageFilePath, out _, out string firmwareVersion))
            {
                // An image that cannot be read is treated as pre-V12, so the user still gets the
                // warning.
                return true;
            }

            // Requires a leading "V" and parses the two characters after it. For example, "V11.2"
            // gives 11 < 12, so true, while "V17.0" gives false. A version without a leading "V"
            // gives false.
            return firmwareVersion.StartsWith("V") && int.Parse(firmwareVersion.Substring(1, 2)) < 12;
        }

        /// <summary>
        /// Gets the image file path and folder name from the command arguments
        /// </summary>
        private bool SetImageFileInfo(ICommand command, out string imageFilePath, out string imageFolderName)
        {
            // Both outputs start empty, so a false return leaves them as empty strings.
            imageFilePath = "";
            imageFolderName = "";

            // ConfigObjectType takes precedence over ImagePath when both arguments are present.
            if (command.Arguments["ConfigObjectType"] != null)
            {
                // A non-null value of another type is rejected and does not fall back to
                // ImagePath.
                if (!(command.Arguments["ConfigObjectType"] is IConfigObjectTypeInfo configObjectType))
                {
                    return false;
                }

                // search for the "HMI Runtime" component releation
                // to retrieve the image file path 
                IConfigObjectTypeInfo configObjTypeForOS = null;
                // Takes the first related type of the first relation whose name contains "HmiRt".
                // If no relation matches, configObjTypeForOS stays null and is still handed to
                // DeviceMapping.
                foreach (IComponentRelationInfo releationInfo in configObjectType.ComponentRelations)
                {
                    if (releationInfo.Name.Contains("HmiRt"))
                    {
                        bool relatedTypeFound = false;
                        foreach (IRelatedConfigObjectTypeInfo relatedTypeinfo in releationInfo.RelatedConfigObjectTypes)
                        {
                            configObjTypeForOS = relatedTypeinfo.RelatedConfigObjectType;
                            relatedTypeFound = true;
                            // Only the first related type is taken. The flag then lets the outer
                            // loop stop as well.
                            break;
                        }
                        if (relatedTypeFound)
                        {
                            break;
                        }
                    }
                }

                // Only this branch yields a folder name. The ImagePath branch keeps the empty
                // name, which puts the image straight into the firmware folder.
                DeviceMapping deviceMapping = new DeviceMapping(configObjTypeForOS);
                imageFilePath = deviceMapping.ImageFilePath;
                imageFolderName = deviceMapping.ImageFolderName;
            }
            else if (command.Arguments["ImagePath"] != null)
            {
                // A non-string value becomes null, which the caller then rejects through
                // IsNullOrEmpty.
                imageFilePath = command.Arguments["ImagePath"] as string;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The caller checks the returned cell's ConfirmationResult for Cancel.
        /// </summary>
        private IMessageCell WarnUserIfOldImageIsUsed()
        {
            SetFBCTitle("PDS_Image.MessageBox.WriteIfPreV12.Header");
            return ShowMessage("PDS_Image.MessageBox.WriteIfPreV12");
        }
 
        /// <summary>
        /// Create message box after create successful
        /// </summary>
        private void HandleCreateFinished()
        {
            // Every message follows the same pattern: first a header resource key for the title,
            // then the message resource key.
            SetFBCTitle("PDS_Image.MessageBox.Finished.Header");
            ShowMessage("PDS_Image.MessageBox.Finished");
        }

        /// <summary>
        /// Create message box after user cancing
        /// </summary>
        private void HandleUserCancel()
        {
            SetFBCTitle("PDS_Image.MessageBox.UserCanceled.Header");
            ShowMessage("PDS_Image.MessageBox.UserCanceled");
        }

        /// <summary>
        /// Create message box if a file was not found during the copy
        /// </summary>
        private void HandleFileNotFoundError(string firmwareDir, string tmpTargetFileName)
        {
            SetFBCTitle("PDS_Image.MessageBox.FileNotFoundDurringCopy.Header");
            string messageText = "PDS_Image.MessageBox.FileNotFoundDurringCopy";
            // Passes the bare .tmp file name and the firmware folder as message arguments, for
            // example p.fwf.tmp and E:\WELRATOR.HMI\Firmware\.
            object[] messageArgs = { Path.GetFileName(tmpTargetFileName), firmwareDir };

            this.ShowMessage(messageText, new MessageCellParameters(null, messageArgs));
        }

        /// <summary>
        /// Create message box if a DirectoryNotFoundException was throw
        /// </summary>
        private void HandleDirectoryNotFoundError(string firmwareDir, string tmpTargetFileName)
        {
            SetFBCTitle("PDS_Image.MessageBox.DirectoryNotFoundDurringCopy.Header");
            string messageText = "PDS_Image.MessageBox.DirectoryNotFoundDurringCopy";
            object[] messageArgs = {  Path.GetFileName(tmpTargetFileName), firmwareDir };

            this.ShowMessage(messageText, new MessageCellParameters(null, messageArgs));
        }

        /// <summary>
        /// Create message box if a unauthorized access exception was throw
        /// </summary>
        private void HandleUnauthorizedAccessError(string firmwareDir)
        {
            SetFBCTitle("PDS_Image.MessageBox.AccessViolationDurringCopy.Header");
            string messageText = "PDS_Image.MessageBox.AccessViolationDurringCopy";
            object[] messageArgs = { firmwareDir };

            this.ShowMessage(messageText, new MessageCellParameters(null, messageArgs));
        }

        /// <summary>
        /// Create message box if a unhandled exception was throw by the create process
        /// </summary>
        private void HandleGeneralError(string firmwareDir, string tmpTargetFileName)
        {
            SetFBCTitle("PDS_Image.MessageBox.ErrorDurringCopy.Header");
            string messageText = "PDS_Image.MessageBox.ErrorDurringCopy";
            object[] messageArgs = { Path.GetFileName(tmpTargetFileName), firmwareDir };

            this.ShowMessage(messageText, new MessageCellParameters(null, messageArgs));
        }

        /// <summary>
        /// Returns the cell whose ConfirmationResult decides the deletion. Only Yes leads to
        /// File.Delete.
        /// </summary>
        private IMessageCell AskUserToDeleteExistingFile(string targetFilePath)
        {
            SetFBCTitle("PDS_Image.MessageBox.FileExists.Header");
            string messageText = "PDS_Image.MessageBox.FileExists";
            object[] messageArgs = { targetFilePath };

            return this.ShowMessage(messageText, new MessageCellParameters(null, messageArgs));
        }

        private IMessageCell AskUserIfFileExistsHidden(string targetFilePath)
        {
            SetFBCTitle("PDS_Image.MessageBox.FileExistsHidden.Header");
            string messageText = "PDS_Image.MessageBox.FileExistsHidden";
            object[] messageArgs = { targetFilePath };

            return this.ShowMessage(messageText, new MessageCellParameters(null, messageArgs));
        }

        private IMessageCell AskUserIfFileExistsReadOnly(string targetFilePath)
        {
            SetFBCTitle("PDS_Image.MessageBox.FileExistsReadOnly.Header");
            string messageText = "PDS_Image.MessageBox.FileExistsReadOnly";
            object[] messageArgs = { targetFilePath };

            return this.ShowMessage(messageText, new MessageCellParameters(null, messageArgs));
        }

        /// <summary>
        /// The title is a resource key resolved against BrowsableFile's resources. It is set on a
        /// context created here under "HMI_PDS", while ShowMessage logs through DefaultContext.
        /// </summary>
        private void SetFBCTitle(string title)
        {
            IFeedbackServiceContext serviceContext = this.m_feedbackService.CreateFeedbackContext("HMI_PDS");
            serviceContext.SetTitle(title, typeof(BrowsableFile), null);
        }

        private IMessageCell ShowMessage(string messageID, MessageCellParameters cellParameter = null)
        {
            // Logged with high display priority. The returned cell carries the ConfirmationResult
            // that the confirmation prompts use.
            return this.m_feedbackService.DefaultContext.Log("HmiDownloadBrowsingFeedback", messageID, DisplayStrategy.HighPriority, cellParameter);
        }

        #endregion
    }
}
